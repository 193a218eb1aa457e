/*
 * Lists professionals in a menu screen and opens the detail screen for the one tapped. OnCreate
 * registers an instance-owned view model and calls Update. BindViewModel either fills the adapter
 * or shows a "no info" snackbar. A tap hands the whole selected view model to
 * ProfessionalDetailActivity's static ViewModel and its Id to the static
 * ProfessionalViewModel.SelectedId, and both must be set before the detail screen starts.
 */
#region using directives

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using HouseProject.Droid;
using HouseProject.Core;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using Rx.Droid;
using Rx.Extensions;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using static Bss.Droid.Widgets.RVBaseAdapter<HouseProject.Core.ViewModels.Professionals.ProfessionalViewModel, HouseProject.Droid.Adapters.RVProfessionalsAdapter.ViewHolder>;

#endregion

namespace HouseProject.Droid.Activities.Professionals
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class ProfessionalsActivity : BaseMenuActivity
    {
		#region Widgets

		[InjectView(Resource.Id.recycler_view)]
        RecyclerView RecyclerView { get; set; }

        #endregion
	
        RVProfessionalsAdapter _adapter;

        ProfessionalsListViewModel ViewModel { get; set; } = new ProfessionalsListViewModel();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.professionals);

            RegisterViewModel(ViewModel);
            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            var items = ViewModel.Model;
            // A null or empty model shows the snackbar and leaves the adapter's current items in
            // place.
            if (items.IsNullOrEmpty())
                ShowSnackbar(TGeneral.NoInfo);
            else
                _adapter.ClearAndReplace(items);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            MenuView.SetCurrentScreenSelected(ScreenType.Professionals);

            Title = TProfessionals.Title;
            // The adapter starts with an empty list and is filled later by ClearAndReplace in
            // BindViewModel.
            _adapter = new RVProfessionalsAdapter(new List<ProfessionalViewModel>());

            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            RecyclerView.SetAdapter(_adapter);
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            // Depends on _adapter, which is created in SetupUserInterface.
            _adapter.WhenClick.Subscribe(e => OnClick_List(e.Item)).DisposeWith(SubscriptionDisposables);
        }

        void OnClick_List(ProfessionalViewModel item)
        {
            // Both statics are set before StartActivity, because
            // ProfessionalDetailActivity.OnCreate finishes at once if ViewModel is null.
            ProfessionalDetailActivity.ViewModel = item;
            ProfessionalViewModel.SelectedId = item.Id;

            StartActivity(typeof(ProfessionalDetailActivity));
        }
    }
}
