/*
 * Refit contract for document types, document lists and details, and insert, update and delete
 * calls, each returned as an observable.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using HouseProject.Core.Dto;
using Dradetix.Core.Dto;
using Refit;


namespace HouseProject.Core.Services.Contracts
{
    public interface IDocumentsService
    {
        [Get("/documents")]
        IObservable<ResponseDto<IList<DocumentTypeDto>>> GetDocumentTypes();

        /// <summary>
        /// Returns the raw HttpResponseMessage, so callers must read and parse the body themselves.
        /// </summary>
        [Get("/documents/list")]
        IObservable<HttpResponseMessage> GetDocumentsList(int userId);

        [Get("/documents/details")]
        IObservable<ResponseDto<IList<DocumentDto>>> GetDocumentDetails(string documentId);
        

        [Post("/documents/")]
        IObservable<ResponseDto<IList<DocumentDto>>> InsertDocument(
            [Body(BodySerializationMethod.UrlEncoded)]
            DocumentDto documentDto);

        /// <summary>
        /// Sent as an HTTP PUT whose query string also carries _method=PUT; the DTO goes
        /// URL-encoded in the body.
        /// </summary>
        [Put("/documents?_method=PUT")]
        IObservable<ResponseDto<IList<DocumentDto>>> UpdateDocument(
            [Body(BodySerializationMethod.UrlEncoded)]
            DocumentDto documentDto);

        /// <summary>
        /// The document id travels as a URL-encoded request body on a DELETE, not in the path.
        /// </summary>
        [Delete("/documents")]
        IObservable<ResponseDto<IList<DocumentDto>>> DeleteDocument([Body(BodySerializationMethod.UrlEncoded)]string documentId);
    }

}
