/*
 * Loads, shows and saves the details of one document. The document is picked by the static
 * IdSelect, which every instance shares along with the static model. Update first makes sure the
 * document types are loaded, then fetches the details for IdSelect, stores the first item returned
 * in model and copies its fields into the bindable properties through InitModel. Send turns those
 * properties back into a DTO through Json. It inserts the DTO when IdSelect is empty and updates
 * it otherwise, then calls the optional callback once the request succeeds.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Bss.Core.Extensions;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Services.Contracts;
using ReactiveUI;
using Splat;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Dradetix.Core.Dto;

namespace HouseProject.Core.ViewModels.Documents
{
    public class DocumentDetailViewModel : BaseViewModel
    {
        private IDocumentsService _service;
        /// <summary>
        /// Static, so every instance reads and replaces the same document; it holds whichever item
        /// was loaded or passed in last.
        /// </summary>
        public static DocumentDto model { get; set; }
        /// <summary>
        /// An empty value means a new document: Update then loads nothing, and Send inserts instead
        /// of updating.
        /// </summary>
        public static string IdSelect { get; set; } = "";

        private bool _isDetail;

        public DocumentTypesViewModel TypeDocument => DocumentTypesViewModel.Instance;
        public DocumentDetailViewModel(IDocumentsService service = null)
        {
            _service = service ?? Locator.Current.GetService<IDocumentsService>();
            _isDetail = true;
        }
        /// <summary>
        /// Fills the properties at once from the given item, and also replaces the shared static
        /// model for every other instance.
        /// </summary>
        public DocumentDetailViewModel(DocumentDto item)
        {
            model = item;
            InitModel();
        }

        public IList<TypeDocument> TypeModel => TypeDocument.TypeModel;
        public List<string> Type => TypeDocument.Type;
        public override void Update()
        {
            base.Update();

            // With no selected id there is nothing to fetch, so success is reported at once and
            // the properties keep their current values.
            if (String.IsNullOrEmpty(IdSelect))
            {
                OnUpdate(UpdateState.Success);
                return;
            }

            Loading.Show();

            // The details request waits for the type list; once it has loaded, later calls skip
            // straight to the details.
            if (TypeDocument.IsInitialized)
            {
                UpdateInternal();
                return;
            }


            // If loading the types fails, the error goes to OnError and the details are never
            // requested.
            TypeDocument.GetTypeDocument().Subscribe(_ =>
            {
                UpdateInternal();
            }, OnError);
        }

        private void UpdateInternal()
        {
            _service.GetDocumentDetails(IdSelect).Subscribe(resp =>
            {
                Loading.Hide();
                // On an invalid or empty response the error is raised and the model is left as is.
                InitResponse(resp);
                if (!resp.IsValid() || resp.data.IsNullOrEmpty())
                    return;
                InitModel();
                OnUpdate(UpdateState.Success);
            }, OnError);
        }

        public void Send(Action documentUpdatedCallBack = null)
        {
            Loading.Show();

            // The request kind depends only on IdSelect, not on Id; Json also writes IdSelect as
            // the document id.
            if (String.IsNullOrEmpty(IdSelect))
            {
                _service.InsertDocument(Json).Subscribe(resp => //inserir
                {
                    Loading.Hide();
                    documentUpdatedCallBack?.Invoke();
                }, OnError);
            }
            else
            {
                _service.UpdateDocument(Json).Subscribe(resp =>
                {
                    Loading.Hide();
                    documentUpdatedCallBack?.Invoke();
                }, OnError);
            }
        }

        private void InitResponse(ResponseDto<IList<DocumentDto>> resp)
        {
            // Only the first element of the returned list is used; any others are ignored.
            if (resp.IsValid() && !resp.data.IsNullOrEmpty())
                model = resp.data[0];
            else
                OnError(new Exception(resp.GetErrorOrGeneralError()));
        }

        private void InitModel()
        {
            Id = model.document_id;
            IdUser = model.document_user_id;
            Description = model.document_description;
            IdVehicle = model.document_vehicle_id;
            // Dates go through CustomDateParse and flags through ToBool; Json reverses these with
            // AppDateToServer and BoolToString.
            IssueDate = model.document_date_issue.CustomDateParse();
            ExpirationDate = model.document_expiration_date.CustomDateParse();
            Reminder = model.document_reminder.ToBool();
            Email = model.document_email.ToBool();
            Notification = model.document_notification.ToBool();
            FirstReminder = model.document_first_reminder;
            SecondReminder = model.document_second_reminder;
            CreatedDate = model.document_created_date.CustomDateParse();
        }

        public string Id { get; set; }

        public string IdUser { get; set; }
        public string Description { get; set; }

        public string IdVehicle { get; set; }

        public DateTime IssueDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        public bool Reminder { get; set; }

        public bool Email { get; set; }

        public bool Notification { get; set; }

        public string FirstReminder { get; set; }

        public string SecondReminder { get; set; }

        /// <summary>
        /// True when at least one reminder text is set; for example, FirstReminder "" and
        /// SecondReminder "x" give true.
        /// </summary>
        public bool ReminderIsSet => !String.IsNullOrEmpty(FirstReminder) || !String.IsNullOrEmpty(SecondReminder);

        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Built afresh on each read. The user id comes from the current UserViewModel.User, not
        /// from IdUser.
        /// </summary>
        private DocumentDto Json => new DocumentDto()
        {
            document_id = IdSelect,
            document_user_id = UserViewModel.User.user_id.ToString(),
            document_description = Description,
            document_vehicle_id = IdVehicle,
            document_date_issue = IssueDate.AppDateToServer(),
            document_expiration_date = ExpirationDate.AppDateToServer(),
            document_reminder = Reminder.BoolToString(),
            document_email = Email.BoolToString(),
            document_notification = Notification.BoolToString(),
            document_first_reminder = FirstReminder,
            document_second_reminder = SecondReminder,
            document_created_date = CreatedDate.AppDateToServer()
        };
    }
}
