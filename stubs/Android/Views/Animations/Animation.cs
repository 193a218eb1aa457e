// Stand-in of android.view.animation.Animation: the code imports this namespace but calls nothing in it.
namespace Android.Views.Animations
{
    public sealed class Animation
    {
    }
}
