/*
 * Makes the toolbar's back button visible and ties its click to Finish. SetupUserInterface must
 * find the button before SetupReactiveSubscriptions subscribes to its clicks. The generic subclass
 * adds a typed ViewModel for ReactiveUI's IViewFor.
 */
using System.Reactive.Disposables;
using Android.Views;
using Android.Widget;
using ReactiveUI;
using Rx.Extensions;

namespace HouseProject.Droid.Activities
{
    /// <summary>
    /// A screen opened from another one: the toolbar's back button closes it.
    /// </summary>
    public abstract class BaseBackActivity : BaseActivity
    {
        private ImageButton BackButton { get; set; }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            BackButton = FindViewById<ImageButton>(Resource.Id.home);
            BackButton.Visibility = ViewStates.Visible;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            BackButton.WhenClick(Finish).DisposeWith(SubscriptionDisposables);
        }
    }

    public abstract class BaseBackActivity<T> : BaseBackActivity, IViewFor<T>
        where T : class
    {
        public T ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // A value of any other type makes the cast throw InvalidCastException.
            set => ViewModel = (T)value;
        }
    }
}
