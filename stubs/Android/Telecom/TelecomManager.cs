// Stand-in of android.telecom.TelecomManager: the code imports this namespace but calls nothing in it.
namespace Android.Telecom
{
    public sealed class TelecomManager
    {
    }
}
