// Stand-in for the Liquid XML runtime: xs:dateTime / xs:date values, kept with the time zone they were read with.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace LiquidTechnologies.Runtime.Net40
{
    public class XmlDateTime : System.ICloneable
    {
        public enum DateType { DateTime = 0, eDateAndTime = 0, UTCDATETIME_TYPE = 0, CalendarNoTZ = 0, XmlDate = 1 }

        private static readonly Regex Pattern = new Regex(
            @"^\s*(-?\d{4,})-(\d\d)-(\d\d)(?:T(\d\d):(\d\d):(\d\d)(\.\d+)?)?(Z|[+-]\d\d:\d\d)?\s*$", RegexOptions.CultureInvariant);

        private DateTime _value;   // wall-clock value as written
        private bool _hasTimeZone;
        private TimeSpan _offset;
        private DateType _type;

        public XmlDateTime() : this(DateType.DateTime) { }
        public XmlDateTime(DateType type) { _type = type; _value = DateTime.MinValue; }
        public XmlDateTime(DateTime value) : this(DateType.DateTime) { SetDateTime(value); }

        public DateType Type { get { return _type; } }

        public static XmlDateTime GetCurrentTime() { return new XmlDateTime(DateTime.Now); }

        public void SetDateTime(DateTime value)
        {
            _value = DateTime.SpecifyKind(value, DateTimeKind.Unspecified);
            _hasTimeZone = value.Kind != DateTimeKind.Unspecified;
            _offset = value.Kind == DateTimeKind.Local ? TimeZoneInfo.Local.GetUtcOffset(value) : TimeSpan.Zero;
        }

        public void SetDateTime(XmlDateTime value, DateType type)
        {
            _value = value._value; _hasTimeZone = value._hasTimeZone; _offset = value._offset; _type = type;
        }

        /// <summary>The value in local time when the text had a time zone, else as written.</summary>
        public DateTime AsDateTime
        {
            get { return _hasTimeZone ? new DateTimeOffset(_value, _offset).LocalDateTime : _value; }
        }

        /// <summary>The value in UTC when the text had a time zone, else as written.</summary>
        public DateTime AsUtcDateTime
        {
            get { return _hasTimeZone ? new DateTimeOffset(_value, _offset).UtcDateTime : _value; }
        }

        public void ParseXSDDateTime(string text)
        {
            Match m = Pattern.Match(text ?? "");
            if (!m.Success) throw new LtInvalidValueException("Invalid xs:dateTime value [" + text + "]");
            try
            {
                DateTime d = new DateTime(int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture),
                    int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value));
                if (m.Groups[4].Success)
                {
                    d = d.AddHours(int.Parse(m.Groups[4].Value)).AddMinutes(int.Parse(m.Groups[5].Value)).AddSeconds(int.Parse(m.Groups[6].Value));
                    if (m.Groups[7].Success)
                        d = d.AddTicks((long)Math.Round(double.Parse("0" + m.Groups[7].Value, CultureInfo.InvariantCulture) * TimeSpan.TicksPerSecond));
                }
                _value = d;
                _hasTimeZone = m.Groups[8].Success;
                _offset = TimeSpan.Zero;
                if (_hasTimeZone && m.Groups[8].Value != "Z")
                {
                    string z = m.Groups[8].Value;
                    _offset = new TimeSpan(int.Parse(z.Substring(1, 2)), int.Parse(z.Substring(4, 2)), 0);
                    if (z[0] == '-') _offset = -_offset;
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                throw new LtInvalidValueException("Invalid xs:dateTime value [" + text + "]", e);
            }
        }

        public object Clone()
        {
            XmlDateTime c = new XmlDateTime(_type);
            c.SetDateTime(this, _type);
            return c;
        }

        /// <summary>The xs:dateTime (or xs:date) text.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(_value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (_type != DateType.XmlDate)
            {
                sb.Append(_value.ToString("'T'HH:mm:ss", CultureInfo.InvariantCulture));
                long fraction = _value.Ticks % TimeSpan.TicksPerSecond;
                if (fraction != 0) sb.Append('.').Append(fraction.ToString("0000000").TrimEnd('0'));
            }
            if (_hasTimeZone)
            {
                if (_offset == TimeSpan.Zero) sb.Append('Z');
                else sb.Append(_offset < TimeSpan.Zero ? '-' : '+').Append(_offset.Duration().ToString(@"hh\:mm"));
            }
            return sb.ToString();
        }
    }
}
