/*
 * Base for fragments bound to a BaseViewModel. It wraps the fragment's view in a FrameLayout that
 * hosts a loading overlay, and mirrors the view model's loading state and errors onto that overlay
 * and onto toasts. Assigning ViewModel drops the loading subscription of the previous model and
 * subscribes to the new one. InitialiazeAsync starts the view model's initialization only once per
 * fragment instance. Each error becomes a toast: the API response message, a no-internet text, or
 * a general error text.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Dradetix.Core;
using Dradetix.Core.Dto;
using Dradetix.Core.Screens;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Common.Views;
using Refit;
using Rx.Droid.App;
using AView = Android.Views.View;
using System.Reactive.Disposables;

namespace Dradetix.Droid.Common.Fragments
{
    public abstract class BaseFragment<T> : RxSupportFragment<T>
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

                // Runs after base.ViewModel is set, because SetupBaseViewModel reads the new
                // ViewModel; setting null only disposes.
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

        public override AView OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
            Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // FrameLayout stacks its children, so the overlay that LoadingInsideContentView adds
            // later draws above the inflated content.
            Android.Widget.FrameLayout layout = new Android.Widget.FrameLayout(Context);
            layout.AddView(view);

            LoadingView = new LoadingInsideContentView(layout);

            return layout;
        }

        public override Task InitialiazeAsync()
        {
            // A second call returns at once, even while the first initialization is still running.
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

            // API errors are handled before the connectivity check; if the body cannot be read as
            // ResponseDto, the general error is shown instead.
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

            ViewModel.WhenLoading.Subscribe(ShowLoading)
                .DisposeWith(compositeDisposable);

            // This subscription goes to SubscriptionDisposables rather than to the returned
            // composite, so replacing ViewModel does not release it.
            ViewModel.WhenError
                .Subscribe(ex => OnError(new AppException(ex)))
                .DisposeWith(SubscriptionDisposables);

            // Applies the loading state present at assignment without waiting for WhenLoading to
            // emit.
            ShowLoading(ViewModel.IsLoading);

            return compositeDisposable;
        }
    }
}
