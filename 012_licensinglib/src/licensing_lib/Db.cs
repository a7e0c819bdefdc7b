using System;
using System.Xml;
using System.Xml.XPath;

namespace Lannoro {
	/// <summary>
	/// utility functions
	/// </summary>
	public class Util {
		/// <summary>
		/// utility. It returns password for zip archives
		/// </summary>
		public static string GetZipPassword() {
			return "ZIP_PASSWORD_PLACEHOLDER";
		}

		/// <summary>
		/// utility. It converts date time into seconds since 1970-01-01
		/// </summary>
		public static long DateTimeToUnixTime(DateTime datetime) {
			// Subtraction ignores DateTime.Kind, so a local time is not converted to UTC. The cast
			// truncates fractional seconds, and dates before 1970 give negative values.
			return (long)(datetime - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		/// <summary>
		/// utility. It converts seconds since 1970-01-01 into UTC date time
		/// </summary>
		public static DateTime UnixTimeToDateTime(long unixtime) {
			// 10,000,000 ticks per second.
			TimeSpan span = new TimeSpan(10000000L * unixtime);
			return DateTime.SpecifyKind(new DateTime(1970, 1, 1) + span, DateTimeKind.Utc);
		}

		/// <summary>
		/// utility. It default set for generated lannoro xml files
		/// </summary>
		public static XmlWriterSettings DefaultXmlWriterSettings {
			get {
				// A new instance on every get, so a caller may change it without affecting others.
				return new XmlWriterSettings() {Encoding = System.Text.Encoding.UTF8, Indent = true, IndentChars = "\t"};
			}
		}
	}
}
