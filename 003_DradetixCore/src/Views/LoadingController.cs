/*
 * Connects a view model's WhenLoading stream to an ILoadingView, calling Show on true and Hide on
 * false. Create is the only way to build one and returns it as IDisposable. Disposing ends the
 * subscription and drops both references, so the view stops following the view model.
 */
using System;
using System.Reactive.Disposables;
using Dradetix.Core.ViewModels;
using Rx.Core.Views;

namespace Dradetix.Core.Views
{
    public class LoadingController : IDisposable
    {
        private BaseViewModel _baseViewModel;
        private ILoadingView _loadingView;

        private CompositeDisposable _compositeDisposable = new CompositeDisposable();

        private LoadingController(ILoadingView loadingView, BaseViewModel baseViewModel)
        {
            _loadingView = loadingView;
            _baseViewModel = baseViewModel;

            _baseViewModel.WhenLoading.Subscribe(showLoading =>
            {
                if (showLoading)
                    _loadingView.Show();
                else
                    _loadingView.Hide();
            }).DisposeWith(_compositeDisposable);
        }

        public void Dispose()
        {
            _compositeDisposable.Dispose();

            _loadingView = null;
            _baseViewModel = null;
        }

        public static IDisposable Create(ILoadingView loadingView, BaseViewModel baseViewModel)
        {
            return new LoadingController(loadingView, baseViewModel);
        }
    }
}
