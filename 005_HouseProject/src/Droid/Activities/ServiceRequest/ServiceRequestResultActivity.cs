/*
 * Shows the confirmation after a service request is sent, using the static ViewModel that
 * ServiceRequestPicklistsActivity assigns before starting it. The activity finishes at once if
 * that view model is missing. The label texts and fonts are fixed, and the request number, date
 * and service values are copied once from the view model during setup. Close does not simply
 * finish; it rebuilds the stack so the user lands on their request list with Home behind it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.ServiceRequest;
using HouseProject.Droid.Activities.MyRequest;
using HouseProject.Droid.Views;
using Rx.Extensions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using HouseProject.Core.Screens;
using HouseProject.Droid.Activities.Professionals;

namespace HouseProject.Droid.Activities.ServiceRequest
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ServiceRequestResultActivity : HouseProject.Droid.Common.Activties.BaseBackActivity
    {
        /// <summary>
        /// Assigned by the sending screen before it starts this activity; a null value makes
        /// OnCreate finish without inflating the layout.
        /// </summary>
        public static ServiceRequestResultViewModel ViewModel { get; set; }

        [InjectView(Resource.Id.SubTitle)]
        TextView SubTitle { get; set; }

        [InjectView(Resource.Id.Footer)]
        TextView Footer { get; set; }

        [InjectView(Resource.Id.Close)]
        Button Close { get; set; }

        [InjectView(Resource.Id.NrRequest)]
        TextView NrRequest { get; set; }

        [InjectView(Resource.Id.DateRequest)]
        TextView DateRequest { get; set; }

        [InjectView(Resource.Id.ServiceRequested)]
        TextView ServiceRequested { get; set; }

        [InjectView(Resource.Id.NrRequestValue)]
        TextView NrRequestValue { get; set; }

        [InjectView(Resource.Id.DateRequestValue)]
        TextView DateRequestValue { get; set; }

        [InjectView(Resource.Id.ServiceRequestedValue)]
        TextView ServiceRequestedValue { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Returns before the layout is set or the view model registered, so nothing else in
            // this method runs without a view model.
            if (ViewModel == null)
            {
                Finish();
                return;
            }

            SetContentView(Resource.Layout.ServiceRequestResult);

            RegisterViewModel(ViewModel);

            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            var model = ViewModel;
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            Title = TServiceRequest.Title;

            SubTitle.Text = TServiceRequest.Result.SubTitle;
            NrRequest.Text = TServiceRequest.Result.NrRequest;
            DateRequest.Text = TServiceRequest.Result.DateRequest;
            ServiceRequested.Text = TServiceRequest.Result.ServiceRequested;

            Footer.Text = TServiceRequest.Result.Footer;
            Close.Text = TGeneral.Close;

            SubTitle.Typeface = MyFont.Bold;
            NrRequest.Typeface = MyFont.Bold;
            DateRequest.Typeface = MyFont.Bold;
            ServiceRequested.Typeface = MyFont.Bold;

            NrRequestValue.Typeface = MyFont.Semibold;
            DateRequestValue.Typeface = MyFont.Semibold;
            ServiceRequestedValue.Typeface = MyFont.Semibold;

            Footer.Typeface = MyFont.Bold;
            Close.Typeface = MyFont.Regular;

            // The values are copied once here, so later changes to the view model are not shown on
            // this screen.
            NrRequestValue.Text = ViewModel.NrRequest;
            DateRequestValue.Text = ViewModel.DateRequest;
            ServiceRequestedValue.Text = ViewModel.ServiceRequested;

            SubTitle.RequestFocus();
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            // The click subscription is disposed together with the activity's other subscriptions.
            Close.WhenClick(() => Close_Click()).DisposeWith(SubscriptionDisposables);
        }

        /// <summary>
        /// Starts Home followed by MyRequestActivity as one new task stack, so back from the
        /// request list goes to Home and not to this confirmation or to the form.
        /// </summary>
        void Close_Click()
        {
            var intentNext = new Intent(this, typeof(MyRequestActivity));

            var stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create(this);
            stackBuilder.AddNextIntent(new Intent(this, typeof(HomeActivity)));
            stackBuilder.AddNextIntent(intentNext);

            stackBuilder.StartActivities();
        }
    }
}
