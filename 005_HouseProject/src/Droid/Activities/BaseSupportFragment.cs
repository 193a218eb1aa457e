using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Common.Fragments;
using ReactiveUI;

namespace HouseProject.Droid.Activities
{
    /// <summary>
    /// A fragment screen: it shows LayoutId and takes its view model through RegisterViewModel.
    /// </summary>
    public abstract class BaseSupportFragment : BaseFragment<BaseViewModel>
    {
        public virtual int LayoutId => 0;

        public override int ContentId => LayoutId;

        /// <summary>
        /// Loading and errors are handled as in every fragment; each successful update runs
        /// BindViewModel and each message shows as a toast.
        /// </summary>
        public void RegisterViewModel(BaseViewModel viewModel)
        {
            ViewModel = viewModel;

            viewModel.WhenUpdate
                .Where(state => state == UpdateState.Successfull)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(_ => BindViewModel())
                .DisposeWith(SubscriptionDisposables);

            viewModel.WhenMessage
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(ShowToast)
                .DisposeWith(SubscriptionDisposables);
        }

        protected virtual void BindViewModel()
        {
        }
    }
}
