// Stand-in of the support library's SearchView: the code imports its members statically but calls none.
namespace Android.Support.V7.Widget
{
    public class SearchView : Android.Widget.LinearLayout
    {
        public SearchView(Android.Content.Context context) : base(context)
        {
        }
    }
}
