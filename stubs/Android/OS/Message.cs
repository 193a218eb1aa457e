// Stand-in of android.os.Message: a type bindings name.
namespace Android.OS
{
    public sealed class Message : Java.Lang.Object
    {
    }
}
