// Stand-in of android.app.Activity.
using Android.Content;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
    }
}
