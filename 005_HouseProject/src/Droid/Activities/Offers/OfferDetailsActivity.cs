/*
 * Shows one offer and lets a logged-in user request the promoted service. The view model is a
 * static property, so every instance of this screen shares it; OnCreate registers it and calls
 * Update. BindViewModel then copies the title, HTML details, discount and image pager into the
 * widgets. SetupReactiveSubscriptions sets the view model's CreatedCallback to open the result
 * screen, and clears it again when the subscriptions are disposed. The next button either asks the
 * user to log in or runs CreatePromotion, whose result comes back through that callback.
 */
#region using directives
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Droid;
using HouseProject.Core;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Offers;
using HouseProject.Core.ViewModels.ServiceRequest;
using Rx.Extensions;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FFImageLoading;
using FFImageLoading.Extensions;
using HouseProject.Core.Dto;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Activities.ServiceRequest;
using HouseProject.Droid.Views;
using ReactiveUI;
using Rx.Droid;
using Splat;

#endregion
namespace HouseProject.Droid.Activities.Offers
{
	[Activity(Label = "OfferDetailsActivity")]
	public class OfferDetailsActivity : BaseBackActivity
    {
		#region ViewModel

		/// <summary>
		/// Static and created once with the type, so its state persists when the screen is left and
		/// opened again. The offer it loads is chosen through OfferDetailsViewModel.IdSelected,
		/// which OffersActivity sets before starting this screen.
		/// </summary>
		static OfferDetailsViewModel ViewModel { get; set; } = new OfferDetailsViewModel();

		#endregion

		#region Widgets

		[InjectView(Resource.Id.images)]
		CustomViewPagerImages Images { get; set; }

		[InjectView(Resource.Id.view_percent)]
		PercentView PercentView { get; set; }

		[InjectView(Resource.Id.text_title)]
		TextView TextTitle { get; set; }

		[InjectView(Resource.Id.text_details)]
		TextView TextDetails { get; set; }

		[InjectView(Resource.Id.btn_next)]
		Button BtnNext { get; set; }

		#endregion

		protected override void OnCreate(Bundle savedInstanceState)
        {
			base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.offer_details);

			RegisterViewModel(ViewModel);
            // Update runs after RegisterViewModel, so the loaded data goes to a view model that is
            // already registered with this activity.
            ViewModel.Update();
        }

		protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            Title = TOffers.Title;
            BtnNext.Text = TOffers.ButService;
        }

		#region Subscriptions
		protected override void SetupReactiveSubscriptions()
		{
			base.SetupReactiveSubscriptions();

		    ViewModel.CreatedCallback = GotoResultScreen;
		    // Clears the callback when SubscriptionDisposables is disposed, so the shared static
		    // view model no longer calls back into this activity once its subscriptions are gone.
		    Disposable.Create(() => ViewModel.CreatedCallback = null).DisposeWith(SubscriptionDisposables);
            
            BtnNext.WhenClick().Subscribe(e => GotoServiceScreen()).DisposeWith(SubscriptionDisposables);
		}
		#endregion

		protected override void BindViewModel()
		{
			base.BindViewModel();
		    TextTitle.Text = ViewModel.Title;
		    TextDetails.SetHtml(ViewModel.Details);
		    PercentView.Text = ViewModel.Discount;
            // A white discount color is swapped for orange. Any other color is used exactly as it
            // comes.
            PercentView.BackgroundView = ViewModel.DiscountColor.ToColor() == Android.Graphics.Color.White ? Colors.Orange.ToNative() : ViewModel.DiscountColor.ToColor();
		    var adapter = new ViewPagerImagesAdapter(SupportFragmentManager, ViewModel.Images);
            Images.SetAdapter(adapter);
		}

		#region Navigate

		/// <summary>
		/// Gives the estimate to the result screen through its static ViewModel before starting it.
		/// Finish removes this screen, so Back from the result does not return to it.
		/// </summary>
		private void GotoResultScreen(EstimateResultDto estimateResult)
		{
		    ServiceRequestResultActivity.ViewModel = new ServiceRequestResultViewModel(estimateResult);
		    StartActivity(typeof(ServiceRequestResultActivity));
		    Finish();
		}

        private void GotoServiceScreen()
        {
            // A user who is not logged in only gets the login dialog, and no promotion is created.
            // Otherwise a single Unit is pushed into CreatePromotion.
            if (!IsUserLoggedIn)
                LoginDialogAsync();
            else
                Observable.Return(Unit.Default).InvokeCommand(ViewModel.CreatePromotion);
        }
		#endregion
	}
}
