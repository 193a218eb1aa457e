// Stand-in of android.view.Window: a window's decor view and flags, with the window enums.
using System;
using Android.Content;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        internal Window(Context context) => DecorView = new DecorView(context);

        public View DecorView { get; }

        public WindowManagerFlags Flags { get; private set; }

        /// <summary>
        /// Flags are only recorded here, while on Android they change how the window behaves, such
        /// as keeping the screen on.
        /// </summary>
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;

        internal ViewGroup Decor => (ViewGroup)DecorView;
    }

    /// <summary>
    /// The root of a window's views; it spans the whole screen.
    /// </summary>
    sealed class DecorView : Android.Widget.FrameLayout
    {
        internal DecorView(Context context) : base(context) => LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 0x80,
        Fullscreen = 0x400,
        ShowWhenLocked = 0x80000,
        TurnScreenOn = 0x200000,
        DismissKeyguard = 0x400000,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    [Flags]
    public enum SoftInput
    {
        AdjustResize = 0x10,
        AdjustPan = 0x20,
    }

    [Flags]
    public enum SystemUiFlags
    {
        HideNavigation = 0x2,
        Fullscreen = 0x4,
        ImmersiveSticky = 0x1000,
    }

    public enum StatusBarVisibility
    {
    }

    [Flags]
    public enum GravityFlags
    {
        Left = 0x3,
        Center = 0x11,
        Top = 0x30,
        Bottom = 0x50,
        Start = 0x800003,
    }
}
