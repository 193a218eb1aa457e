using Android.Support.V7.Widget;

namespace HouseProject.Droid.Listener
{
    /// <summary>
    /// Asks for more items whenever the last visible item comes within a few items of the end.
    /// </summary>
    public abstract class RecyclerViewOnScrollListener : RecyclerView.OnScrollListener
    {
        private const int VisibleThreshold = 5;

        private readonly RecyclerView.LayoutManager _layoutManager;
        private int _currentPage;
        private int _previousTotalItemCount;

        protected RecyclerViewOnScrollListener(RecyclerView.LayoutManager layoutManager)
        {
            _layoutManager = layoutManager;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            var totalItemCount = _layoutManager.ItemCount;
            var lastVisibleItem = ((LinearLayoutManager)_layoutManager).FindLastVisibleItemPosition();
            // A longer list means the page asked for has arrived.
            if (totalItemCount > _previousTotalItemCount)
            {
                _previousTotalItemCount = totalItemCount;
                _currentPage++;
            }

            if (lastVisibleItem + VisibleThreshold >= totalItemCount)
            {
                OnLoadMore(_currentPage, totalItemCount, recyclerView);
            }
        }

        public abstract void OnLoadMore(int page, int totalItemsCount, RecyclerView recyclerView);
    }
}
