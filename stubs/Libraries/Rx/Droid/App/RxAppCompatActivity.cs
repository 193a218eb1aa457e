// Stand-in of the framework's reactive AppCompatActivity.
using Android.Support.V7.App;

namespace Rx.Droid.App
{
    public class RxAppCompatActivity : AppCompatActivity
    {
    }
}
