// Stand-ins of the support library's Fragment and DialogFragment: parts of an activity with their own lifecycle.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }

        public FragmentActivity Activity { get; internal set; }

        public Context Context => Activity;

        public View View { get; internal set; }

        public FragmentManager FragmentManager { get; internal set; }

        public string Tag { get; internal set; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(Context);

        internal ViewGroup Container { get; set; }

        internal bool Resumed { get; set; }

        internal bool Started { get; set; }

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public void StartActivity(Type type) => Activity.StartActivity(type);

        /// <summary>
        /// Creates the fragment's view; a dialog fragment puts it into its dialog instead.
        /// </summary>
        internal virtual void CreateView()
        {
            View = OnCreateView(LayoutInflater, Container, null);
            if (View != null && Container != null)
            {
                Container.AddView(View);
            }
            if (View != null)
            {
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
        }

        internal virtual void PerformStart() => OnStart();

        internal virtual void DestroyView()
        {
            OnDestroyView();
            if (View != null)
            {
                (View.Parent as ViewGroup)?.RemoveView(View);
            }
            View = null;
        }
    }

    public class DialogFragment : Fragment, IDialogInterface
    {
        bool _dismissed;
        bool _cancelable = true;

        public Android.App.Dialog Dialog { get; private set; }

        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => new Android.App.Dialog(Activity);

        public virtual void Show(FragmentManager manager, string tag)
        {
            _dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual void Dismiss() => DismissInternal();

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        public virtual void OnDismiss(IDialogInterface dialog) => DismissInternal();

        void DismissInternal()
        {
            if (_dismissed)
            {
                return;
            }
            _dismissed = true;
            Dialog?.Dismiss();
            // Both Dismiss and the dialog's dismiss event remove the fragment with
            // CommitAllowingStateLoss, whereas the support library's Dismiss uses a plain commit
            // and only DismissAllowingStateLoss allows state loss.
            FragmentManager?.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        internal override void CreateView()
        {
            Dialog = OnCreateDialog(null);
            Dialog.WindowName = GetType().Name;
            Dialog.SetCancelable(_cancelable);
            Dialog.CancelEvent += (sender, e) => OnCancel(Dialog);
            Dialog.DismissEvent += (sender, e) => OnDismiss(Dialog);
            View = OnCreateView(LayoutInflater, null, null);
            if (View != null)
            {
                Dialog.SetContentView(View);
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
        }

        internal override void PerformStart()
        {
            base.PerformStart();
            Dialog?.Show();
        }

        internal override void DestroyView()
        {
            _dismissed = true;
            Dialog?.Dismiss();
            base.DestroyView();
            Dialog = null;
        }
    }
}
