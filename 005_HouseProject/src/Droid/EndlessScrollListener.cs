/*
 * Adds paged loading to a comments RecyclerView. When the base scroll listener reports the end of
 * the list, OnLoadMore shows the adapter's loading row, advances the view model's position and
 * asks it to load more. Results arrive through WhenItemLoad on the main thread, where the loading
 * row is hidden, the items appended and the busy flag cleared.
 */
using System;
using System.Reactive.Linq;
using Android.Support.V7.Widget;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Listener;
using ReactiveUI;

namespace HouseProject.Droid
{
    public class EndlessScrollListener : RecyclerViewOnScrollListener
    {
        private readonly RVLoadMoreAdapter _adapter;
        private readonly CommentsViewModel _ViewModel;
        /// <summary>
        /// True from a load request until WhenItemLoad delivers, blocking overlapping requests.
        /// </summary>
        private bool _isLoading;

        public EndlessScrollListener(RecyclerView.LayoutManager lm, RVLoadMoreAdapter adapter,
            CommentsViewModel ViewModel) : base(lm)
        {
            _adapter = adapter;
            _ViewModel = ViewModel;

            ViewModel.WhenItemLoad.ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(list =>
                {
                    _adapter.LoadMore(false);
                    _adapter.AddRange(list);
                    _isLoading = false;
                });
        }

        public override void OnLoadMore(int page, int totalItemsCount, RecyclerView recyclerView)
        {
            if (_isLoading)
                return;
            if (_ViewModel.IsFinish)
            {
                _isLoading = false;
                return;
            }

            _isLoading = true;
            _adapter.LoadMore(true);
            // The offset steps by 20 per request, e.g. 0, 20, 40, and is advanced before LoadMore
            // is called.
            _ViewModel.PositionList += 20;
            _ViewModel.LoadMore();
        }
    }
}
