using System;

namespace Dramevan.Web.Helpers
{
    public static class DateHelper
    {
        /// <summary>Two file dates are the same when they differ by less than a second (file systems keep different precision).</summary>
        public static bool AreTimesEqual(DateTime first, DateTime second)
        {
            return Math.Abs((first.ToUniversalTime() - second.ToUniversalTime()).TotalSeconds) < 1;
        }
    }
}
