/*
 * Emergency request contract with no Refit attributes; it fetches emergency services for a section
 * string and inserts an estimate, with a separate insert for users who are not logged in.
 */
using System;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;

namespace HouseProject.Core.Services.Contracts
{
    public interface IEmergencyRequestService
    {
        IObservable<ResponseDto<EmergencyServicesDto>> GeEmergencyServices(string section);
        IObservable<ResponseDto<EmergencyResultDto>> InsertNewEstimate(EmergencyInsertBodyDto body);
        IObservable<ResponseDto<EmergencyResultDto>> InsertNewEstimateWithoutLogin(EmergencyInsertBodyDto body);
    }
}
