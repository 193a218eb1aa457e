/*
 * Loads the current user's documents and the shared list of document types, and filters the loaded
 * documents by text or by date. GetDataAsync first subscribes to the singleton
 * DocumentTypesViewModel. Each time it emits, GetDataAsync fetches the document list, reads the
 * HTTP body as JSON and rebuilds Model only when the parsed response differs from the previous
 * one. Both subscriptions go into one CompositeDisposable, so disposing the returned subscription
 * tears down both. DocumentTypesViewModel caches its last type response the same way and keeps
 * parallel id and name lists for lookups in either direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Bss.Core.Extensions;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Services.Contracts;
using ReactiveUI;
using Splat;

namespace HouseProject.Core.ViewModels.Documents
{
    public class DocumentViewModel : BaseViewModel
    {
        public IList<DocumentDetailViewModel> Model { get; private set; } = new List<DocumentDetailViewModel>();

        private readonly IDocumentsService _service;

        private ResponseDto<IList<DocumentDto>> _previewsResp;

        public DocumentViewModel(IDocumentsService service = null)
        {
            _service = service ?? Locator.Current.GetService<IDocumentsService>();
        }

        public static DocumentTypesViewModel TypeDocument => DocumentTypesViewModel.Instance;
        public static bool IsUpdated;


        public IObservable<Unit> GetDataAsync()
        {
            // Notifications are delivered on RxApp.MainThreadScheduler, so subscribers can update
            // UI-bound state directly.
            return Observable.Create<Unit>(obser =>
            {
                Loading.Show();
                var compositeDisposable = new CompositeDisposable();
                // Each emission of the type list starts a new document fetch, and its subscription
                // joins the same composite. A failure while loading types goes only to OnError, so
                // the returned observable then gets neither an error nor a completion.
                TypeDocument.GetTypeDocument()
                    .Subscribe(_ => { GetDataAsyncInternal(obser).DisposeWith(compositeDisposable); }, OnError)
                    .DisposeWith(compositeDisposable);
                return compositeDisposable;
            }).ObserveOn(RxApp.MainThreadScheduler);
        }

        private IDisposable GetDataAsyncInternal(IObserver<Unit> obser)
        {
            // Concat waits for each body read to finish before starting the next, so responses are
            // handled in the order the service emits them.
            return _service.GetDocumentsList(UserViewModel.User.user_id)
                .Select(resp => Observable.FromAsync(() => resp.Content.ReadAsStringAsync()))
                .Concat()
                .Subscribe(json =>
                    {
                        var resp = json.FromJSON<ResponseDto<IList<DocumentDto>>>();
                        // An unchanged response still signals the observer but skips InitModel, so
                        // the existing DocumentDetailViewModel instances are kept.
                        if (resp.AreEqual(_previewsResp))
                        {
                            obser.OnNext(Unit.Default);
                            return;
                        }
                        // The response is cached before InitModel checks whether it is valid. An
                        // identical response that arrives later is therefore skipped without its
                        // error being reported again.
                        _previewsResp = resp;
                        InitModel(resp);
                        obser.OnNext(Unit.Default);
                    },
                    ex =>
                    {
                        OnError(ex);
                        obser.OnError(ex);
                    },
                    () =>
                    {
                        // Loading is hidden only when the document stream completes, not on the
                        // error path.
                        Loading.Hide();
                        obser.OnCompleted();
                    });
        }

        private void InitModel(ResponseDto<IList<DocumentDto>> resp)
        {
            // On an invalid response the previous Model is kept and only the error is reported.
            if (!resp.IsValid())
            {
                OnError(resp.CreateException());
                return;
            }

            Model = new List<DocumentDetailViewModel>();
            foreach (var i in resp.data)
            {
                Model.Add(new DocumentDetailViewModel(i));
            }
        }

        /// <summary>
        /// Matches a case-insensitive substring by lowering both sides. Null descriptions are
        /// skipped, and text must not be null.
        /// </summary>
        public IList<DocumentDetailViewModel> SearchText(string text) //Search by Description
        {
            var listData = new List<DocumentDetailViewModel>();

            foreach (var i in Model)
            {
                if (i.Description != null && i.Description.ToLower().Contains(text.ToLower()))
                {
                    listData.Add(i);
                }
            }

            return listData;
        }

        /// <summary>
        /// Returns rows only when both bounds are given; if either is missing, the result is empty.
        /// The start is compared by date only, while the finish is compared as given against the
        /// expiration's midnight. A finish at midnight of a day therefore still includes documents
        /// expiring at any time that day.
        /// </summary>
        public IList<DocumentDetailViewModel> SearchDate(DateTime? dateStart,
            DateTime? dateFinish) //Search by ExpirationDate
        {
            var listData = new List<DocumentDetailViewModel>();

            foreach (var i in Model)
            {
                if (dateStart.HasValue)
                {
                    if (dateStart.Value.Date <= i.ExpirationDate.Date && dateFinish.HasValue)
                    {
                        if (dateFinish.Value >= i.ExpirationDate.Date)
                        {
                            listData.Add(i);
                        }
                    }
                }
            }

            return listData;
        }
    }


    /// <summary>
    /// Pairs an id with a display name, built from one DocumentTypeDto.
    /// </summary>
    public class TypeDocument
    {
        public int Id { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Process-wide singleton that holds the document types; its service is resolved from Splat
    /// when the instance is created.
    /// </summary>
    public class DocumentTypesViewModel : BaseViewModel
    {
        private readonly IDocumentsService _service = Locator.Current.GetService<IDocumentsService>();

        private DocumentTypesViewModel()
        {
        }

        public static DocumentTypesViewModel Instance { get; } = new DocumentTypesViewModel();


        private ResponseDto<IList<HouseProject.Core.Dto.DocumentTypeDto>> _lastResposen;

        public IList<HouseProject.Core.Dto.DocumentTypeDto> Model { get; private set; }

        public IList<TypeDocument> TypeModel { get; private set; }
        public List<string> Type { get; private set; }
        public bool IsInitialized { get; private set; }


        public IObservable<Unit> GetTypeDocument()
        {
            return Observable.Create<Unit>(obser =>
            {
                // Disposing only sets a flag. The service subscription keeps running, and its
                // later results are dropped by the IsDisposed check.
                var booleanDisposable = new BooleanDisposable();
                Loading.Show();
                _service.GetDocumentTypes()
                    .Subscribe(resp =>
                        {
                            // Loading is hidden before the disposed check, so it is cleared even
                            // after the subscriber has gone.
                            Loading.Hide();
                            if (booleanDisposable.IsDisposed) return;

                            // An identical response leaves TypeModel and Type untouched but still
                            // signals, which lets GetDataAsync go on to fetch documents.
                            if (_lastResposen.AreEqual(resp))
                            {
                                obser.OnNext(Unit.Default);
                                return;
                            }

                            if (!resp.IsValid())
                            {
                                var ex = new Exception(resp.GetErrorOrGeneralError());
                                OnError(ex);
                                obser.OnError(ex);
                                return;
                            }
                            _lastResposen = resp;
                            // Null data yields empty lists and still marks the view model as
                            // initialized.
                            var service = resp.data ?? new List<HouseProject.Core.Dto.DocumentTypeDto>();

                            TypeModel = new List<TypeDocument>();
                            Type = new List<string>();
                            // TypeModel and Type are filled together, so Type[n] is always the
                            // name of TypeModel[n].
                            foreach (var i in service)
                            {
                                var model = new TypeDocument();
                                model.Id = i.document_type_id.ToInt();
                                model.Text = i.document_type_name;
                                TypeModel.Add(model);
                                Type.Add(model.Text);
                            }

                            IsInitialized = true;
                            obser.OnNext(Unit.Default);
                        },
                        ex =>
                        {
                            OnError(ex);
                            obser.OnError(ex);
                        });
                return booleanDisposable;
            });
        }

        /// <summary>
        /// Returns the name of the first type with this id, or null if none matches. TypeModel is
        /// null until a valid response has been handled, so calling this earlier throws.
        /// </summary>
        public string GetText(int id)
        {
            return TypeModel
                .FirstOrDefault(x => x.Id == id)
                ?.Text;
        }

        /// <summary>
        /// Matches the name exactly and case-sensitively, and returns -1 when nothing matches. Like
        /// GetText, it needs TypeModel to be loaded first.
        /// </summary>
        public int GetId(string text)
        {
            var id = TypeModel
                .FirstOrDefault(x => x.Text == text)
                ?.Id;
            if (id == null) return -1;
            return id.Value;
        }
    }
}
