/*
 * Refit contract that fetches comments by GET, sending id, position and nrRows as query-string
 * parameters.
 */
using System;
using Dradetix.Core.Dto;
using  HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    public interface ICommentsServices
    {
        [Get("/comments")]
        IObservable<ResponseDto<CommentDto>> GetComments(string id, int position, int nrRows);
    }
}
