// Stand-in of the support library's FragmentActivity.
namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
    }
}
