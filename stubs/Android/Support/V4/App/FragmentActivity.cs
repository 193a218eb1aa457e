// Stand-in of the support library's FragmentActivity: an activity hosting fragments.
namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager _fragments;

        public FragmentManager SupportFragmentManager => _fragments ?? (_fragments = new FragmentManager(this));

        internal FragmentManager FragmentsIfAny => _fragments;
    }
}
