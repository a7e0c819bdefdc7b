/*
 * Defines the three enumerations used by session records and converts each to and from the exact
 * text used in the XML. Each ToString helper maps a member to its upper-case name. Each FromString
 * helper collapses whitespace and then matches the text exactly. Each Names helper lists the text
 * of every declared member. Unknown values in either direction throw LtInvalidValueException
 * instead of falling back to NONE.
 */
using System;
using System.Collections.Specialized;

using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.CPRCardDataLib {
	public class Enumerations {
		/// <summary>
		/// NONE = 0 is the default value of each enum here, and SessionType resets its enum fields
		/// to NONE when they are cleared.
		/// </summary>
		public enum PatientType : int {       
			NONE = 0, 
			ADULT = 1, 
			CHILD = 2, 
			INFANT = 3, 
		}
		public enum SessionTypeType : int {       
			NONE = 0, 
			TRAINING = 1, 
			CLINICAL = 2, 
		}
		public enum SurfaceType : int {       
			NONE = 0, 
			FIRM = 1, 
			HOSPITAL_BED_NO_BACKBOARD = 2, 
			HOSPITAL_BED_WITH_BACKBOARD = 3, 
			STRETCHER = 4, 
			OTHER = 5, 
		}

		public static string SessionTypeTypeToString(SessionTypeType enumValue) {
			switch (enumValue) {
				case SessionTypeType.NONE : return "NONE";
				case SessionTypeType.TRAINING : return "TRAINING";
				case SessionTypeType.CLINICAL : return "CLINICAL";
			}
			// Reached only for an integer cast to the enum that matches no declared member, e.g.
			// (SessionTypeType)7.
			throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType [" + enumValue.ToString() + "]");
		}

		public static SessionTypeType SessionTypeTypeFromString(string enumValue) {
			// Collapsing trims the ends and squeezes inner whitespace runs, so " TRAINING " yields
			// TRAINING; the string switch is case-sensitive, so "training" throws.
			switch (WhitespaceUtils.Collapse(enumValue)) {
				case "NONE": {         return SessionTypeType.NONE;}
				case "TRAINING": {         return SessionTypeType.TRAINING;}
				case "CLINICAL": {         return SessionTypeType.CLINICAL;}
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Enum.GetValues returns members in order of underlying value, giving NONE, TRAINING,
		/// CLINICAL; a member added to the enum without a matching ToString case makes this method
		/// throw.
		/// </summary>
		public static StringCollection SessionTypeTypeNames() {
			StringCollection enumNameList = new StringCollection();
			foreach (SessionTypeType item in Enum.GetValues(typeof(SessionTypeType))) {
				enumNameList.Add(SessionTypeTypeToString(item));
			}
			return enumNameList;
		}

		public static string PatientTypeToString(PatientType enumValue) {
			switch (enumValue) {
				case PatientType.NONE : return "NONE";
				case PatientType.ADULT : return "ADULT";
				case PatientType.CHILD : return "CHILD";
				case PatientType.INFANT : return "INFANT";
			}
			throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.CPRCardDataLib.Enumerations.PatientType [" + enumValue.ToString() + "]");
		}

		/// <summary>
		/// Same pattern as SessionTypeTypeFromString: "ADULT" maps to PatientType.ADULT, while an
		/// empty or unknown string throws.
		/// </summary>
		public static PatientType PatientTypeFromString(string enumValue) {
			switch (WhitespaceUtils.Collapse(enumValue)) {
				case "NONE": {         return PatientType.NONE;}
				case "ADULT": {         return PatientType.ADULT;}
				case "CHILD": {         return PatientType.CHILD;}
				case "INFANT": {         return PatientType.INFANT;}
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.CPRCardDataLib.Enumerations.PatientType [" + enumValue + "]");
			}
		}
		public static StringCollection PatientTypeNames() {
			StringCollection enumNameList = new StringCollection();
			foreach (PatientType item in Enum.GetValues(typeof(PatientType))) {
				enumNameList.Add(PatientTypeToString(item));
			}
			return enumNameList;
		}

		/// <summary>
		/// Every SurfaceType member needs a case here, because SurfaceTypeNames calls this for each
		/// declared value.
		/// </summary>
		public static string SurfaceTypeToString(SurfaceType enumValue) {
			switch (enumValue) {
				case SurfaceType.NONE : return "NONE";
				case SurfaceType.FIRM : return "FIRM";
				case SurfaceType.HOSPITAL_BED_NO_BACKBOARD : return "HOSPITAL_BED_NO_BACKBOARD";
				case SurfaceType.HOSPITAL_BED_WITH_BACKBOARD : return "HOSPITAL_BED_WITH_BACKBOARD";
				case SurfaceType.STRETCHER : return "STRETCHER";
				case SurfaceType.OTHER : return "OTHER";
			}
			throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.CPRCardDataLib.Enumerations.SurfaceType [" + enumValue.ToString() + "]");
		}

		public static SurfaceType SurfaceTypeFromString(string enumValue) {
			switch (WhitespaceUtils.Collapse(enumValue)) {
				case "NONE": {         return SurfaceType.NONE;}
				case "FIRM": {         return SurfaceType.FIRM;}
				case "HOSPITAL_BED_NO_BACKBOARD": {         return SurfaceType.HOSPITAL_BED_NO_BACKBOARD;}
				case "HOSPITAL_BED_WITH_BACKBOARD": {         return SurfaceType.HOSPITAL_BED_WITH_BACKBOARD;}
				case "STRETCHER": {         return SurfaceType.STRETCHER;}
				case "OTHER": {         return SurfaceType.OTHER;}
				default: throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.CPRCardDataLib.Enumerations.SurfaceType [" + enumValue + "]");
			}
		}
		public static StringCollection SurfaceTypeNames() {
			StringCollection enumNameList = new StringCollection();
			foreach (SurfaceType item in Enum.GetValues(typeof(SurfaceType))) {
				enumNameList.Add(SurfaceTypeToString(item));
			}
			return enumNameList;
		}
	}
}
