/*
 * Lists offers in a menu screen and opens the detail screen for the one tapped. OnCreate registers
 * a view model owned by this instance and calls Update. The adapter starts empty and is filled in
 * BindViewModel. An empty result shows a "no info" snackbar through the view model's
 * OnShowNoInfoDialog event. A tap stores the offer's Id in the static
 * OfferDetailsViewModel.IdSelected, and OfferDetailsActivity uses it to pick the offer to show.
 */
#region using directives

using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Widgets;
using FFImageLoading.Extensions;
using HouseProject.Core;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Offers;
using HouseProject.Droid.Activities.Chat;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using Rx.Droid;
using Rx.Extensions;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using static Bss.Droid.Widgets.RVBaseAdapter<HouseProject.Core.ViewModels.Offers.OfferDetailsViewModel, HouseProject.Droid.Adapters.RVOffersAdapter.ViewHolder>;

#endregion

namespace HouseProject.Droid.Activities.Offers
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class OffersActivity : BaseMenuActivity
	{
		#region ViewModel

		OffersViewModel ViewModel { get; set; } = new OffersViewModel();

		#endregion

		#region Widgets

		[InjectView(Resource.Id.recycler_view)]
        RecyclerView RecyclerView { get; set; }

        #endregion

		#region Variables

		RVOffersAdapter _adapter;

		#endregion

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// This screen reuses the professionals layout, which only needs to provide
			// recycler_view.
			SetContentView(Resource.Layout.professionals);

			RegisterViewModel(ViewModel);

		    ViewModel.OnShowNoInfoDialog += (sender, e) => ShowSnackbar(TGeneral.NoInfo);
			ViewModel.Update();
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			var items = ViewModel.Model;
		    // When the model is null or empty, the adapter keeps the items it already had rather
		    // than being cleared.
		    if (items.IsNullOrEmpty()) return;
		    _adapter.ClearAndReplace(items);
		}

		protected override void SetupUserInterface()
		{
			base.SetupUserInterface();
			MenuView.SetCurrentScreenSelected(ScreenType.Offers);

			Title = TOffers.Title;
            // The adapter is created with an empty list here. Its content is supplied later
            // through ClearAndReplace in BindViewModel.
            _adapter = new RVOffersAdapter(new List<OfferDetailsViewModel>());
            var layoutManager = new LinearLayoutManager(this);
			
			RecyclerView.SetLayoutManager(layoutManager);
	        RecyclerView.SetAdapter(_adapter);
		    // Adds a 1 dp light-gray divider between rows, converted to pixels for the device
		    // density.
		    RecyclerView.AddItemDecoration(new DividerDecoration(1.DpToPixels(),0,0,Color.LightGray));
        }

		protected override void SetupReactiveSubscriptions()
		{
			base.SetupReactiveSubscriptions();

			_adapter.WhenClick.Subscribe(e => OnClick_List(e.Item)).DisposeWith(SubscriptionDisposables);
		}

		void OnClick_List(OfferDetailsViewModel item)
		{
            // Only the Id is handed over, through a static field, because the detail screen's view
            // model is static and shared.
            OfferDetailsViewModel.IdSelected = item.Id;
		    StartActivity(typeof(OfferDetailsActivity));
		}
	}
}
