/*
 * Shows the notification list in a menu screen and forwards taps to the view model.
 * SetupUserInterface creates the view model, builds the adapter directly over ViewModel.Items,
 * attaches it to the RecyclerView and then registers the view model. SetupReactiveSubscriptions
 * depends on that adapter, so it has to run after SetupUserInterface. Each selection is cast to a
 * notification item and passed to the ItemClick command.
 */
#region using directives

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using FFImageLoading.Extensions;
using HouseProject.Droid;
using HouseProject.Core;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Notifications;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using ReactiveUI;
using Rx.Droid;
using Rx.Droid.RxViews;
using Rx.Extensions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using static Bss.Droid.Widgets.RVBaseAdapter<HouseProject.Core.ViewModels.Offers.OfferDetailsViewModel, HouseProject.Droid.Adapters.RVOffersAdapter.ViewHolder>;

#endregion

namespace HouseProject.Droid.Activities.Notifications
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class NotificationsActivity : BaseMenuActivity<NotificationsListViewModel>
	{
		#region Widgets
		[InjectView(Resource.Id.recycler_view)]
        RecyclerView RecyclerView { get; set; }
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.notifications);
        }

		#region User interface
		protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            // The view model is created here rather than in OnCreate, so the adapter below and the
            // registration at the end of this method both get this same instance.
            ViewModel = new NotificationsListViewModel();
            Title = TNotifications.Title;
            MenuView.SetCurrentScreenSelected(ScreenType.Notifications);
            // The adapter wraps the view model's Items collection instead of a copy, so it reads
            // whatever that collection holds.
            _adapter = new RVNotificationsAdapter(ViewModel.Items);
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            RecyclerView.SetAdapter(_adapter);
            RegisterViewModel(ViewModel);
        }

        RVNotificationsAdapter _adapter;
		
        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            // Uses the `as` cast, so a selected element that is not a NotificationItemViewModel
            // reaches ItemClick as null. ReactiveUI's InvokeCommand runs the command only while it
            // can execute. The subscription is released with SubscriptionDisposables.
            _adapter.ElementSelected
				.Select(e => e.Item as NotificationItemViewModel)
				.InvokeCommand(ViewModel.ItemClick)
				.DisposeWith(SubscriptionDisposables);
        }
		#endregion
    }
}
