/*
 * Top-level documents screen in which a radio group swaps a document fragment and a home-appliance
 * fragment in one container. Both fragments are created once in SetupUserInterface and reused.
 * ShowFragment replaces the container content and records the shown fragment as
 * IRefreshableFragment. OnResume refreshes that fragment, or shows the document fragment when none
 * is recorded.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using HouseProject.Core;
using HouseProject.Droid.Views;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Common.Extensions;
using ReactiveUI;
using Splat;
using Rx.Extensions;
using HouseProject.Core.Extensions;
using HouseProject.Droid.Fragments.Documents;
using HouseProject.Droid.Fragments;
using Android.Support.V4.App;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Core.Services;
using Refit;
using HouseProject.Droid.Extensions;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.Screens;

namespace HouseProject.Droid.Activities.Documents
{
	[Activity(WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
	public class DocumentsActivity : BaseMenuActivity
	{
		[InjectView(Resource.Id.rootRGrp)]
		RadioGroup RootRadioGrp { get; set; }

		[InjectView(Resource.Id.documentRadioBtn)]
		RadioButton DocumentRadioBtn { get; set; }

		[InjectView(Resource.Id.houseApplianceRadioBtn)]
		RadioButton HomeApplianceRadioBtn { get; set; }

		private DocumentFragment _documentFragment;
		private HomeApplianceFragment _homeApplianceFragment;

		/// <summary>
		/// Null until the first ShowFragment, and also null when the shown fragment does not
		/// implement IRefreshableFragment, because of the as cast.
		/// </summary>
		private IRefreshableFragment _lastFragment;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_document);
		}

		protected override void OnResume()
		{
			base.OnResume();

			// When the user returns to the screen, the current fragment is refreshed rather than
			// replaced; on the first resume nothing is recorded yet, so the document fragment is
			// shown.
			_lastFragment?.Refresh();

			if (_lastFragment == null)
			{
				ShowFragment(_documentFragment);
			}
		}

		protected override void SetupUserInterface()
		{
			base.SetupUserInterface();

			Title = TDocuments.Title;

			MenuView.SetCurrentScreenSelected(Views.ScreenType.Documents);
			DocumentRadioBtn.Text = TDocuments.Document;
			HomeApplianceRadioBtn.Text = TDocuments.HouseAppliance;

			_documentFragment = new DocumentFragment();
			// Both fragments report empty data through the same snackbar text.
			_documentFragment.OnShowNoInfoDialog += (sender, e) => ShowSnackbar(TGeneral.NoInfo);

			_homeApplianceFragment = new HomeApplianceFragment();
			_homeApplianceFragment.OnShowNoInfoDialog += (sender, e) => ShowSnackbar(TGeneral.NoInfo);
		}

		protected override void SetupReactiveSubscriptions()
		{
			base.SetupReactiveSubscriptions();

			RootRadioGrp.WhenCheckedChange()
				.Subscribe(e =>
				{
					// Any CheckedId other than the two buttons leaves the container unchanged.
					switch (e.CheckedId)
					{
						case Resource.Id.documentRadioBtn:
							{
								ShowFragment(_documentFragment);
							}
							break;

						case Resource.Id.houseApplianceRadioBtn:
							{
								ShowFragment(_homeApplianceFragment);
							}
							break;
					};
				})
				.DisposeWith(SubscriptionDisposables);
		}

		private void ShowFragment(Android.Support.V4.App.Fragment fragment)
		{
			var transaction = SupportFragmentManager.BeginTransaction();
			_lastFragment = fragment as IRefreshableFragment;
			transaction.Replace(Resource.Id.containerView, fragment);
			// CommitAllowingStateLoss does not throw if the activity state is already saved,
			// unlike Commit, but the change may be lost if the activity is recreated.
			transaction.CommitAllowingStateLoss();
		}
	}
}
