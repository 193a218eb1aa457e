// Stand-ins of the support library's AppCompatActivity and its ActionBar (whose title is the activity's title).
namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar _actionBar;

        public ActionBar SupportActionBar => _actionBar ?? (_actionBar = new ActionBar(this));
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly global::Android.App.Activity _activity;

        internal ActionBar(global::Android.App.Activity activity) => _activity = activity;

        public string Title
        {
            get => _activity.Title;
            set => _activity.Title = value;
        }
    }
}
