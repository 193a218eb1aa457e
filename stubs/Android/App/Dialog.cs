// Stand-ins of android.app's Dialog and AlertDialog: windows shown above their activity.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        Device.WindowRecord _window;
        bool _created;

        public Dialog(Context context) : this(context, 0)
        {
        }

        /// <summary>
        /// The theme is ignored here, whereas Android applies it to the dialog.
        /// </summary>
        public Dialog(Context context, int themeResId)
        {
            Context = context;
            Window = new Window(context);
        }

        public Context Context { get; }

        public Window Window { get; }

        public bool IsShowing => _window != null;

        internal bool Cancelable { get; private set; } = true;

        internal bool CanceledOnTouchOutside { get; private set; } = true;

        internal string Title { get; private set; }

        /// <summary>
        /// The kind and name of this dialog's window on the screen print.
        /// </summary>
        internal virtual string WindowKind => "dialog";

        internal string WindowName { get; set; }

        public event EventHandler CancelEvent;

        public event EventHandler DismissEvent;

        public void SetCancelable(bool flag) => Cancelable = flag;

        public void SetCanceledOnTouchOutside(bool cancel) => CanceledOnTouchOutside = cancel;

        /// <summary>
        /// Only stored for AlertDialog's OnCreate, so a title set after the first Show is not
        /// shown, while Android updates it at once.
        /// </summary>
        public virtual void SetTitle(string title) => Title = title;

        public virtual void SetContentView(View view)
        {
            Window.Decor.RemoveAllViews();
            Window.Decor.AddView(view);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnStop()
        {
        }

        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }
            if (!_created)
            {
                _created = true;
                OnCreate(null);
            }
            OnStart();
            _window = new Device.WindowRecord(WindowKind, WindowName ?? GetType().Name, Context, this, Window.Decor);
            Device.Phone.Windows.Add(_window);
        }

        /// <summary>
        /// OnStop and DismissEvent run inside this call, while Android posts its dismiss listener
        /// through a handler, so there it runs after Dismiss returns.
        /// </summary>
        public virtual void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            Device.Phone.Windows.Remove(_window);
            _window = null;
            OnStop();
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        internal const int ButtonPositive = -1;
        internal const int ButtonNegative = -2;
        internal const int ButtonNeutral = -3;

        readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> _buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
        string _message;
        Drawable _icon;
        ImageView _iconView;

        protected internal AlertDialog(Context context) : base(context)
        {
        }

        /// <summary>
        /// A message set after the dialog is created is only stored, while Android's AlertDialog
        /// also updates its message view.
        /// </summary>
        public void SetMessage(string message) => _message = message;

        public void SetIcon(Drawable icon)
        {
            _icon = icon;
            _iconView?.SetImageDrawable(icon);
            if (_iconView != null)
            {
                _iconView.Visibility = icon == null ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler) => _buttons[which] = (text, handler);

        /// <summary>
        /// Builds the dialog's views as Android's alert layout does: icon, title, message, buttons.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            var root = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            _iconView = new ImageView(Context) { Id = Device.ResourceTables.FrameworkId("icon"), Visibility = _icon == null ? ViewStates.Gone : ViewStates.Visible };
            _iconView.SetImageDrawable(_icon);
            root.AddView(_iconView);
            if (!string.IsNullOrEmpty(Title))
            {
                root.AddView(new TextView(Context) { Id = Device.ResourceTables.FrameworkId("alertTitle"), Text = Title });
            }
            if (!string.IsNullOrEmpty(_message))
            {
                root.AddView(new TextView(Context) { Id = Device.ResourceTables.FrameworkId("message"), Text = _message });
            }
            var bar = new LinearLayout(Context);
            foreach (var (which, name) in new[] { (ButtonNeutral, "neutral"), (ButtonNegative, "negative"), (ButtonPositive, "positive") })
            {
                if (_buttons.TryGetValue(which, out var button))
                {
                    var view = new Button(Context) { Id = Device.ResourceTables.FrameworkId(name), Text = button.Text };
                    view.Click += (sender, e) =>
                    {
                        button.Handler?.Invoke(this, new DialogClickEventArgs(which));
                        Dismiss();
                    };
                    bar.AddView(view);
                }
            }
            root.AddView(bar);
            SetContentView(root);
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context _context;
            readonly List<Action<AlertDialog>> _setup = new List<Action<AlertDialog>>();

            public Builder(Context context) => _context = context;

            public Builder SetTitle(string title) => Add(d => d.SetTitle(title));

            public Builder SetMessage(string message) => Add(d => d.SetMessage(message));

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Add(d => d.SetButton(ButtonPositive, text, handler));

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Add(d => d.SetButton(ButtonNegative, text, handler));

            public AlertDialog Create()
            {
                var dialog = NewDialog(_context);
                _setup.ForEach(setup => setup(dialog));
                return dialog;
            }

            internal virtual AlertDialog NewDialog(Context context) => new AlertDialog(context);

            Builder Add(Action<AlertDialog> setup)
            {
                _setup.Add(setup);
                return this;
            }
        }
    }
}
