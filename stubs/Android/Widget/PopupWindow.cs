// Stand-in of android.widget.PopupWindow: a window above the activity holding a content view.
using System;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class PopupWindow : Java.Lang.Object
    {
        Device.WindowRecord _window;

        public PopupWindow()
        {
        }

        public PopupWindow(View contentView, int width, int height)
        {
            ContentView = contentView;
            Width = width;
            Height = height;
        }

        public View ContentView { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool Focusable { get; set; }

        public bool Touchable { get; set; } = true;

        public bool OutsideTouchable { get; set; }

        public bool IsShowing => _window != null;

        internal Drawable BackgroundDrawable { get; private set; }

        public event EventHandler DismissEvent;

        public void SetBackgroundDrawable(Drawable background) => BackgroundDrawable = background;

        /// <summary>
        /// The offsets, gravity and coordinates of all three show methods are ignored; only the
        /// view's context is used to open the window.
        /// </summary>
        public void ShowAsDropDown(View anchor, int xoff, int yoff) => Show(anchor);

        public void ShowAsDropDown(View anchor, int xoff, int yoff, GravityFlags gravity) => Show(anchor);

        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y) => Show(parent);

        public void Dismiss()
        {
            if (_window == null)
            {
                return;
            }
            Device.Phone.Windows.Remove(_window);
            _window.Decor.RemoveAllViews();
            _window = null;
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        void Show(View anchor)
        {
            if (IsShowing || ContentView == null)
            {
                return;
            }
            _window = new Device.WindowRecord("popup", GetType().Name, anchor.Context, this);
            _window.Decor.AddView(ContentView, new ViewGroup.LayoutParams(Width, Height));
            Device.Phone.Windows.Add(_window);
        }
    }
}
