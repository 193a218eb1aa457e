// Stand-in of android.view.MotionEvent: one step of a touch gesture.
namespace Android.Views
{
    public sealed class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(MotionEventActions action) => ActionMasked = action;

        public MotionEventActions ActionMasked { get; }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Cancel = 3,
    }
}
