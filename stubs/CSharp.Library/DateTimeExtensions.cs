// Stand-in for the date extensions of the company library CSharp.Library.Extensions (not served): the smallest date
// that JSON carries, and a date marked as UTC.
using System;

namespace CSharp.Library.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime JsonMinValue(this DateTime value)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }

        public static DateTime SpecifyUtc(this DateTime value)
        {
            return DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }
    }
}
