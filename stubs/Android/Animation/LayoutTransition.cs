// Stand-in of android.animation.LayoutTransition: layout changes are not animated on the stand-in device.
namespace Android.Animation
{
    public class LayoutTransition : Java.Lang.Object
    {
    }
}
