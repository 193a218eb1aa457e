/*
 * Shows a three-column grid of service request items and opens the picklist screen for the tapped
 * item. OnCreate creates the view model, registers it and calls Update. SetupUserInterface creates
 * an empty adapter, and BindViewModel later fills it from ViewModel.Model. Taps arrive through the
 * adapter's WhenClick stream and go to OnClick_List, which asks for a login first if needed.
 */
using System;
using System.Collections.Generic;
using Android.App;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using Android.Support.V7.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Models;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.ServiceRequest;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Fragments;
using Rx.Extensions;

namespace HouseProject.Droid.Activities.ServiceRequest
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ServiceRequestActivity : BaseMenuActivity
    {
        private ServiceRequestViewModel ViewModel { get; set; }

        [InjectView(Resource.Id.recyclerview)]
        private RecyclerView RecyclerView { get; set; }
        [InjectView(Resource.Id.select)]
        private TextView Select { get; set; }

        private RVServiceRequestAdapter _adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_ServiceRequest);
            // The view model is built with a null argument; Update is what loads the item list
            // shown later by BindViewModel.
            ViewModel = new ServiceRequestViewModel(null);
            RegisterViewModel(ViewModel);
            ViewModel.Update();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            var list = ViewModel.Model;
            // _adapter is only created in SetupUserInterface, so that hook must have run before
            // this one or this line throws on a null adapter.
            _adapter.ClearAndReplace(list);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            Title = TServiceRequest.Title;

            Select.Text = TServiceRequest.Select;
            Select.Typeface = MyFont.Bold;

            _adapter = new RVServiceRequestAdapter(new List<ServiceRequestItemViewModel>());
            // Tells the RecyclerView that adapter changes do not alter its own size, so it can
            // skip re-measuring itself.
            RecyclerView.HasFixedSize = true;
            RecyclerView.SetLayoutManager(new GridLayoutManager(this,3));
            RecyclerView.SetAdapter(_adapter);
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            _adapter.WhenClick.Subscribe(e => { OnClick_List(e.Item); }).DisposeWith(SubscriptionDisposables);
        }

        private void OnClick_List(ServiceRequestItemViewModel item)
        {
            if (!IsUserLoggedIn)
            {
                // When the login succeeds, the same click is replayed through a recursive call.
                // The return below keeps the picklist screen from opening while the dialog is
                // still pending.
                LoginDialogAsync(isLogged =>
                {
                    if (isLogged)
                    {
                        OnClick_List(item);
                    }
                });
                return;
            }
            // The next screen reads its view model from this static property, so it has to be set
            // before StartActivity launches that activity.
            ServiceRequestPicklistsActivity.ViewModel = new ServiceRequestPicklistsViewModel(item, ViewModel.DeliveryTimeOptions);
            StartActivity(typeof(ServiceRequestPicklistsActivity));
        }
    }
}
