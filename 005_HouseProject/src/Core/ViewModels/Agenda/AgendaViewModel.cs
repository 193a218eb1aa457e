/*
 * Builds one date-ordered agenda for the current user by merging document expirations and estimate
 * appointments from the agenda service into AgendaModel rows. Update starts the request. Its
 * response handler calls InitModel before it checks the error text, so Model is rebuilt on every
 * response, even a failed one. Search then filters whatever Model holds. Model stays null until
 * Update has delivered a response, so Search must not run before then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dradetix.Core.Dto;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Services.Contracts;
using Splat;

namespace HouseProject.Core.ViewModels.Agenda
{
    public class AgendaViewModel : BaseViewModel
    {
        private readonly IAgendaServices _service;

        public IList<AgendaModel> Model { get; private set; }

        public AgendaViewModel(IAgendaServices service = null)
        {
            _service = service ?? Locator.Current.GetService<IAgendaServices>();
        }

        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Started);
            _service.GetAgendaList(UserViewModel.User.user_id)
                .Subscribe(resp =>
                {
                    // InitModel runs first, so Model is replaced by a fresh list even when the
                    // response carries an error; that error is reported here rather than inside
                    // InitModel.
                    InitModel(resp);
                    if (!string.IsNullOrEmpty(resp.error))
                    {
                        OnError(new Exception(resp.error));
                        return;
                    }
                    OnUpdate(UpdateState.Success);
                }, OnError);
        }

        /// <summary>
        /// Matches a case-insensitive substring of Name by lowering both sides. Rows with a null
        /// Name never match, and text must not be null. Returns a new list and leaves Model
        /// unchanged.
        /// </summary>
        public IList<AgendaModel> Search(string text)
        {
            var listData = new List<AgendaModel>();

            foreach (var i in Model)
            {
                if (i.Name != null && i.Name.ToLower().Contains(text.ToLower()))
                {
                    listData.Add(i);
                }
            }

            return listData;
        }

        private void InitModel(ResponseDto<AgendaDto> resp)
        {
            // Model is assigned here, so the null checks below always see a list: a response with
            // null data or any error text returns with Model empty and never reaches Loading.Hide.
            Model = new List<AgendaModel>();

            if (Model != null && resp.data == null)
                return;

            if (!string.IsNullOrEmpty(resp.error))
            {
                if (Model != null) return;
                OnError(new Exception(resp.error));
                return;
            }

            if (resp.data.documents != null)
            {
                foreach (var i in resp.data.documents)
                {
                    Model.Add(GetDocuments(i));
                }
            }

            if (resp.data.estimates != null)
            {
                foreach (var i in resp.data.estimates)
                {
                    Model.Add(GetEstimates(i));
                }
            }

            // Documents are added before estimates and then sorted ascending by Date. OrderBy is
            // stable, so when a document and an estimate share a date, the document stays first.
            Model = Model.OrderBy(x => x.Date).ToList();
            Loading.Hide();
        }

        private AgendaModel GetEstimates(EstimateAgendaDto dto)
        {
            var agen = new AgendaModel
            {
                Name = dto.service_name,
                TechnicianName = dto.technician_name,
                Date = dto.quote_appointment_date.CustomDateParse(),
                Type = TypeAgenda.Estimates,
                Tag = dto
            };

            return agen;
        }

        private AgendaModel GetDocuments(DocDto dto)
        {
            var agen = new AgendaModel
            {
                Name = dto.document_description,
                Date = dto.document_expiration_date.CustomDateParse(),
                Type = TypeAgenda.Documents,
                Tag = dto
            };

            return agen;
        }
    }

    /// <summary>
    /// One agenda row. Tag holds the source DTO: an EstimateAgendaDto when Type is Estimates, and a
    /// DocDto when Type is Documents.
    /// </summary>
    public class AgendaModel
    {
        public string Name { get; set; }
        public string TechnicianName { get; set; }
        public DateTime Date { get; set; }
        public TypeAgenda Type { get; set; }
        public object Tag { get; set; }
    }
}
