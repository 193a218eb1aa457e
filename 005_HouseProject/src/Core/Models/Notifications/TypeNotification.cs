/*
 * Integer notification type codes numbered 1 through 7, so no type uses 0, unlike the enums beside
 * them, which start at 0.
 */
namespace HouseProject.Core.Models.Notifications
{
    public static class TypeNotification
    {
        public const int General = 1;

        public const int Chat = 2;

        public const int RequestStatusChanged = 3;

        public const int Documents = 4;

        public const int Promotion = 5;

        public const int VideoCall = 6;

        public const int Alert = 7;
    }
}
