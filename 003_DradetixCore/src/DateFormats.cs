/*
 * Two deadline date patterns: year first with dashes, and day first with slashes.
 */
namespace Dradetix.Core
{
    public static class DateFormats
    {
        public const string DeadlineDateFormatFromServer = "yyyy-MM-dd";
        public const string DeadlineDateFormatToServer = "dd/MM/yyyy";
    }
}
