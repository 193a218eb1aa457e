// Stand-in of android.os.Build: the stand-in device's own make and model.
namespace Android.OS
{
    public static class Build
    {
        public static string Manufacturer => "StandIn";

        public static string Model => "StandIn Phone";
    }
}
