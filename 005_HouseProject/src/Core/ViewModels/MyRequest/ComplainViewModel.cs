/*
 * Drives the complaint form for one quote: the user picks a complaint type, then a reason from
 * that type's list, writes a description and attaches photos, and the form sends all of it to the
 * request service. The server expects its own wording, so `_serverMap` translates the chosen type
 * and reason keys before sending. `Initialize` wires the send command, fills the reason lists and
 * subscribes to type changes. It then selects the first type, so `Reasons` and `CurrentReason` are
 * already set before the view binds. A successful send shows a toast, invalidates the quote's
 * cached complaint check and runs the caller's `onSave` callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.Services.Contracts;
using ReactiveUI;
using ReactiveUI.SourceGenerators;
using Rx.Core.Views;
using Splat;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Services;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public partial class ComplainViewModel : BaseViewModel
    {
        private readonly IRequestService _service;

        /// <summary>
        /// Maps each complaint type key to its array of reason keys; filled in `Initialize`, and a
        /// type with no entry here cannot be selected without `HandleTypeChange` throwing.
        /// </summary>
        private readonly Dictionary<string, string[]> _reasonsMap;
        /// <summary>
        /// Translates both type keys and reason keys to the server's text; a key missing here makes
        /// `SendAsync` throw `KeyNotFoundException` from the lookup.
        /// </summary>
        private readonly Dictionary<string, string> _serverMap;

        private readonly Action _onSave;

        public ComplainViewModel(int userId, int quoteId, Action onSave)
        {
            _service = Locator.Current.GetService<IRequestService>();
            _reasonsMap = new Dictionary<string, string[]>();
            _serverMap = new Dictionary<string, string>
            {
                {TComplain.TypeTraceability, "Traceability"},
                {TComplain.TypeQualityServices, "Service quality"},
                {TComplain.TypeBehavior, "Behavior"},
                {TComplain.TypeInvoicingInvoices, "Invoicing not in accordance"},
                {TComplain.Other, "Other"},
                {TComplain.TraceabilityNotAvailable, "Not available"},
                {TComplain.TraceabilityCommitedOtherUsers, "Already committed"},
                {TComplain.TraceabilityDecline, "Refusal"},
                {TComplain.QualityServicesNotSameEstimate, "Service exceded the budget"},
                {TComplain.QualityServicesDamage, "Damage caused during the execution"},
                {TComplain.BehaviorPoorProfessionalism, "Poor professionalism"},
                {TComplain.BehaviorImproperImage, "Improper image"},
                {TComplain.InvoicingInvoicesNotSameEstimate, "Invoicing not in accordance with the budget"},
            };

            Fotos = new ReactiveList<FotoViewModel>();
            Types = TComplain.Types;
            // Empty type and reason keep `canSend` false until `Initialize` selects a type.
            CurrentType = "";
            Reasons = new string[0];
            CurrentReason = "";
            Description = "";
            QuoteId = quoteId;
            IdForUser = userId;
            _onSave = onSave;

            Initialize();
        }

        public int QuoteId { get; }

        public int IdForUser { get; }

        public ReactiveList<FotoViewModel> Fotos { get; }

        public EditableGalleryViewModel GalleryViewModel { get; private set; }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> SendCommand { get; private set; }

        public string[] Types { get; }

        [Reactive]
        public partial string CurrentType { get; set; }

        [Reactive]
        public partial string[] Reasons { get; private set; }

        [Reactive]
        public partial string CurrentReason { get; set; }

        [Reactive]
        public partial string Description { get; set; }


        /// <summary>
        /// Swaps in the reason list for the new type and preselects its first reason; an empty
        /// reason array would throw on `Reasons[0]`.
        /// </summary>
        private void HandleTypeChange(string currentType)
        {
            Reasons = _reasonsMap[currentType];
            CurrentReason = Reasons[0];
        }

        private async Task SendAsync()
        {
            // Only the paths of the gallery items are sent, taken from the gallery at send time.
            var photos = GalleryViewModel
                .Items
                .Select(i => i.Path)
                .ToArray();
            ComplainDto dto = new ComplainDto
            {
                user_id = IdForUser,
                quote_id = QuoteId,
                report_type = _serverMap[CurrentType],
                report_reason = _serverMap[CurrentReason],
                report_description = Description,
                report_photo = photos,
            };
            ResponseDto resp = await _service.SendComplainAsync(dto).ToTask();
            // An invalid response is rethrown as an exception so the command fails and the toast,
            // invalidation and `onSave` steps are skipped.
            if (!resp.IsValid())
            {
                throw resp.CreateException();
            }
            ToastService.ShowMessage(TComplain.SendSuccess, ToastLength.Long);
            // Clears the cached answer for whether this quote has a complaint, so the next check
            // asks again.
            EstimateService.InvalidateCheckIfHaveComplain(QuoteId);
            _onSave();
        }


        private void Initialize()
        {
            GalleryViewModel = new EditableGalleryViewModel(Fotos);

            // Enables sending only when both a type and a reason are non-empty.
            var canSend = this.WhenAnyValue(vm => vm.CurrentType, vm => vm.CurrentReason,
                (reasonType, reason) => !string.IsNullOrEmpty(reasonType) && !string.IsNullOrEmpty(reason));

            SendCommand = ReactiveCommand.CreateFromTask(SendAsync, canSend);
            WireCommand(SendCommand, true);


            // These entries must exist before `CurrentType` is assigned below, because the
            // subscription calls `HandleTypeChange`, which indexes this map.
            _reasonsMap.Add(TComplain.TypeTraceability, TComplain.Traceabilitys);
            _reasonsMap.Add(TComplain.TypeQualityServices, TComplain.QualityServices);
            _reasonsMap.Add(TComplain.TypeBehavior, TComplain.Behaviors);
            _reasonsMap.Add(TComplain.TypeInvoicingInvoices, TComplain.InvoicingInvoices);

            //Subscribe
            this.WhenAnyValue(vm => vm.CurrentType)
                .Where(s => !string.IsNullOrEmpty(s))
                .DistinctUntilChanged()
                .Subscribe(HandleTypeChange);

            // Selecting the first type fires the subscription; the direct call that follows also
            // sets `Reasons` and `CurrentReason` from that type.
            CurrentType = Types[0];
            HandleTypeChange(CurrentType);
        }
    }
}
