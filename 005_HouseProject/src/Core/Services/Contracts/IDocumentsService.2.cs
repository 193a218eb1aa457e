using System;
using System.Collections.Generic;
using System.Net.Http;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Documents API.
    /// </summary>
    public interface IDocumentsService
    {
        /// <summary>
        /// Get documents type.
        /// </summary>
        /// <returns></returns>
        [Get("/customers/documents_types")]
        IObservable<ResponseDto<IList<DocumentTypeDto>>> GetDocumentTypes();

        /// <summary>
        /// Get all documents by user id.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        [Get("/customers/all_documents")]
        IObservable<HttpResponseMessage> GetDocumentsList([AliasAs("user_id")] int userId);

        /// <summary>
        /// Get the document details.
        /// </summary>
        /// <param name="documentId">Document identifier.</param>
        [Get("/customers/document_details")]
        IObservable<ResponseDto<IList<DocumentDto>>> GetDocumentDetails([AliasAs("document_id")] string documentId);

        /// <summary>
        /// Insert new document.
        /// </summary>
        /// <param name="documentDto">Document that will be inserted.</param>
        [Post("/customers/insert_document")]
        IObservable<ResponseDto<IList<DocumentDto>>> InsertDocument([Body(BodySerializationMethod.UrlEncoded)] DocumentDto documentDto);

        /// <summary>
        /// Update the document.
        /// </summary>
        /// <param name="documentDto">Document that will be updated.</param>
        [Post("/customers/update_document")]
        IObservable<ResponseDto<IList<DocumentDto>>> UpdateDocument([Body(BodySerializationMethod.UrlEncoded)] DocumentDto documentDto);

        /// <summary>
        /// Delete the document.
        /// </summary>
        /// <param name="documentId">Document identifier.</param>
        [Post("/customers/delete_document")]
        IObservable<ResponseDto<IList<DocumentDto>>> DeleteDocument([AliasAs("document_id")] string documentId);
    }
}
