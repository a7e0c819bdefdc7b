using System;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Helpers
{
    /// <summary>The server's copy of the viewers' TimeHelper (023 SCORESSL/Helpers, 003): the time shown for a log item.</summary>
    public static class TimeHelper
    {
        public static String FormatTime(LogElementType logItem)
        {
            return FormatTimeOnWhen_msec(logItem.When_msec);
        }

        private static String FormatTimeOnWhen_msec(int when_msec)
        {
            var time = TimeSpan.FromMilliseconds(Convert.ToDouble(when_msec));
            String template = "{0:mm}:{0:ss}";
            if (time.TotalMilliseconds >= 3600000)
            {
                template = "{0:hh}:{0:mm}:{0:ss}";
            }

            // Add one second to displayed time if more than 499 delta ms
            if (time.Milliseconds > 499)
            {
                time = new TimeSpan(time.Days, time.Hours, time.Minutes, time.Seconds + 1, 0);
            }

            return String.Format(template, time);
        }
    }
}
