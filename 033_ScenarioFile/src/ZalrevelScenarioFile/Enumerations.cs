/*
 * Converts fifteen enumerations to and from text tokens that are spelled exactly like their member
 * names, with one region of three static methods for each enum. Each ToString method switches on
 * the value and returns its token. Each FromString method passes the text through
 * WhitespaceUtils.Collapse and switches on the result. Each Names method walks the values that
 * EnumHelper.GetValues yields and reuses the matching ToString to build a fresh list. In both
 * directions, anything not named in the switch throws LtInvalidValueException, so the two switches
 * and the enum's members must be changed together. No state is shared, and the methods can be
 * called in any order.
 */
using System;
using System.Collections.Generic;

namespace Zalrevel.ScenarioFileLib
{
	public partial class Enumerations
	{

		#region Converters for DoseAdjustEnum
		/// <summary>
		/// Returns the token for a DoseAdjustEnum value. The strings are hard-coded rather than
		/// taken from the member names, so renaming a member leaves the written text unchanged
		/// unless the matching string here is edited too.
		/// </summary>
		public static String DoseAdjustEnumToString(Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVIDEND:
					return "ADJUST_DIVIDEND";
				case Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVISOR:
					return "ADJUST_DIVISOR";
				case Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVIDEND_PER_PATIENT_WEIGHT:
					return "ADJUST_DIVIDEND_PER_PATIENT_WEIGHT";
				case Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVISOR_PER_PATIENT_WEIGHT:
					return "ADJUST_DIVISOR_PER_PATIENT_WEIGHT";
				// Reached only by a value that has no case above. That can be an integer cast to
				// DoseAdjustEnum that matches no member, or a member added without a case here.
				// For an undefined value, enumValue.ToString() gives the number itself, so a cast
				// 7 shows up as "[7]" in the message.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// The inverse of DoseAdjustEnumToString: for each of the four tokens, passing a value
		/// through ToString and then through this method returns the same value.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum DoseAdjustEnumFromString(String enumValue) {
			// The switch tests the collapsed text, not the raw argument. C# string cases compare
			// ordinally, so letter case must match exactly: "adjust_divisor" falls through to
			// default and throws.
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "ADJUST_DIVIDEND":
					return Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVIDEND;
				case "ADJUST_DIVISOR":
					return Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVISOR;
				case "ADJUST_DIVIDEND_PER_PATIENT_WEIGHT":
					return Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVIDEND_PER_PATIENT_WEIGHT;
				case "ADJUST_DIVISOR_PER_PATIENT_WEIGHT":
					return Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum.ADJUST_DIVISOR_PER_PATIENT_WEIGHT;
				// The message quotes the argument as passed rather than the collapsed form, so the
				// caller's original spacing appears between the brackets.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Allocates a new list on every call and fills it in the order EnumHelper.GetValues yields
		/// the values.
		/// </summary>
		public static List<String> DoseAdjustEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum))) {
				// Because each value goes through DoseAdjustEnumToString, a yielded value with no
				// case there makes the whole call throw instead of returning a shorter list.
				enumValueNames.Add(DoseAdjustEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for ShowHideEnum
		/// <summary>
		/// Follows the same pattern for ShowHideEnum with three tokens. "NONE" is also a
		/// TimeoutEnum token, so the text alone does not tell which enum it came from, and the
		/// caller has to choose the converter.
		/// </summary>
		public static String ShowHideEnumToString(Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum.NONE:
					return "NONE";
				case Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum.SHOW:
					return "SHOW";
				case Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum.HIDE:
					return "HIDE";
				// Only values outside NONE, SHOW and HIDE get here; for a numeric cast the message
				// shows the number.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Accepts only "NONE", "SHOW" or "HIDE" once collapsed. Any other spelling, including a
		/// lower-case form, reaches default and throws rather than falling back to NONE.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum ShowHideEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "NONE":
					return Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum.NONE;
				case "SHOW":
					return Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum.SHOW;
				case "HIDE":
					return Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum.HIDE;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// The caller owns the returned list. Adding to it or clearing it does not affect later
		/// calls, because each call builds its own.
		/// </summary>
		public static List<String> ShowHideEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.ShowHideEnum))) {
				enumValueNames.Add(ShowHideEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for BleedingTypeEnum
		/// <summary>
		/// BleedingTypeEnum has only two cases here. If the enum gains a member, both switches need
		/// a new case, or the new value throws on output and its token throws on input.
		/// </summary>
		public static String BleedingTypeEnumToString(Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum.VENOUS:
					return "VENOUS";
				case Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum.ARTERIAL:
					return "ARTERIAL";
				// Any integer cast to BleedingTypeEnum other than the two named members ends up
				// here.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// The tokens written by BleedingTypeEnumToString are the same strings tested here, so
		/// writing VENOUS and reading it back returns VENOUS.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum BleedingTypeEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "VENOUS":
					return Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum.VENOUS;
				case "ARTERIAL":
					return Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum.ARTERIAL;
				// Text that collapses to anything but the two tokens is rejected here, whatever
				// its letter case.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// If EnumHelper.GetValues yields only the two named members, this returns a two-entry list
		/// of their tokens.
		/// </summary>
		public static List<String> BleedingTypeEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.BleedingTypeEnum))) {
				enumValueNames.Add(BleedingTypeEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for MediaTypeEnum
		/// <summary>
		/// Maps MediaTypeEnum's three members to tokens. OTHER is handled like the rest; no case
		/// here acts as a fallback for unrecognized values.
		/// </summary>
		public static String MediaTypeEnumToString(Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum.LAB:
					return "LAB";
				case Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum.RADIOLOGY:
					return "RADIOLOGY";
				case Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum.OTHER:
					return "OTHER";
				// The default is the only way out for an unnamed value; it never returns OTHER in
				// its place.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Matching is on the whole collapsed string. "LABS", "Lab" or "RADIOLOGY_X" reach default
		/// instead of partly matching a token.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum MediaTypeEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "LAB":
					return Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum.LAB;
				case "RADIOLOGY":
					return Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum.RADIOLOGY;
				case "OTHER":
					return Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum.OTHER;
				// Unlike the ToString direction, this message concatenates the raw string, so it
				// shows the text exactly as the caller supplied it.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Produces one token for each value EnumHelper.GetValues yields, by reusing
		/// MediaTypeEnumToString rather than keeping a separate string list.
		/// </summary>
		public static List<String> MediaTypeEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.MediaTypeEnum))) {
				enumValueNames.Add(MediaTypeEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for TimerStatusEnum
		/// <summary>
		/// START, STOP and UNCHANGED each map to their own name. This converter gives UNCHANGED no
		/// special meaning; it is simply a third token.
		/// </summary>
		public static String TimerStatusEnumToString(Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum.START:
					return "START";
				case Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum.STOP:
					return "STOP";
				case Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum.UNCHANGED:
					return "UNCHANGED";
				// Reached by a value with no case above, for example a number cast to
				// TimerStatusEnum.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Parses the three TimerStatusEnum tokens. Text that names none of them throws rather than
		/// being read as UNCHANGED.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum TimerStatusEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "START":
					return Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum.START;
				case "STOP":
					return Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum.STOP;
				case "UNCHANGED":
					return Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum.UNCHANGED;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// The list follows the order EnumHelper.GetValues returns, not the order of the switch
		/// cases.
		/// </summary>
		public static List<String> TimerStatusEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.TimerStatusEnum))) {
				enumValueNames.Add(TimerStatusEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for TimeoutEnum
		/// <summary>
		/// Six cases, the second largest switch here after HeartSoundEnum. The NONE case returns
		/// the same text as ShowHideEnum.NONE, which works because each converter receives only its
		/// own enum type.
		/// </summary>
		public static String TimeoutEnumToString(Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.NONE:
					return "NONE";
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_SCENARIO:
					return "RELATIVE_SCENARIO";
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_HANDLER:
					return "RELATIVE_HANDLER";
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_EXECUTION_ELEMENT:
					return "RELATIVE_EXECUTION_ELEMENT";
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_VIEW:
					return "RELATIVE_VIEW";
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_TIMER:
					return "RELATIVE_TIMER";
				// Any TimeoutEnum value outside the six cases throws; adding a RELATIVE_ member to
				// the enum also needs a case here.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// "NONE" read here gives TimeoutEnum.NONE, while the same text given to
		/// ShowHideEnumFromString gives ShowHideEnum.NONE; the method chosen decides the type.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum TimeoutEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "NONE":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.NONE;
				case "RELATIVE_SCENARIO":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_SCENARIO;
				case "RELATIVE_HANDLER":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_HANDLER;
				// RELATIVE_EXECUTION_ELEMENT is matched as one whole token; there is no prefix
				// test on RELATIVE_.
				case "RELATIVE_EXECUTION_ELEMENT":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_EXECUTION_ELEMENT;
				case "RELATIVE_VIEW":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_VIEW;
				case "RELATIVE_TIMER":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.RELATIVE_TIMER;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Returns the TimeoutEnum tokens for building choice lists or checking text before calling
		/// TimeoutEnumFromString.
		/// </summary>
		public static List<String> TimeoutEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum))) {
				enumValueNames.Add(TimeoutEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for PulseEnum
		/// <summary>
		/// Maps the four PulseEnum members to their names. NORMAL is shared as text with other
		/// enums here, but this switch only ever sees PulseEnum values.
		/// </summary>
		public static String PulseEnumToString(Zalrevel.ScenarioFileLib.Enumerations.PulseEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.STRONG:
					return "STRONG";
				case Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.NORMAL:
					return "NORMAL";
				case Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.WEAK:
					return "WEAK";
				case Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.ABSENT:
					return "ABSENT";
				// For an undefined value, the number shows inside the brackets of the message.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.PulseEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Returns PulseEnum.NORMAL only for the exact token "NORMAL"; every other unmatched string
		/// throws rather than defaulting.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.PulseEnum PulseEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "STRONG":
					return Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.STRONG;
				case "NORMAL":
					return Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.NORMAL;
				case "WEAK":
					return Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.WEAK;
				case "ABSENT":
					return Zalrevel.ScenarioFileLib.Enumerations.PulseEnum.ABSENT;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.PulseEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Each call builds a new list of the PulseEnum tokens, converted one by one through
		/// PulseEnumToString.
		/// </summary>
		public static List<String> PulseEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.PulseEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.PulseEnum))) {
				enumValueNames.Add(PulseEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for ConvulsionTypeEnum
		/// <summary>
		/// Four cases, with OFF and ON at either end and CLONIC and TONIC_CLONIC between them. Case
		/// order has no effect on the result, because each case matches one exact value.
		/// </summary>
		public static String ConvulsionTypeEnumToString(Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.OFF:
					return "OFF";
				case Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.CLONIC:
					return "CLONIC";
				case Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.TONIC_CLONIC:
					return "TONIC_CLONIC";
				case Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.ON:
					return "ON";
				// An unnamed ConvulsionTypeEnum value reaches this throw.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// TONIC_CLONIC is matched as a complete token, so "TONIC" alone is not a prefix match and
		/// throws.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum ConvulsionTypeEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "OFF":
					return Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.OFF;
				case "CLONIC":
					return Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.CLONIC;
				case "TONIC_CLONIC":
					return Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.TONIC_CLONIC;
				case "ON":
					return Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum.ON;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// The names come from the enum's values through ConvulsionTypeEnumToString, so the two
		/// stay consistent only while that switch covers every yielded value.
		/// </summary>
		public static List<String> ConvulsionTypeEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.ConvulsionTypeEnum))) {
				enumValueNames.Add(ConvulsionTypeEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for ContractionPhaseEnum
		/// <summary>
		/// Maps the four ContractionPhaseEnum members to their names. The switch places no order or
		/// transition rules between the phases; any value converts on its own.
		/// </summary>
		public static String ContractionPhaseEnumToString(Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.RELAXED:
					return "RELAXED";
				case Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.CONTRACTING:
					return "CONTRACTING";
				case Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.CONTRACTED:
					return "CONTRACTED";
				case Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.RELAXING:
					return "RELAXING";
				// Only a value outside RELAXED, CONTRACTING, CONTRACTED and RELAXING gets here.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Each phase token is tested exactly. "RELAX" or "CONTRACT" match nothing and throw.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum ContractionPhaseEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "RELAXED":
					return Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.RELAXED;
				case "CONTRACTING":
					return Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.CONTRACTING;
				case "CONTRACTED":
					return Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.CONTRACTED;
				case "RELAXING":
					return Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum.RELAXING;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// The ContractionPhaseEnum tokens, in the order EnumHelper.GetValues yields them.
		/// </summary>
		public static List<String> ContractionPhaseEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.ContractionPhaseEnum))) {
				enumValueNames.Add(ContractionPhaseEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for BoggyUterusEnum
		/// <summary>
		/// Three cases for BoggyUterusEnum, with HOLD written between ATONIC and TONIC. The token
		/// is always the member name.
		/// </summary>
		public static String BoggyUterusEnumToString(Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum.ATONIC:
					return "ATONIC";
				case Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum.HOLD:
					return "HOLD";
				case Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum.TONIC:
					return "TONIC";
				// A cast integer that matches no BoggyUterusEnum member throws here.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// ATONIC and TONIC are separate full-string cases, so neither can match the other even
		/// though one contains the other.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum BoggyUterusEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "ATONIC":
					return Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum.ATONIC;
				case "HOLD":
					return Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum.HOLD;
				case "TONIC":
					return Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum.TONIC;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Builds the BoggyUterusEnum token list by reusing the ToString converter for each value.
		/// </summary>
		public static List<String> BoggyUterusEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.BoggyUterusEnum))) {
				enumValueNames.Add(BoggyUterusEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for UrineFlowEnum
		/// <summary>
		/// Maps the four UrineFlowEnum members. OFF and NORMAL have the same text as members of
		/// other enums, which is harmless because the parameter type fixes which enum is converted.
		/// </summary>
		public static String UrineFlowEnumToString(Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.OFF:
					return "OFF";
				case Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.NORMAL:
					return "NORMAL";
				case Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.POLYURIA:
					return "POLYURIA";
				case Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.MICTURITION:
					return "MICTURITION";
				// Reached only by an unnamed UrineFlowEnum value.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Reading "OFF" here gives UrineFlowEnum.OFF, while the same token passed to
		/// ChestRiseEnumFromString or PneumothoraxEnumFromString gives that enum's OFF.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum UrineFlowEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "OFF":
					return Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.OFF;
				case "NORMAL":
					return Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.NORMAL;
				case "POLYURIA":
					return Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.POLYURIA;
				case "MICTURITION":
					return Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum.MICTURITION;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// A new list of UrineFlowEnum tokens on each call.
		/// </summary>
		public static List<String> UrineFlowEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum))) {
				enumValueNames.Add(UrineFlowEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for ChestRiseEnum
		/// <summary>
		/// Five cases for ChestRiseEnum. IRREGULAR is converted like the others, with no link to
		/// the depth members.
		/// </summary>
		public static String ChestRiseEnumToString(Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.OFF:
					return "OFF";
				case Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.SHALLOW:
					return "SHALLOW";
				case Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.NORMAL:
					return "NORMAL";
				case Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.DEEP:
					return "DEEP";
				case Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.IRREGULAR:
					return "IRREGULAR";
				// Any ChestRiseEnum value without a case throws here, with its numeric form in the
				// message.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Text that collapses to anything other than the five ChestRiseEnum tokens throws; there
		/// is no default member.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum ChestRiseEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "OFF":
					return Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.OFF;
				case "SHALLOW":
					return Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.SHALLOW;
				case "NORMAL":
					return Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.NORMAL;
				case "DEEP":
					return Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.DEEP;
				case "IRREGULAR":
					return Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum.IRREGULAR;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// The ChestRiseEnum tokens, built from EnumHelper.GetValues through ChestRiseEnumToString.
		/// </summary>
		public static List<String> ChestRiseEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.ChestRiseEnum))) {
				enumValueNames.Add(ChestRiseEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for TimeoutOperatorEnum
		/// <summary>
		/// Two operator tokens only. Both are words, not symbols, so "&lt;=" or "&gt;=" are never
		/// produced.
		/// </summary>
		public static String TimeoutOperatorEnumToString(Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum.LESS_EQUAL:
					return "LESS_EQUAL";
				case Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum.GREATER_EQUAL:
					return "GREATER_EQUAL";
				// An integer cast to TimeoutOperatorEnum outside the two members ends here.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Only "LESS_EQUAL" and "GREATER_EQUAL" parse; symbolic forms such as "&lt;=" fall to
		/// default and throw.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum TimeoutOperatorEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "LESS_EQUAL":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum.LESS_EQUAL;
				case "GREATER_EQUAL":
					return Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum.GREATER_EQUAL;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// With both members covered, the list holds these two tokens in the order
		/// EnumHelper.GetValues gives them.
		/// </summary>
		public static List<String> TimeoutOperatorEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.TimeoutOperatorEnum))) {
				enumValueNames.Add(TimeoutOperatorEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for HeartSoundEnum
		/// <summary>
		/// The largest switch here, with seventeen cases, each returning exactly the member's name.
		/// Renaming a member means changing this string, the matching FromString case and any
		/// stored text together.
		/// </summary>
		public static String HeartSoundEnumToString(Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.NORMAL:
					return "NORMAL";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.AORTIC_STENOSIS:
					return "AORTIC_STENOSIS";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.AUSTIN_FLINT_MURMUR:
					return "AUSTIN_FLINT_MURMUR";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.FRICTION_RUB:
					return "FRICTION_RUB";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.MITRAL_VALVE_PROLAPSE:
					return "MITRAL_VALVE_PROLAPSE";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.SYSTOLIC_MURMUR:
					return "SYSTOLIC_MURMUR";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.DIASTOLIC_MURMUR:
					return "DIASTOLIC_MURMUR";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.OS70:
					return "OS70";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.STILLS_MURMUR:
					return "STILLS_MURMUR";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.VENTRICULAR_SEPTAL_DEFECT:
					return "VENTRICULAR_SEPTAL_DEFECT";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.ATRIAL_SEPTAL_DEFECT:
					return "ATRIAL_SEPTAL_DEFECT";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.PULMONARY_STENOSIS:
					return "PULMONARY_STENOSIS";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.HOLOSYSTOLIC_MURMUR:
					return "HOLOSYSTOLIC_MURMUR";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.EARLY_SYSTOLIC_MURMUR:
					return "EARLY_SYSTOLIC_MURMUR";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.GALLOP:
					return "GALLOP";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.CONTINOUS_MURMUR:
					return "CONTINOUS_MURMUR";
				case Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.NO_SOUND:
					return "NO_SOUND";
				// A HeartSoundEnum value without one of the seventeen cases throws here; a member
				// added to the enum needs cases in both switches.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Each of the seventeen tokens is tested as one whole string. OS70 and NO_SOUND are read
		/// the same way as the rest, with no special handling of digits or prefixes.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum HeartSoundEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "NORMAL":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.NORMAL;
				case "AORTIC_STENOSIS":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.AORTIC_STENOSIS;
				case "AUSTIN_FLINT_MURMUR":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.AUSTIN_FLINT_MURMUR;
				case "FRICTION_RUB":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.FRICTION_RUB;
				case "MITRAL_VALVE_PROLAPSE":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.MITRAL_VALVE_PROLAPSE;
				case "SYSTOLIC_MURMUR":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.SYSTOLIC_MURMUR;
				case "DIASTOLIC_MURMUR":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.DIASTOLIC_MURMUR;
				case "OS70":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.OS70;
				case "STILLS_MURMUR":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.STILLS_MURMUR;
				case "VENTRICULAR_SEPTAL_DEFECT":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.VENTRICULAR_SEPTAL_DEFECT;
				case "ATRIAL_SEPTAL_DEFECT":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.ATRIAL_SEPTAL_DEFECT;
				case "PULMONARY_STENOSIS":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.PULMONARY_STENOSIS;
				case "HOLOSYSTOLIC_MURMUR":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.HOLOSYSTOLIC_MURMUR;
				case "EARLY_SYSTOLIC_MURMUR":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.EARLY_SYSTOLIC_MURMUR;
				case "GALLOP":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.GALLOP;
				case "CONTINOUS_MURMUR":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.CONTINOUS_MURMUR;
				case "NO_SOUND":
					return Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum.NO_SOUND;
				// Besides unknown words, this also catches partial tokens such as "MURMUR" or
				// "SYSTOLIC", since no case matches a fragment.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Builds the HeartSoundEnum token list. A yielded value not covered by the seventeen cases
		/// makes this call throw.
		/// </summary>
		public static List<String> HeartSoundEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.HeartSoundEnum))) {
				enumValueNames.Add(HeartSoundEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


		#region Converters for PneumothoraxEnum
		/// <summary>
		/// Three PneumothoraxEnum cases. OFF shares its text with members of other enums, while
		/// SIMPLE and TENSION are unique in these converters.
		/// </summary>
		public static String PneumothoraxEnumToString(Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum enumValue) {
			switch(enumValue)
			{
				case Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.OFF:
					return "OFF";
				case Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.SIMPLE:
					return "SIMPLE";
				case Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.TENSION:
					return "TENSION";
				// An undefined PneumothoraxEnum value reaches this throw, with its number shown in
				// brackets.
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum [" + enumValue.ToString() + "]");
			}
		}
		
		/// <summary>
		/// Parses the three PneumothoraxEnum tokens after collapsing; anything else, including
		/// other casing, throws LtInvalidValueException.
		/// </summary>
		public static Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum PneumothoraxEnumFromString(String enumValue) {
			switch(LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue)) {
		
				case "OFF":
					return Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.OFF;
				case "SIMPLE":
					return Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.SIMPLE;
				case "TENSION":
					return Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.TENSION;
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Returns a new list of the PneumothoraxEnum tokens, each produced by
		/// PneumothoraxEnumToString.
		/// </summary>
		public static List<String> PneumothoraxEnumNames() {
			List<String> enumValueNames = new List<String>();
			foreach (Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum enumvalue in EnumHelper.GetValues(typeof(Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum))) {
				enumValueNames.Add(PneumothoraxEnumToString(enumvalue));
			}
			return enumValueNames;
		}
		#endregion


	}
}
