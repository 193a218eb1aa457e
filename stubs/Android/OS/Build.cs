// Stand-in of android.os.Build: the stand-in device's own make, model and API level.
namespace Android.OS
{
    /// <summary>
    /// Every value is fixed here, whatever machine runs it, while Android reads the device's own.
    /// </summary>
    public static class Build
    {
        public static string Manufacturer => "StandIn";

        public static string Model => "StandIn Phone";

        public static string Brand => "standin";

        public static string Device => "standin";

        public static string Id => "STANDIN";

        public static string Hardware => "standin";

        public static string Product => "standin_phone";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;

            public static string Release => "9";
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        P = 28,
    }
}
