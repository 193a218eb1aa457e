// Stand-in of the framework's reactive AppCompatActivity.
using System.Reactive.Disposables;
using Android.Support.V7.App;
using Android.Views;

namespace Rx.Droid.App
{
    /// <summary>
    /// Setting the content view injects the [InjectView] members, then runs SetupUserInterface and
    /// SetupReactiveSubscriptions; the subscriptions are disposed when the activity is destroyed.
    /// </summary>
    public class RxAppCompatActivity : AppCompatActivity
    {
        public CompositeDisposable SubscriptionDisposables { get; } = new CompositeDisposable();

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);
            SetupContent();
        }

        public override void SetContentView(View view)
        {
            base.SetContentView(view);
            SetupContent();
        }

        public virtual void SetupUserInterface()
        {
        }

        public virtual void SetupReactiveSubscriptions(CompositeDisposable disposables)
        {
        }

        protected override void OnDestroy()
        {
            SubscriptionDisposables.Dispose();
            base.OnDestroy();
        }

        void SetupContent()
        {
            Bss.Droid.Cheeseknife.Cheeseknife.Inject(this, Window.DecorView);
            SetupUserInterface();
            SetupReactiveSubscriptions(SubscriptionDisposables);
        }
    }
}
