/*
 * Implements the documents API by delegating each call to a Refit client generated for
 * IDocumentsService, the same interface this class implements. Every returned observable is passed
 * through SetForApi before it reaches the caller.
 */
using System;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Refit;
using System.Collections.Generic;
using System.Net.Http;
using Dradetix.Core.Extensions;
using HouseProject.Core.ViewModels;

namespace HouseProject.Core.Services
{
    public class DocumentsService : BaseService, IDocumentsService
    {
        private readonly IDocumentsService _api = RestService.For<IDocumentsService>(Constants.ApiUrl);
        private const string DocumentsListKey = "documents_list_key";
        private const string DocumentTypeKey = "document_type_key";
        private const string DocumentDetailsKey = "document_detail_key_{0}";
        /// <summary>
        /// Delete, details, insert and update all yield a ResponseDto that wraps a list of
        /// documents, even when a single document is involved.
        /// </summary>
        public IObservable<ResponseDto<IList<DocumentDto>>> DeleteDocument(string documentId) => _api.DeleteDocument(documentId).SetForApi();

        public IObservable<ResponseDto<IList<DocumentDto>>> GetDocumentDetails(string documentId) => _api.GetDocumentDetails(documentId).SetForApi();

        /// <summary>
        /// Unlike the other calls, this returns the raw HttpResponseMessage, so callers must read
        /// and deserialize the body themselves.
        /// </summary>
        public IObservable<HttpResponseMessage> GetDocumentsList(int userId) => _api.GetDocumentsList(userId).SetForApi();

        public IObservable<ResponseDto<IList<DocumentTypeDto>>> GetDocumentTypes() => _api.GetDocumentTypes().SetForApi();

        public IObservable<ResponseDto<IList<DocumentDto>>> InsertDocument([Body(BodySerializationMethod.UrlEncoded)]  DocumentDto documentDto) => _api.InsertDocument(documentDto).SetForApi();

        public IObservable<ResponseDto<IList<DocumentDto>>> UpdateDocument([Body(BodySerializationMethod.UrlEncoded)] DocumentDto documentDto) => _api.UpdateDocument(documentDto).SetForApi();
    }

}
