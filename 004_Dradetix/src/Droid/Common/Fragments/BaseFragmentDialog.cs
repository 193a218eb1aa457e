/*
 * Base for dialog fragments bound to a BaseViewModel, with the same view-model wiring as the
 * fragment base: loading changes show or hide LoadingView, errors become toasts, and
 * initialization runs once. Assigning ViewModel releases the loading subscription tied to the
 * previous model before subscribing to the new one. Unlike the fragment base, it neither wraps its
 * view nor creates a LoadingView.
 */
using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Dradetix.Core;
using Dradetix.Core.Dto;
using Dradetix.Core.Screens;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Common.Views;
using Refit;
using Rx.Droid.App;
using AView = Android.Views.View;

namespace Dradetix.Droid.Common.Fragments
{
    public abstract class BaseFragmentDialog<T> : RxSupportDialogFragment<T>
        where T : BaseViewModel
    {
        private bool _wasInitialiaze;

        private IDisposable _viewModelDisposable;

        public override T ViewModel
        {
            get => base.ViewModel;
            set
            {
                base.ViewModel = value;

                // Comes after base.ViewModel is set because SetupBaseViewModel reads ViewModel; a
                // null value leaves no loading subscription.
                _viewModelDisposable?.Dispose();
                if (value != null)
                {
                    _viewModelDisposable = SetupBaseViewModel();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _viewModelDisposable?.Dispose();
            }

            base.Dispose(disposing);
        }

        public override Task InitialiazeAsync()
        {
            // Later calls return a completed task, even if the first initialization has not
            // finished.
            if (_wasInitialiaze)
            {
                return Task.CompletedTask;
            }

            _wasInitialiaze = true;
            return ViewModel.InitialiazeAsync();
        }

        protected virtual void OnError(AppException ex)
        {
            if (ex != null && ex.HasHandle)
            {
                return;
            }

            // An ApiException shows the message from its ResponseDto body, or the general error
            // when reading the body fails; the offline text is only chosen for other exceptions.
            if (ex.Exception is ApiException apiEx)
            {
                try
                {
                    var responseDto = apiEx.GetContentAs<ResponseDto>();
                    ShowToast(responseDto.message);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    ShowToast(TDradetixGeneral.GeneralError);
                }

                return;
            }

            if (ConnectivityManager.Current.IsConnected == false)
            {
                ShowToast(TDradetixGeneral.NoInternetError);
                return;
            }

            ShowToast(TDradetixGeneral.GeneralError);
        }

        protected virtual void ShowLoading(bool showLoading)
        {
            if (showLoading)
            {
                // LoadingView is not assigned in this class, so these calls do nothing until
                // something sets it.
                LoadingView?.Show();
            }
            else
            {
                LoadingView?.Hide();
            }
        }

        private IDisposable SetupBaseViewModel()
        {
            var compositeDisposable = new CompositeDisposable();

            ViewModel
                .WhenLoading
                .Subscribe(ShowLoading)
                .DisposeWith(compositeDisposable);

            // Added to SubscriptionDisposables, not to the composite, so it outlives a ViewModel
            // replacement.
            ViewModel
                .WhenError
                .Subscribe(ex => OnError(new AppException(ex)))
                .DisposeWith(SubscriptionDisposables);

            ShowLoading(ViewModel.IsLoading);

            return compositeDisposable;
        }
    }
}
