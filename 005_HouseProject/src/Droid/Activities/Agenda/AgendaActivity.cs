/*
 * Agenda screen that lists document and estimate rows in a RecyclerView, with a search box above
 * it. OnCreate sets the layout, registers the view model and asks it to update. BindViewModel
 * copies the view model's Model into the adapter, or shows a no-info snackbar when there is
 * nothing to show. Typing replaces the adapter contents with ViewModel.Search results. Tapping a
 * row stores the selected id in a static property on the target view model, then opens the details
 * activity. _adapter is created in SetupUserInterface, so BindViewModel, the search handler and
 * the click subscription all depend on that having run first.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using Android.App;
using Android.OS;
using Android.Speech;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Agenda;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Activities.Documents;
using HouseProject.Droid.Activities.MyRequest;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using Rx.Extensions;

namespace HouseProject.Droid.Activities.Agenda
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class AgendaActivity : BaseMenuActivity
    {
        private RVAgendaAdapter _adapter;

        #region Properties

        [InjectView(Resource.Id.recycler_view)]
        private RecyclerView RecyclerView { get; set; }

        [InjectView(Resource.Id.edit_search)]
        private EditText EditSearch { get; set; }

        /// <summary>
        /// Created with a null argument when the activity is constructed, so it already exists when
        /// OnCreate registers it.
        /// </summary>
        private AgendaViewModel ViewModel { get; set; } = new AgendaViewModel(null);

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_agenda);

            RegisterViewModel(ViewModel);

            ViewModel.Update();

        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            var model = ViewModel.Model;

            // With no rows the method returns early and the adapter keeps its previous contents;
            // only the snackbar appears.
            if (model.IsNullOrEmpty())
            {
                ShowSnackbar(TGeneral.NoInfo);
                return;
            }

            _adapter.ClearAndReplace(model);
        }

        #region Events

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            EditSearch.TextChanged += OnTextChanged_Search;
            Title = TAgenda.Title;

            MenuView.SetCurrentScreenSelected(ScreenType.Agenda);

            // The adapter starts empty and is filled later by BindViewModel or by a search.
            _adapter = new RVAgendaAdapter(new List<AgendaModel>());
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            RecyclerView.SetAdapter(_adapter);
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            _adapter.WhenItemClick().Subscribe(e =>
            {
                // Only Documents rows are read as DocDto; every other type is read as
                // EstimateAgendaDto. Both casts use as, which yields null when Tag has another
                // type.
                if (e.Item.Type == TypeAgenda.Documents)
                {
                    GotoDocumentsDetails(e.Item.Tag as DocDto);
                }
                else
                {
                    GotoEstimate(e.Item.Tag as EstimateAgendaDto);
                }
            }).DisposeWith(SubscriptionDisposables);
        }

        /// <summary>
        /// Runs on every text change, searching with the whole current text and replacing the list
        /// shown.
        /// </summary>
        private void OnTextChanged_Search(object sender, Android.Text.TextChangedEventArgs e)
        {
            var list = ViewModel.Search(EditSearch.Text);
            _adapter.ClearAndReplace(list);
        }

        #endregion

        #region Private functions

        private void GotoEstimate(EstimateAgendaDto estimate)
        {
            // The quote id is parsed with ToInt and passed through a static property, which must
            // be set before the details activity starts.
            EstimateViewModel.SelectedId = estimate.quote_id.ToInt();
            StartActivity(typeof(MyRequestDetailActivity));
        }

        private void GotoDocumentsDetails(DocDto document)
        {
            // The document id is handed over the same way, through a static property set before
            // StartActivity.
            DocumentDetailViewModel.IdSelect = document.document_id;
            StartActivity(typeof(DocumentDetailsActivity));
        }

        #endregion
    }
}
