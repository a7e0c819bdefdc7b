using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Lannoro {
	/// <summary>
	/// provide facility for reporting errors. 
	/// </summary>
	/// <remarks>
	/// Typically function whick can provide failed result will implement parameter with type Error, 
	/// and during its execution will call some other functions whick also can end whith an error.
	/// If subfunction end whit an error then it don't returns. Instead of this it will called
	/// <c>Error.appendSub</c> on error parameter, which initialized by function with type Error
	/// or will initialize it if it equal null.
	/// </remarks>
	public class Error {
		/// <summary>
		/// Set only by the append methods when they create an Error; an Error from the public
		/// constructor has m null.
		/// </summary>
		private StringBuilder m;
		private ErrorType type;

		/// <summary>
		/// initialize new empty error report
		/// </summary>
		public Error() {
			// Every Error counts as InternalError until setErrorType changes it.
			type = ErrorType.InternalError;
		}

		/// <summary>
		/// determine is error equal null or contain some issues
		/// </summary>
		/// <param name="error">error which should be checked</param>
		/// <returns>true if result is OK, false if result is set on empty result</returns>
		public static bool ok(Error error) {
			// Null means success; a non-null Error always holds a message because the append
			// methods ignore empty ones.
			return error == null;
		}

		/// <summary>
		/// returns error message
		/// </summary>
		/// <param name="error">error which should be converted into string</param>
		/// <returns>if error is not equal null, then it always return some message</returns>
		public static String message(Error error) {
			return error == null ? String.Empty : error.m.ToString();
		}

		/// <summary>
		/// report error only with message
		/// </summary>
		/// <param name="error">error where should be add addition information</param>
		/// <param name="message">message about error</param>
		public static void append(ref Error error, String message) {
			// An empty message does not create an Error, so it does not mark a failure.
			if(String.IsNullOrEmpty(message)) {
				return;
			}
			if(error == null) {
				error = new Error();
				error.m = new StringBuilder(message);
			} else {
				// Messages are separated by newlines, e.g. "a" then "b" gives "a\nb".
				error.m.Append('\n');
				error.m.Append(message);
			}
		}

		/// <summary>
		/// report an error with exception
		/// </summary>
		/// <param name="error">error where should be report an exception error</param>
		/// <param name="ex">exception which should be added to error report</param>
		public static void append(ref Error error, Exception ex) {
			if(ex != null) {
				// Uses the short type name, e.g. "CryptographicException: ...".
				appendSub(ref error, ex.GetType().Name + ": " + ex.Message);
			}
		}

		/// <summary>
		/// report an subordinate error into an error
		/// </summary>
		/// <param name="error">error where should be add an other error</param>
		/// <param name="subError">subordinate error which should be added to error</param>
		public static void append(ref Error error, Error subError) {
			if(subError != null) {
				appendSub(ref error, subError.m.ToString());
			}
		}

		/// <summary>
		/// report an error where addition information add like sub function message
		/// </summary>
		/// <param name="error">error where should be add addition information</param>
		/// <param name="subMessage">addition message which specify passed error like sub functions message</param>
		public static void appendSub(ref Error error, String subMessage) {
			if(String.IsNullOrEmpty(subMessage)) {
				return;
			}
			if(error == null) {
				error = new Error();
				error.m = new StringBuilder(subMessage);
			} else {
				// The sub message and each of its lines get a tab, e.g. "a" then "b\nc" gives
				// "a\n\tb\n\tc". The first message creating an Error is not indented.
				error.m.Append("\n\t");
				error.m.Append(subMessage.Replace("\n", "\n\t"));
			}
		}

		/// <summary>
		/// A null error writes an empty error element. The default settings leave the stream open
		/// when the writer is disposed.
		/// </summary>
		public static void asXmlStream(ref Error error, Stream stream, string sectionName) {
			// create new xml write
			using (var xml = XmlWriter.Create(stream, Lannoro.Util.DefaultXmlWriterSettings)) {
				// write section
				xml.WriteStartElement(sectionName);
				xml.WriteElementString("error", message(error));
				xml.WriteEndElement();
			}
		}


		/// <summary>
		/// error must not be null.
		/// </summary>
		public static void setErrorType(ref Error error, ErrorType et) {
			error.type = et;
		}

		/// <summary>
		/// Accepts exactly the strings errorTypeToString returns; anything else, including
		/// "Internal Error", maps to InternalError, so all three values round-trip.
		/// </summary>
		public static ErrorType errorTypeFromString(string errorTypeString) {
			switch (errorTypeString) {
				case "Unknown Device" :
					return ErrorType.UnknownDevice;
				case "Unsupported Version":
					return ErrorType.UnsupportedVersion;
				default:
					return ErrorType.InternalError; 
			}
		}
		
		public static string errorTypeToString(ErrorType errorType) {
			switch (errorType) {
				case ErrorType.UnknownDevice :
					return "Unknown Device";
				case ErrorType.UnsupportedVersion:
					return "Unsupported Version";
				default:
					return "Internal Error"; 
			}
		}
		
		public static string errorTypeToString(Error error) {
			// error must not be null.
			return errorTypeToString(error.type);
		}

	}

	public enum ErrorType {
		InternalError,
		UnknownDevice,
		UnsupportedVersion,
	}
}
