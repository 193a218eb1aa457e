/*
 * Exposes the comments endpoint by forwarding to a Refit-generated client for the same
 * ICommentsServices interface and passing the resulting observable through SetForApi.
 */
using System;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Refit;

namespace HouseProject.Core.Services
{
    public class CommentsService : BaseService, ICommentsServices
    {
        /// <summary>
        /// Refit builds this client from the interface's attributes against Constants.ApiUrl, and
        /// each service object gets its own instance.
        /// </summary>
        private readonly ICommentsServices _api = RestService.For<ICommentsServices>(Constants.ApiUrl);

        private const string CommentsListKey = "comments__key_{0}_{1}_{2}";

        /// <summary>
        /// Gets the comments.
        /// </summary>
        /// <returns>The comments.</returns>
        /// <param name="id">Identifier.</param>
        /// <param name="position">Position.</param>
        /// <param name="nrRows">Nr rows.</param>
        public IObservable<ResponseDto<CommentDto>> GetComments([AliasAs("professional_id")] string id, [AliasAs("position")]
                                                               int position, [AliasAs("nr_rows")] int nrRows)
                        => _api.GetComments(id, position, nrRows).SetForApi();
    }

}
