/*
 * A callback invoked, through onLoadMore, when more items should be loaded.
 */
namespace HouseProject.Droid
{
    public interface OnLoadMoreListener
    {
        void onLoadMore();
    }
}
