/*
 * Lists the user's documents in a RecyclerView and filters them by search text or by a from/to
 * date range. SetupReactiveSubscriptions wires the controls and starts the first load. Each load
 * from GetDataAsync, including later Refresh calls, ends in BindViewModel. That method re-applies
 * an active filter, shows the full list, or raises OnShowNoInfoDialog when nothing came back.
 * Tapping a row or the add button writes the static DocumentDetailViewModel.IdSelect and opens
 * DocumentDetailsActivity. The adapter is created in SetupUserInterface, so it exists before
 * subscriptions attach to its clicks.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Dradetix.Core.Dialogs;
using HouseProject.Core;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Droid.Activities.Documents;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using Rx.Extensions;
using Android.Text;
using Bss.Droid.Widgets;
using Android.Support.V4.App;
using HouseProject.Droid.Activities;

namespace HouseProject.Droid.Fragments.Documents
{
    public class DocumentFragment : BaseSupportFragment, IRefreshableFragment
    {
        [InjectView(Resource.Id.et_search_text)] EditText EditSearchText { get; set; }
        [InjectView(Resource.Id.but_add)] ImageView ButAdd { get; set; }
        [InjectView(Resource.Id.tv_date)] TextView TextDate { get; set; }
        [InjectView(Resource.Id.tv_first_date)] TextView TextFirstDate { get; set; }
        [InjectView(Resource.Id.et_first_date)] TextView EditFirstDate { get; set; }
        [InjectView(Resource.Id.tv_second_date)] TextView TextSecondDate { get; set; }
        [InjectView(Resource.Id.et_second_date)] TextView EditSecondDate { get; set; }
        [InjectView(Resource.Id.item_search)] ItemSearchView InfoItem { get; set; }
        [InjectView(Resource.Id.rv_list)] RecyclerView RecyclerView { get; set; }

        /// <summary>
        /// Every list change replaces the adapter's whole contents through ClearAndReplace.
        /// </summary>
        private RVDocumentsAdapter _adapter;

        /// <summary>
        /// Built with a null argument and registered in OnCreate; its data arrives through
        /// GetDataAsync.
        /// </summary>
        DocumentViewModel ViewModel { get; } = new DocumentViewModel(null);

        /// <summary>
        /// Picking either date filters the list straight away, even with only one bound set. After
        /// a reload, both must be set for the date filter to be re-applied.
        /// </summary>
        private DateTime? fromDate;
        private DateTime? toDate;

        public override int LayoutId => Resource.Layout.activity_documents;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.RegisterViewModel(ViewModel);
        }

        public event EventHandler OnShowNoInfoDialog;

        public override void SetupUserInterface()
        {
            base.SetupUserInterface();

            EditSearchText.Hint = TSearchList.HintService;
            TextFirstDate.Text = TSearchList.FirstDate;
            TextSecondDate.Text = TSearchList.SecondDate;
            TextDate.Text = TSearchList.Date;

            InfoItem.TypeModule = TypeModule.DocumentsInfo;
            InfoItem.TextFirstTop = TDocuments.DataIssue;
            InfoItem.TextSecondTop = TDocuments.DataExpiration;
            InfoItem.TextThirdTop = TDocuments.Reminder;
            InfoItem.TextFirstBottom = " ";
            InfoItem.TextSecondBottom = TDocuments.Description;
            InfoItem.TextThirdBottom = "";

            var layoutManager = new LinearLayoutManager(this.Context);

            // Starts empty; the first load fills it through BindViewModel.
            _adapter = new RVDocumentsAdapter(new List<DocumentDetailViewModel>());
            RecyclerView.SetLayoutManager(layoutManager);
            RecyclerView.SetAdapter(_adapter);
            RecyclerView.HasFixedSize = true;
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // After a reload, an active filter wins over the full list. Search text is checked
            // before dates, so with both active only the text filter is applied.
            if (FilterListIfNeeded())
                return;

            var list = ViewModel.Model;

            // With no documents, the event fires and the adapter keeps whatever it showed before.
            if (list.IsNullOrEmpty())
            {
                OnShowNoInfoDialog?.Invoke(this, EventArgs.Empty);
                return;
            }

            _adapter.ClearAndReplace(list);
        }

        public override void SetupReactiveSubscriptions(CompositeDisposable disp)
        {
            base.SetupReactiveSubscriptions(disp);

            ButAdd.WhenClick(OnClickAdd)
                .DisposeWith(SubscriptionDisposables);

            // Every text change searches at once, with no delay, and replaces the adapter
            // contents.
            EditSearchText.WhenTextChanged()
                .Select(args => args.Text.ToString())
                .Subscribe(OnTextChangedSearchText)
                .DisposeWith(SubscriptionDisposables);

            _adapter.WhenClick
                .Subscribe(e => OnListClick(e.Item))
                .DisposeWith(SubscriptionDisposables);

            EditFirstDate.WhenClick(() => { OnClickDate(EditFirstDate); }).DisposeWith(SubscriptionDisposables);
            EditSecondDate.WhenClick(() => { OnClickDate(EditSecondDate); }).DisposeWith(SubscriptionDisposables);

            // Loading starts here; when the data arrives, BindViewModel applies it.
            ViewModel.GetDataAsync()
                .SubscribeAction(BindViewModel)
                .DisposeWith(SubscriptionDisposables);
        }

        void OnClickDate(TextView view)
        {
            // The picked date is stored before it is checked, so a rejected date stays in its
            // field while the label and the list stay unchanged. Example: with fromDate on the
            // 10th, picking the 5th as the second date sets toDate to the 5th, shows DateError and
            // leaves the old label.
            var element = new DatePopupWindow(this.Context, date =>
            {
                if (view == EditFirstDate)
                {
                    fromDate = date;
                    if (toDate.HasValue && toDate.Value < fromDate.Value)
                    {
                        ShowToast(TDocuments.DateError);
                        return;
                    }
                }
                else
                {
                    toDate = date;
                    if (fromDate.HasValue && fromDate.Value > toDate.Value)
                    {
                        ShowToast(TDocuments.DateError);
                        return;
                    }
                }

                view.Text = date.AppDateToString();
                RefreshList();
            });
            // The picker opens on the date already chosen for that field; otherwise it opens on
            // the picker's own default.
            if (fromDate.HasValue && view == EditFirstDate) element.DatePicker.DateTime = fromDate.Value;
            if (toDate.HasValue && view == EditSecondDate) element.DatePicker.DateTime = toDate.Value;
            element.Show(view, 0, 0);
        }
        void OnListClick(DocumentDetailViewModel item)
        {
            // Tells the detail screen which document to show through this static property, set
            // before the activity starts.
            DocumentDetailViewModel.IdSelect = item.Id;
            this.StartActivity(new Intent(this.Context, typeof(DocumentDetailsActivity)));
        }

        void OnTextChangedSearchText(string text)
        {
            var list = ViewModel.SearchText(text);
            _adapter.ClearAndReplace(list);
        }

        void OnClickAdd()
        {
            // Clears the shared id, unlike OnListClick, which sets it to the tapped item's id,
            // before opening the detail screen.
            DocumentDetailViewModel.IdSelect = string.Empty;
            StartActivity(typeof(DocumentDetailsActivity));
        }

        bool FilterListIfNeeded()
        {
            // Returns true when it has already filled the adapter, so BindViewModel must not
            // overwrite it with the unfiltered list.
            if (!EditSearchText.Text.IsNullOrEmpty())
            {
                OnTextChangedSearchText(EditSearchText.Text);
                return true;
            }

            if (fromDate.HasValue && toDate.HasValue)
            {
                RefreshList();
                return true;
            }

            return false;
        }

        void RefreshList()
        {
            // Either bound may be null here when the user has picked only one date.
            var list = ViewModel.SearchDate(fromDate, toDate);
            _adapter.ClearAndReplace(list);
        }

        public void Refresh()
        {
            // Each refresh adds a new subscription to SubscriptionDisposables and ends in
            // BindViewModel, like the first load.
            ViewModel.GetDataAsync()
                .SubscribeAction(BindViewModel)
                .DisposeWith(SubscriptionDisposables);
        }
    }
}
