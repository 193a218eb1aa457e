// Stand-in of android.telephony.TelephonyManager: the code imports this namespace but calls nothing in it.
namespace Android.Telephony
{
    public sealed class TelephonyManager
    {
    }
}
