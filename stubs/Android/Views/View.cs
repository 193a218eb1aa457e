// Stand-in of android.view.View: a plain object keeping the state the app sets, with click and touch dispatch.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public interface IViewParent
    {
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        EventHandler _click;
        ViewStates _visibility;
        bool _enabled = true;

        public View(Context context) => Context = context;

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) => Attach(context, attrs);

        /// <summary>
        /// Takes the context and the layout attributes (also what a bound Java view's constructor does).
        /// </summary>
        internal void Attach(Context context, IAttributeSet attrs)
        {
            Context = context;
            if (attrs is XmlAttributeSet a)
            {
                Id = Device.ResourceTables.ViewId(a["id"]);
                Visibility = a["visibility"] == "gone" ? ViewStates.Gone : a["visibility"] == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                _enabled = a["enabled"] != "false";
                Clickable = a["clickable"] == "true";
                BackgroundName = Device.ResourceTables.ReferenceName(a["background"]);
                Tag = a["tag"];
            }
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; private set; }

        public int Id { get; set; } = NoId;

        public virtual ViewStates Visibility { get => _visibility; set => _visibility = value; }

        public virtual bool Enabled { get => _enabled; set => _enabled = value; }

        public bool Clickable { get; set; }

        public bool Focusable { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public virtual bool Selected { get; set; }

        public float Alpha { get; set; } = 1;

        public float ScaleX { get; set; } = 1;

        public float ScaleY { get; set; } = 1;

        public float Rotation { get; set; }

        public float TranslationX { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public Drawable Background { get; set; }

        internal string BackgroundName { get; private set; }

        internal Color? BackgroundColor { get; private set; }

        public virtual StatusBarVisibility SystemUiVisibility { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public IViewParent Parent { get; internal set; }

        public bool IsInEditMode => false;

        /// <summary>
        /// Sizes are worked out from the layout parameters on each read, with no layout pass, while
        /// Android reports 0 until the view has been laid out.
        /// </summary>
        public int Width => Measure(true);

        public int Height => Measure(false);

        public int MeasuredWidth => Measure(true);

        public int MeasuredHeight => Measure(false);

        protected virtual int SuggestedMinimumWidth => 0;

        protected virtual int SuggestedMinimumHeight => 0;

        internal (int Left, int Top, int Right, int Bottom) Padding { get; private set; }

        internal IOnKeyListener KeyListener { get; private set; }

        public event EventHandler Click
        {
            add
            {
                _click += value;
                Clickable = true;
            }
            remove => _click -= value;
        }

        public event EventHandler<TouchEventArgs> Touch;

        internal bool TakesTouch => Clickable || Touch != null;

        public static View Inflate(Context context, int resource, ViewGroup root) =>
            LayoutInflater.From(context).Inflate(resource, root);

        public View FindViewById(int id) => id == NoId ? null : FindViewTraversal(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
            // Background then reads null, where Android returns a ColorDrawable of the colour.
            Background = null;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundName = Device.ResourceTables.Name("Drawable", resid);
            // Background reads null here as well, where Android loads the drawable.
            Background = null;
        }

        public void SetPadding(int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);

        public void SetOnKeyListener(IOnKeyListener listener) => KeyListener = listener;

        /// <summary>
        /// Focus always moves and true is returned, while Android returns false and leaves focus
        /// alone for a view that cannot take focus.
        /// </summary>
        public virtual bool RequestFocus()
        {
            Device.Phone.Windows.FocusedView = this;
            return true;
        }

        public bool Post(Action action) => Device.Phone.Post(action, 0) != null;

        public bool PostDelayed(Action action, long delayMillis) => Device.Phone.Post(action, delayMillis) != null;

        /// <summary>
        /// A new animator is made on each call; Android returns the view's single animator.
        /// </summary>
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public virtual bool PerformClick()
        {
            if (_click == null)
            {
                return false;
            }
            _click(this, EventArgs.Empty);
            return true;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null && Enabled)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Enabled || !Clickable)
            {
                return Clickable;
            }
            // Any Up clicks, even without an earlier Down; Android clicks only when the Up ends a
            // press that began on this view.
            if (e.ActionMasked == MotionEventActions.Up)
            {
                PerformClick();
            }
            return true;
        }

        protected virtual void OnFinishInflate()
        {
        }

        internal void FinishInflate() => OnFinishInflate();

        /// <summary>
        /// Adds what the screen print shows of this view after its type and id (text, state...); a binding's
        /// view shows what its Java object tells.
        /// </summary>
        internal virtual void Describe(List<string> parts)
        {
            if (JavaObject?.ToString() is string text && text.Length > 0)
            {
                parts.Add(text);
            }
        }

        /// <summary>
        /// The child views the screen print and the id search walk through.
        /// </summary>
        internal virtual IEnumerable<View> ScreenChildren => Array.Empty<View>();

        /// <summary>
        /// Lines the screen print adds under this view that are not views (a drop-down's entries).
        /// </summary>
        internal virtual IEnumerable<string> ExtraLines => Array.Empty<string>();

        int Measure(bool width)
        {
            var size = width ? LayoutParameters?.Width : LayoutParameters?.Height;
            if (size > 0)
            {
                return size.Value;
            }
            if (size == ViewGroup.LayoutParams.MatchParent || (Parent == null && this is DecorView))
            {
                return Parent is View parent ? parent.Measure(width) : width ? Screen.WidthPixels : Screen.HeightPixels;
            }
            // A wrap_content size gives the suggested minimum, 0 unless a subclass overrides it,
            // where Android measures the content.
            return Math.Max(0, width ? SuggestedMinimumWidth : SuggestedMinimumHeight);
        }

        static DisplayMetrics Screen => Content.Res.Resources.System.DisplayMetrics;

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }

        public interface IOnKeyListener
        {
        }
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public class InflateException : Exception
    {
        public InflateException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
