// Stand-in of android.hardware.SensorManager: the code imports this namespace but calls nothing in it.
namespace Android.Hardware
{
    public sealed class SensorManager
    {
    }
}
