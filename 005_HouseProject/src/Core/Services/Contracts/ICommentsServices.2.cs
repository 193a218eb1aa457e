using System;
using Dradetix.Core;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Api of the <see cref="CommentDto"/>.
    /// </summary>
    public interface ICommentsServices
    {
        /// <summary>
        /// Return the list of <see cref="CommentDto"/>.
        /// </summary>
        /// <param name="id">Professional identifier.</param>
        /// <param name="position">Initial position.</param>
        /// <param name="nrRows">Number of rows.</param>
        /// <returns>Return all CommentDto.</returns>
        [Get("/customers/list_of_professional_comments")]
        IObservable<ResponseDto<CommentDto>> GetComments([AliasAs("professional_id")] string id, [AliasAs("position")] int position, [AliasAs("nr_rows")] int nrRows);
    }
}
