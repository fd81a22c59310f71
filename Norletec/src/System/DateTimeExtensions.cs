/*
 * Declaring these in namespace System makes the extensions visible wherever System is imported. In
 * custom DateTime formats ':' is the culture's time separator, so output can vary by culture.
 */
namespace System
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Uses '-' instead of ':' between time parts because ':' is not allowed in Windows file
        /// names.
        /// </summary>
        public static string FormatToFilenamePart(this DateTime datetime)
        {
            return datetime.ToString("yyyy-MM-dd HH-mm-ss");
        }

        public static string FormatToDate(this DateTime datetime)
        {
            return datetime.ToString("yyyy-MM-dd");
        }

        public static string FormatToTime(this DateTime datetime)
        {
            return datetime.ToString("HH:mm:ss");
        }

        public static string FormatToDateTime(this DateTime datetime)
        {
            return datetime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Uses Hours, not TotalHours, so whole days are dropped: 1 day 2:03:04 gives "02:03:04".
        /// </summary>
        public static string Format(this TimeSpan timespan)
        {
            string text = "{0:D2}:{1:D2}:{2:D2}";

            return string.Format(text, timespan.Hours, timespan.Minutes, timespan.Seconds);
        }

        public static string FormatToDevice(this DateTime datetime)
        {
            return datetime.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
