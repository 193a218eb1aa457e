/*
 * Shows a searchable list of ended service requests backed by MyRequestViewModel. Setup fills the
 * header labels and attaches an initially empty adapter. Later, changes to the search text, the
 * date filter or the view model's items all reload the adapter from ViewModel.Model.
 * _refreshObservable is created in SetupReactiveObservables and subscribed in
 * SetupReactiveSubscriptions, so the former has to run first. Tapping a row stores the item's Id
 * in EstimateViewModel.SelectedId and opens MyRequestDetailActivity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using Android.Support.V4.Widget;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Widgets;
using HouseProject.Core.Extensions;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Fragments;
using HouseProject.Core.Screens;
using Rx.Extensions;
using SupportFragment = Android.Support.V4.App.Fragment;

namespace HouseProject.Droid.Activities.MyRequest
{
    [Activity(WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MyRequestActivity : SearchListActivity
    {
        /// <summary>
        /// Comes from ViewModel.RefreshAsync, and each value it emits reruns BindViewModel.
        /// </summary>
        IObservable<Unit> _refreshObservable;
        /// <summary>
        /// Created empty in SetupUserInterface. Every later update replaces its contents via
        /// ClearAndReplace with ViewModel.Model.
        /// </summary>
        RVServiceRequestEndAdapter _adapter;

        MyRequestViewModel ViewModel { get; } = new MyRequestViewModel();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            RegisterViewModel(ViewModel);
        }
        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            Title = TServiceRequest.End.TitleScreen;
            MenuView.SetCurrentScreenSelected(Views.ScreenType.MyRequest);
            EditSearchText.Hint = TSearchList.HintService;
            InfoItem.TypeModule = Core.Models.TypeModule.ServiceInfo;
            InfoItem.TextFirstTop = TServiceRequest.End.DateCreated;
            InfoItem.TextSecondTop = TServiceRequest.End.DateAppointment;
            InfoItem.TextThirdTop = TServiceRequest.End.Status;
            InfoItem.TextFirstBottom = TServiceRequest.End.ServiceName;
            InfoItem.TextSecondBottom = TServiceRequest.End.CenterName;
            InfoItem.TextThirdBottom = TServiceRequest.End.Price;

            _adapter = new RVServiceRequestEndAdapter(new List<ServiceRequestEndModel>());
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            RecyclerView.SetAdapter(_adapter);
            ButAdd.Visibility = ViewStates.Gone;
        }
        protected override void BindViewModel()
        {
            base.BindViewModel();
            var _items = ViewModel.Model;
            // A null or empty Model only shows the no-info snackbar. The rows themselves are
            // loaded by the subscriptions, not here.
            if (_items.IsNullOrEmpty())
            {
                ShowSnackbar(TGeneral.NoInfo);
                return;
            }
        }
        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            // Gives the base class RefreshList as its date-change callback. The disposable below
            // resets it to null when the subscriptions are disposed.
            ActionList = RefreshList;
            Disposable
                .Create(() =>
                {
                    ActionList = null;
                })
                .DisposeWith(SubscriptionDisposables);

            EditSearchText
                .WhenTextChanged(text =>
                {
                    // Text is set before Model is read, so the adapter receives the list for the
                    // new search text.
                    ViewModel.Text = text;
                    _adapter.ClearAndReplace(ViewModel.Model);
                })
                .DisposeWith(SubscriptionDisposables);
            _adapter.WhenClick.Subscribe(e => OnClick_List(e.Item, e.Position)).DisposeWith(SubscriptionDisposables);

            // Gets a null reference if SetupReactiveObservables has not assigned the field yet.
            _refreshObservable.SubscribeAction(BindViewModel).DisposeWith(SubscriptionDisposables);

            ViewModel.WhenItemsChange.Subscribe(e =>
            {
                _adapter.ClearAndReplace(ViewModel.Model);
            }).DisposeWith(SubscriptionDisposables);
        }
        protected override void SetupReactiveObservables()
        {
            base.SetupReactiveObservables();
            _refreshObservable = ViewModel.RefreshAsync();
        }

        void RefreshList(DateFilter dateFilter, DateTime newDate)
        {
            var _firstDate = EditFirstDate.Text.CustomDateAppParseExact();
            var _secondDate = EditSecondDate.Text.CustomDateAppParseExact();
            // Only one bound changes per call: FirstDate sets StartDate, and any other filter
            // value sets EndDate.
            if (dateFilter == DateFilter.FirstDate)
                ViewModel.StartDate = newDate;
            else
                ViewModel.EndDate = newDate;
            _adapter.ClearAndReplace(ViewModel.Model);
        }
        void OnClick_List(ServiceRequestEndModel item, int positon)
        {
            // Passes the selection through a static property, which MyRequestDetailActivity can
            // read after it starts.
            EstimateViewModel.SelectedId = item.Id;
            StartActivity(typeof(MyRequestDetailActivity));
        }
    }
}
