// Stand-in of the framework's reactive support fragment with a view model.
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ReactiveUI;
using Rx.Core.Views;

namespace Rx.Droid.App
{
    /// <summary>
    /// OnCreateView inflates ContentId; once the view exists the [InjectView] members are injected, then
    /// SetupUserInterface and SetupReactiveSubscriptions run; every resume calls InitialiazeAsync. The
    /// subscriptions are disposed with the fragment.
    /// </summary>
    public class RxSupportFragment<T> : Fragment, IViewFor<T>, IReactiveObject where T : class
    {
        T _viewModel;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual T ViewModel
        {
            get => _viewModel;
            set => this.RaiseAndSetIfChanged(ref _viewModel, value);
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (T)value;
        }

        /// <summary>
        /// The layout OnCreateView inflates; 0 when a subclass builds its own view.
        /// </summary>
        public virtual int ContentId => 0;

        public ILoadingView LoadingView { get; set; }

        public CompositeDisposable SubscriptionDisposables { get; } = new CompositeDisposable();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
            ContentId == 0 ? null : inflater.Inflate(ContentId, container, false);

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            Bss.Droid.Cheeseknife.Cheeseknife.Inject(this, view);
            SetupUserInterface();
            SetupReactiveSubscriptions(SubscriptionDisposables);
        }

        public override void OnResume()
        {
            base.OnResume();
            InitialiazeAsync();
        }

        public virtual void SetupUserInterface()
        {
        }

        public virtual void SetupReactiveSubscriptions(CompositeDisposable disposables)
        {
        }

        public virtual Task InitialiazeAsync() => Task.CompletedTask;

        public void ShowToast(string message) => Toast.MakeText(Context, message, Android.Widget.ToastLength.Short).Show();

        void IReactiveObject.RaisePropertyChanging(PropertyChangingEventArgs args) => PropertyChanging?.Invoke(this, args);

        void IReactiveObject.RaisePropertyChanged(PropertyChangedEventArgs args) => PropertyChanged?.Invoke(this, args);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SubscriptionDisposables.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
