/*
 * Exposes the result of an inserted estimate as display strings. The constructor copies quote id,
 * creation value, service name and ProfessionistId from the EstimateResultDto once, so later
 * changes to Model are not reflected, and the DTO must not be null.
 */
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Dradetix.Core.ViewModels;

namespace HouseProject.Core.ViewModels.ServiceRequest
{
    public class ServiceRequestResultViewModel : BaseViewModel
    {
        public EstimateResultDto Model { get; set; }

        public string NrRequest { get; set; } = "";

        public ServiceRequestResultViewModel(EstimateResultDto model)
        {
            Model = model;
            InitModel();
        }

        public string DateRequest { get; set; }
        public string ServiceRequested { get; set; }
        public string ProfessionistId { get; set; }

        private void InitModel()
        {
            NrRequest = Model.quote_id;
            DateRequest = Model.quote_created;
            ServiceRequested = Model.quote_service_name;
            ProfessionistId = Model.professionist_id;
        }
    }
}
