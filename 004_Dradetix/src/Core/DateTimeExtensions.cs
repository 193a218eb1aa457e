/*
 * Turns milliseconds since the Unix epoch into a UTC DateTime by adding them to the epoch start.
 */
using System;

namespace Dradetix.Core
{
    public static class DateTimeExtensions
    {
        public static DateTime FromMillisecondsSinceUnixEpoch(this long milliseconds)
        {
            DateTime utcTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return utcTime + TimeSpan.FromMilliseconds(milliseconds);
        }
    }
}
