/*
 * Converts the scenario library's enumeration values to and from their text form, using one set of
 * three static methods per enumeration. Each ToString method maps a member to fixed upper-case
 * text through a switch. Each FromString method normalises its input with WhitespaceUtils.Collapse
 * and matches the result against the same texts. Each Names method builds a list by passing every
 * value from EnumHelper.GetValues through the matching ToString method. Any value or text that a
 * switch does not list raises LtInvalidValueException, and since the methods keep no state they
 * can be called in any order.
 */
using System.Collections.Generic;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>Enumeration types</summary>
	public partial class Enumerations
	{
		/// <summary>
		/// Returns the text written for a rhythm member, which is spelled exactly like the member's
		/// own name, so BasicRhythmEnum.AV_BLOCK2II becomes "AV_BLOCK2II". A value no case lists,
		/// such as one cast from an integer that matches none of the cases, reaches the default
		/// branch and throws instead of producing text.
		/// </summary>
		public static string BasicRhythmEnumToString(BasicRhythmEnum enumValue)
		{
			switch (enumValue)
			{
			case BasicRhythmEnum.SINUS:
				return "SINUS";
			case BasicRhythmEnum.SINUS_ISCHAEMIA:
				return "SINUS_ISCHAEMIA";
			case BasicRhythmEnum.SINUS_POST_ISCHAEMIA:
				return "SINUS_POST_ISCHAEMIA";
			case BasicRhythmEnum.SINUS_AMI_INFERIOR:
				return "SINUS_AMI_INFERIOR";
			case BasicRhythmEnum.SINUS_AMI_ANTERIOR:
				return "SINUS_AMI_ANTERIOR";
			case BasicRhythmEnum.SINUS_AMI_ANTERIOR_LATE:
				return "SINUS_AMI_ANTERIOR_LATE";
			case BasicRhythmEnum.SINUS_LBBB:
				return "SINUS_LBBB";
			case BasicRhythmEnum.SINUS_RBBB:
				return "SINUS_RBBB";
			case BasicRhythmEnum.SINUS_HYPERTROPHIA:
				return "SINUS_HYPERTROPHIA";
			case BasicRhythmEnum.HYPER_KALEMIA:
				return "HYPER_KALEMIA";
			case BasicRhythmEnum.SINUS_WPW:
				return "SINUS_WPW";
			case BasicRhythmEnum.SINUS_RIGHT_HYPERTROPHIA:
				return "SINUS_RIGHT_HYPERTROPHIA";
			case BasicRhythmEnum.SINUS_RIGHT_HYPERTROPHIA_STRESSED:
				return "SINUS_RIGHT_HYPERTROPHIA_STRESSED";
			case BasicRhythmEnum.SINUS_PROLONGED_QT:
				return "SINUS_PROLONGED_QT";
			case BasicRhythmEnum.AV_BLOCK1:
				return "AV_BLOCK1";
			case BasicRhythmEnum.AV_BLOCK2I:
				return "AV_BLOCK2I";
			case BasicRhythmEnum.AV_BLOCK2II:
				return "AV_BLOCK2II";
			case BasicRhythmEnum.AV_BLOCK3:
				return "AV_BLOCK3";
			case BasicRhythmEnum.VENTRICULAR_STANDSTILL:
				return "VENTRICULAR_STANDSTILL";
			case BasicRhythmEnum.SVT:
				return "SVT";
			case BasicRhythmEnum.WANDERING_PACEMAKER:
				return "WANDERING_PACEMAKER";
			case BasicRhythmEnum.A_FLUTTER:
				return "A_FLUTTER";
			case BasicRhythmEnum.A_FIB:
				return "A_FIB";
			case BasicRhythmEnum.JUNCTIONAL_RHYTHM:
				return "JUNCTIONAL_RHYTHM";
			case BasicRhythmEnum.ASYSTOLE_IDIOVENTRICULAR:
				return "ASYSTOLE_IDIOVENTRICULAR";
			case BasicRhythmEnum.VT:
				return "VT";
			case BasicRhythmEnum.TORSADE_DE_POINT:
				return "TORSADE_DE_POINT";
			case BasicRhythmEnum.VF:
				return "VF";
			case BasicRhythmEnum.ASYSTOLE:
				return "ASYSTOLE";
			case BasicRhythmEnum.PACER_VVI:
				return "PACER_VVI";
			case BasicRhythmEnum.PACER_DDD:
				return "PACER_DDD";
			case BasicRhythmEnum.PACER_VVI_MALE_FUNCTION:
				return "PACER_VVI_MALE_FUNCTION";
			case BasicRhythmEnum.SINUS_60_YEARS:
				return "SINUS_60_YEARS";
			case BasicRhythmEnum.VT2:
				return "VT2";
			// The message uses enumValue.ToString(), the framework's rendering of the enum, so an
			// unlisted value appears in the message as whatever that rendering gives, a name or
			// the underlying number.
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BasicRhythmEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Reads a rhythm from text by collapsing it with WhitespaceUtils.Collapse and comparing
		/// the result with the case labels. The labels list the same texts that
		/// BasicRhythmEnumToString writes, so its output reads back as the same member. C# string
		/// switches compare ordinally and are case-sensitive, so "VT2" gives BasicRhythmEnum.VT2
		/// while "vt2" falls to the default branch and throws.
		/// </summary>
		public static BasicRhythmEnum BasicRhythmEnumFromString(string enumValue)
		{
			// Only the collapsed text is compared, so any whitespace difference that the helper
			// removes does not stop a match. None of the labels contain whitespace.
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "SINUS":
				return BasicRhythmEnum.SINUS;
			case "SINUS_ISCHAEMIA":
				return BasicRhythmEnum.SINUS_ISCHAEMIA;
			case "SINUS_POST_ISCHAEMIA":
				return BasicRhythmEnum.SINUS_POST_ISCHAEMIA;
			case "SINUS_AMI_INFERIOR":
				return BasicRhythmEnum.SINUS_AMI_INFERIOR;
			case "SINUS_AMI_ANTERIOR":
				return BasicRhythmEnum.SINUS_AMI_ANTERIOR;
			case "SINUS_AMI_ANTERIOR_LATE":
				return BasicRhythmEnum.SINUS_AMI_ANTERIOR_LATE;
			case "SINUS_LBBB":
				return BasicRhythmEnum.SINUS_LBBB;
			case "SINUS_RBBB":
				return BasicRhythmEnum.SINUS_RBBB;
			case "SINUS_HYPERTROPHIA":
				return BasicRhythmEnum.SINUS_HYPERTROPHIA;
			case "HYPER_KALEMIA":
				return BasicRhythmEnum.HYPER_KALEMIA;
			case "SINUS_WPW":
				return BasicRhythmEnum.SINUS_WPW;
			case "SINUS_RIGHT_HYPERTROPHIA":
				return BasicRhythmEnum.SINUS_RIGHT_HYPERTROPHIA;
			case "SINUS_RIGHT_HYPERTROPHIA_STRESSED":
				return BasicRhythmEnum.SINUS_RIGHT_HYPERTROPHIA_STRESSED;
			case "SINUS_PROLONGED_QT":
				return BasicRhythmEnum.SINUS_PROLONGED_QT;
			case "AV_BLOCK1":
				return BasicRhythmEnum.AV_BLOCK1;
			case "AV_BLOCK2I":
				return BasicRhythmEnum.AV_BLOCK2I;
			case "AV_BLOCK2II":
				return BasicRhythmEnum.AV_BLOCK2II;
			case "AV_BLOCK3":
				return BasicRhythmEnum.AV_BLOCK3;
			case "VENTRICULAR_STANDSTILL":
				return BasicRhythmEnum.VENTRICULAR_STANDSTILL;
			case "SVT":
				return BasicRhythmEnum.SVT;
			case "WANDERING_PACEMAKER":
				return BasicRhythmEnum.WANDERING_PACEMAKER;
			case "A_FLUTTER":
				return BasicRhythmEnum.A_FLUTTER;
			case "A_FIB":
				return BasicRhythmEnum.A_FIB;
			case "JUNCTIONAL_RHYTHM":
				return BasicRhythmEnum.JUNCTIONAL_RHYTHM;
			case "ASYSTOLE_IDIOVENTRICULAR":
				return BasicRhythmEnum.ASYSTOLE_IDIOVENTRICULAR;
			case "VT":
				return BasicRhythmEnum.VT;
			case "TORSADE_DE_POINT":
				return BasicRhythmEnum.TORSADE_DE_POINT;
			case "VF":
				return BasicRhythmEnum.VF;
			case "ASYSTOLE":
				return BasicRhythmEnum.ASYSTOLE;
			case "PACER_VVI":
				return BasicRhythmEnum.PACER_VVI;
			case "PACER_DDD":
				return BasicRhythmEnum.PACER_DDD;
			case "PACER_VVI_MALE_FUNCTION":
				return BasicRhythmEnum.PACER_VVI_MALE_FUNCTION;
			case "SINUS_60_YEARS":
				return BasicRhythmEnum.SINUS_60_YEARS;
			case "VT2":
				return BasicRhythmEnum.VT2;
			default:
				// Unlike the ToString error, this message contains the caller's original string,
				// not the collapsed one, so it shows exactly what was passed in.
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BasicRhythmEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Builds a new list on each call, so a caller may change or sort it without affecting
		/// later calls. Each value goes through BasicRhythmEnumToString, so the names match the
		/// text that serialisation writes. A value that switch does not list would make this method
		/// throw rather than be skipped.
		/// </summary>
		public static List<string> BasicRhythmEnumNames()
		{
			List<string> names = new List<string>();
			// Because the loop variable is declared as BasicRhythmEnum, each item returned by
			// EnumHelper.GetValues is cast to that type as the loop runs.
			foreach (BasicRhythmEnum value in EnumHelper.GetValues(typeof(BasicRhythmEnum)))
			{
				names.Add(BasicRhythmEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// Writes one of seven eyelid texts, each spelled like its member, for example
		/// EyelidStatusEnum.RIGHT_OPEN_LEFT_HALF_OPEN becomes "RIGHT_OPEN_LEFT_HALF_OPEN". Unlisted
		/// values throw.
		/// </summary>
		public static string EyelidStatusEnumToString(EyelidStatusEnum enumValue)
		{
			switch (enumValue)
			{
			case EyelidStatusEnum.CLOSED:
				return "CLOSED";
			case EyelidStatusEnum.HALF_OPEN:
				return "HALF_OPEN";
			case EyelidStatusEnum.WIDE_OPEN:
				return "WIDE_OPEN";
			case EyelidStatusEnum.RIGHT_OPEN_LEFT_CLOSED:
				return "RIGHT_OPEN_LEFT_CLOSED";
			case EyelidStatusEnum.RIGHT_CLOSED_LEFT_OPEN:
				return "RIGHT_CLOSED_LEFT_OPEN";
			case EyelidStatusEnum.RIGHT_OPEN_LEFT_HALF_OPEN:
				return "RIGHT_OPEN_LEFT_HALF_OPEN";
			case EyelidStatusEnum.RIGHT_HALF_OPEN_LEFT_OPEN:
				return "RIGHT_HALF_OPEN_LEFT_OPEN";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyelidStatusEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// The text must match a whole label after collapsing, so "HALF_OPEN" gives
		/// EyelidStatusEnum.HALF_OPEN. "OPEN" matches nothing because no label is that word alone,
		/// and "Half_Open" fails on case; both throw.
		/// </summary>
		public static EyelidStatusEnum EyelidStatusEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "CLOSED":
				return EyelidStatusEnum.CLOSED;
			case "HALF_OPEN":
				return EyelidStatusEnum.HALF_OPEN;
			case "WIDE_OPEN":
				return EyelidStatusEnum.WIDE_OPEN;
			case "RIGHT_OPEN_LEFT_CLOSED":
				return EyelidStatusEnum.RIGHT_OPEN_LEFT_CLOSED;
			case "RIGHT_CLOSED_LEFT_OPEN":
				return EyelidStatusEnum.RIGHT_CLOSED_LEFT_OPEN;
			case "RIGHT_OPEN_LEFT_HALF_OPEN":
				return EyelidStatusEnum.RIGHT_OPEN_LEFT_HALF_OPEN;
			case "RIGHT_HALF_OPEN_LEFT_OPEN":
				return EyelidStatusEnum.RIGHT_HALF_OPEN_LEFT_OPEN;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyelidStatusEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Lists the eyelid texts by passing each value from EnumHelper.GetValues through
		/// EyelidStatusEnumToString, in a new list on each call.
		/// </summary>
		public static List<string> EyelidStatusEnumNames()
		{
			List<string> names = new List<string>();
			foreach (EyelidStatusEnum value in EnumHelper.GetValues(typeof(EyelidStatusEnum)))
			{
				names.Add(EyelidStatusEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// NOT_APPLICABLE is an ordinary member here and is written as "NOT_APPLICABLE". The switch
		/// gives it no special treatment, and only the three listed members produce text.
		/// </summary>
		public static string CorrectnessEnumToString(CorrectnessEnum enumValue)
		{
			switch (enumValue)
			{
			case CorrectnessEnum.NOT_APPLICABLE:
				return "NOT_APPLICABLE";
			case CorrectnessEnum.CORRECT:
				return "CORRECT";
			case CorrectnessEnum.WRONG:
				return "WRONG";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CorrectnessEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Text that matches none of the three labels throws. The method never falls back to
		/// CorrectnessEnum.NOT_APPLICABLE, so a caller wanting a default must catch
		/// LtInvalidValueException or check the text first.
		/// </summary>
		public static CorrectnessEnum CorrectnessEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "NOT_APPLICABLE":
				return CorrectnessEnum.NOT_APPLICABLE;
			case "CORRECT":
				return CorrectnessEnum.CORRECT;
			case "WRONG":
				return CorrectnessEnum.WRONG;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CorrectnessEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Collects the correctness texts by passing each value from EnumHelper.GetValues through
		/// CorrectnessEnumToString.
		/// </summary>
		public static List<string> CorrectnessEnumNames()
		{
			List<string> names = new List<string>();
			foreach (CorrectnessEnum value in EnumHelper.GetValues(typeof(CorrectnessEnum)))
			{
				names.Add(CorrectnessEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// Maps each of the eight blink-rate members to its own name as text, for example
		/// EyeBlinkRateEnum.ONE_BOTH becomes "ONE_BOTH". Any other value throws.
		/// </summary>
		public static string EyeBlinkRateEnumToString(EyeBlinkRateEnum enumValue)
		{
			switch (enumValue)
			{
			case EyeBlinkRateEnum.OFF:
				return "OFF";
			case EyeBlinkRateEnum.INFREQUENTLY:
				return "INFREQUENTLY";
			case EyeBlinkRateEnum.NORMAL:
				return "NORMAL";
			case EyeBlinkRateEnum.FREQUENTLY:
				return "FREQUENTLY";
			case EyeBlinkRateEnum.ONE_LEFT:
				return "ONE_LEFT";
			case EyeBlinkRateEnum.ONE_RIGHT:
				return "ONE_RIGHT";
			case EyeBlinkRateEnum.ONE_BOTH:
				return "ONE_BOTH";
			case EyeBlinkRateEnum.EXTREMELY_FAST:
				return "EXTREMELY_FAST";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyeBlinkRateEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// After collapsing, "OFF" gives EyeBlinkRateEnum.OFF and "EXTREMELY_FAST" gives
		/// EXTREMELY_FAST. Lower-case or partial text such as "off" or "ONE" reaches the default
		/// branch and throws.
		/// </summary>
		public static EyeBlinkRateEnum EyeBlinkRateEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "OFF":
				return EyeBlinkRateEnum.OFF;
			case "INFREQUENTLY":
				return EyeBlinkRateEnum.INFREQUENTLY;
			case "NORMAL":
				return EyeBlinkRateEnum.NORMAL;
			case "FREQUENTLY":
				return EyeBlinkRateEnum.FREQUENTLY;
			case "ONE_LEFT":
				return EyeBlinkRateEnum.ONE_LEFT;
			case "ONE_RIGHT":
				return EyeBlinkRateEnum.ONE_RIGHT;
			case "ONE_BOTH":
				return EyeBlinkRateEnum.ONE_BOTH;
			case "EXTREMELY_FAST":
				return EyeBlinkRateEnum.EXTREMELY_FAST;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyeBlinkRateEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Builds the blink-rate name list through EyeBlinkRateEnumToString, so each entry is text
		/// that EyeBlinkRateEnumFromString accepts.
		/// </summary>
		public static List<string> EyeBlinkRateEnumNames()
		{
			List<string> names = new List<string>();
			foreach (EyeBlinkRateEnum value in EnumHelper.GetValues(typeof(EyeBlinkRateEnum)))
			{
				names.Add(EyeBlinkRateEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// Writes the trend curve as text. TrendCurveEnum.SINUS is written as "SINUS", the same
		/// text BasicRhythmEnumToString writes for BasicRhythmEnum.SINUS, so that text alone does
		/// not show which enumeration it came from.
		/// </summary>
		public static string TrendCurveEnumToString(TrendCurveEnum enumValue)
		{
			switch (enumValue)
			{
			case TrendCurveEnum.LINEAR:
				return "LINEAR";
			case TrendCurveEnum.SINUS:
				return "SINUS";
			case TrendCurveEnum.EXPONENTIAL:
				return "EXPONENTIAL";
			case TrendCurveEnum.INVERSE_EXPONENTIAL:
				return "INVERSE_EXPONENTIAL";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TrendCurveEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// "SINUS" gives TrendCurveEnum.SINUS here and BasicRhythmEnum.SINUS in
		/// BasicRhythmEnumFromString. Which member a string becomes depends only on which
		/// FromString method the caller chooses.
		/// </summary>
		public static TrendCurveEnum TrendCurveEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "LINEAR":
				return TrendCurveEnum.LINEAR;
			case "SINUS":
				return TrendCurveEnum.SINUS;
			case "EXPONENTIAL":
				return TrendCurveEnum.EXPONENTIAL;
			case "INVERSE_EXPONENTIAL":
				return TrendCurveEnum.INVERSE_EXPONENTIAL;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TrendCurveEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Returns the four curve texts produced by TrendCurveEnumToString for each value from
		/// EnumHelper.GetValues.
		/// </summary>
		public static List<string> TrendCurveEnumNames()
		{
			List<string> names = new List<string>();
			foreach (TrendCurveEnum value in EnumHelper.GetValues(typeof(TrendCurveEnum)))
			{
				names.Add(TrendCurveEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// Writes the scenario control value as its name. Only PAUSE, FAST_FORWARD, END and START
		/// have text; anything else throws.
		/// </summary>
		public static string ScenarioControlEnumToString(ScenarioControlEnum enumValue)
		{
			switch (enumValue)
			{
			case ScenarioControlEnum.PAUSE:
				return "PAUSE";
			case ScenarioControlEnum.FAST_FORWARD:
				return "FAST_FORWARD";
			case ScenarioControlEnum.END:
				return "END";
			case ScenarioControlEnum.START:
				return "START";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ScenarioControlEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// After collapsing, "START" gives ScenarioControlEnum.START. The labels are matched
		/// exactly, so "Start" or "STOP" throws LtInvalidValueException.
		/// </summary>
		public static ScenarioControlEnum ScenarioControlEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "PAUSE":
				return ScenarioControlEnum.PAUSE;
			case "FAST_FORWARD":
				return ScenarioControlEnum.FAST_FORWARD;
			case "END":
				return ScenarioControlEnum.END;
			case "START":
				return ScenarioControlEnum.START;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ScenarioControlEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Builds the control name list by passing each value from EnumHelper.GetValues through
		/// ScenarioControlEnumToString.
		/// </summary>
		public static List<string> ScenarioControlEnumNames()
		{
			List<string> names = new List<string>();
			foreach (ScenarioControlEnum value in EnumHelper.GetValues(typeof(ScenarioControlEnum)))
			{
				names.Add(ScenarioControlEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// NONE is a written value like the others and is written as "NONE", so the absence of an
		/// extra systole still produces text.
		/// </summary>
		public static string ExtraSystoleEnumToString(ExtraSystoleEnum enumValue)
		{
			switch (enumValue)
			{
			case ExtraSystoleEnum.NONE:
				return "NONE";
			case ExtraSystoleEnum.UNIFOCAL_PVC:
				return "UNIFOCAL_PVC";
			case ExtraSystoleEnum.COUPLED_PVC:
				return "COUPLED_PVC";
			case ExtraSystoleEnum.PVC_R_ON_T:
				return "PVC_R_ON_T";
			case ExtraSystoleEnum.PAC_PJC:
				return "PAC_PJC";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ExtraSystoleEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// "NONE" gives ExtraSystoleEnum.NONE and "PVC_R_ON_T" gives PVC_R_ON_T. Text that matches
		/// no label throws instead of being read as NONE.
		/// </summary>
		public static ExtraSystoleEnum ExtraSystoleEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "NONE":
				return ExtraSystoleEnum.NONE;
			case "UNIFOCAL_PVC":
				return ExtraSystoleEnum.UNIFOCAL_PVC;
			case "COUPLED_PVC":
				return ExtraSystoleEnum.COUPLED_PVC;
			case "PVC_R_ON_T":
				return ExtraSystoleEnum.PVC_R_ON_T;
			case "PAC_PJC":
				return ExtraSystoleEnum.PAC_PJC;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ExtraSystoleEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Collects the extra-systole texts through ExtraSystoleEnumToString, in a new list on each
		/// call.
		/// </summary>
		public static List<string> ExtraSystoleEnumNames()
		{
			List<string> names = new List<string>();
			foreach (ExtraSystoleEnum value in EnumHelper.GetValues(typeof(ExtraSystoleEnum)))
			{
				names.Add(ExtraSystoleEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// UNSET is an ordinary member here and is written as "UNSET", so it converts to text and
		/// back like BLEEDING and NO_BLEEDING.
		/// </summary>
		public static string BleedingConfigurationEnumToString(BleedingConfigurationEnum enumValue)
		{
			switch (enumValue)
			{
			case BleedingConfigurationEnum.UNSET:
				return "UNSET";
			case BleedingConfigurationEnum.NO_BLEEDING:
				return "NO_BLEEDING";
			case BleedingConfigurationEnum.BLEEDING:
				return "BLEEDING";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BleedingConfigurationEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Text is read back only when it matches one of the three labels after collapsing. Text
		/// that matches none throws; it is not mapped to BleedingConfigurationEnum.UNSET.
		/// </summary>
		public static BleedingConfigurationEnum BleedingConfigurationEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "UNSET":
				return BleedingConfigurationEnum.UNSET;
			case "NO_BLEEDING":
				return BleedingConfigurationEnum.NO_BLEEDING;
			case "BLEEDING":
				return BleedingConfigurationEnum.BLEEDING;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BleedingConfigurationEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Returns the bleeding-configuration texts produced by BleedingConfigurationEnumToString
		/// for each value.
		/// </summary>
		public static List<string> BleedingConfigurationEnumNames()
		{
			List<string> names = new List<string>();
			foreach (BleedingConfigurationEnum value in EnumHelper.GetValues(typeof(BleedingConfigurationEnum)))
			{
				names.Add(BleedingConfigurationEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// Writes the usage choice as its member name, for example UsageEnum.DONT_USE becomes
		/// "DONT_USE". Any value outside the three cases throws.
		/// </summary>
		public static string UsageEnumToString(UsageEnum enumValue)
		{
			switch (enumValue)
			{
			case UsageEnum.USE_LEGACY:
				return "USE_LEGACY";
			case UsageEnum.DONT_USE:
				return "DONT_USE";
			case UsageEnum.USE_NEW:
				return "USE_NEW";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.UsageEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// After collapsing, "USE_NEW" gives UsageEnum.USE_NEW. "DONT USE" with a space and no
		/// underscore matches no label and throws.
		/// </summary>
		public static UsageEnum UsageEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "USE_LEGACY":
				return UsageEnum.USE_LEGACY;
			case "DONT_USE":
				return UsageEnum.DONT_USE;
			case "USE_NEW":
				return UsageEnum.USE_NEW;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.UsageEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Builds the usage name list by passing each value from EnumHelper.GetValues through
		/// UsageEnumToString.
		/// </summary>
		public static List<string> UsageEnumNames()
		{
			List<string> names = new List<string>();
			foreach (UsageEnum value in EnumHelper.GetValues(typeof(UsageEnum)))
			{
				names.Add(UsageEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// Maps each of the six muscle-tone members to its name. SEIZURE, SEIZURE_LEFT_ARM and
		/// SEIZURE_RIGHT_ARM are three separate texts and not one value with a suffix.
		/// </summary>
		public static string MuscleToneTypeEnumToString(MuscleToneTypeEnum enumValue)
		{
			switch (enumValue)
			{
			case MuscleToneTypeEnum.LIMP:
				return "LIMP";
			case MuscleToneTypeEnum.TONE:
				return "TONE";
			case MuscleToneTypeEnum.MOTION:
				return "MOTION";
			case MuscleToneTypeEnum.SEIZURE:
				return "SEIZURE";
			case MuscleToneTypeEnum.SEIZURE_LEFT_ARM:
				return "SEIZURE_LEFT_ARM";
			case MuscleToneTypeEnum.SEIZURE_RIGHT_ARM:
				return "SEIZURE_RIGHT_ARM";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MuscleToneTypeEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Matching is on the whole collapsed label, so "SEIZURE_LEFT_ARM" gives
		/// MuscleToneTypeEnum.SEIZURE_LEFT_ARM. "SEIZURE_LEFT" matches no label and throws rather
		/// than being read as SEIZURE.
		/// </summary>
		public static MuscleToneTypeEnum MuscleToneTypeEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "LIMP":
				return MuscleToneTypeEnum.LIMP;
			case "TONE":
				return MuscleToneTypeEnum.TONE;
			case "MOTION":
				return MuscleToneTypeEnum.MOTION;
			case "SEIZURE":
				return MuscleToneTypeEnum.SEIZURE;
			case "SEIZURE_LEFT_ARM":
				return MuscleToneTypeEnum.SEIZURE_LEFT_ARM;
			case "SEIZURE_RIGHT_ARM":
				return MuscleToneTypeEnum.SEIZURE_RIGHT_ARM;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MuscleToneTypeEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Collects the muscle-tone texts through MuscleToneTypeEnumToString, in a new list on each
		/// call.
		/// </summary>
		public static List<string> MuscleToneTypeEnumNames()
		{
			List<string> names = new List<string>();
			foreach (MuscleToneTypeEnum value in EnumHelper.GetValues(typeof(MuscleToneTypeEnum)))
			{
				names.Add(MuscleToneTypeEnumToString(value));
			}
			return names;
		}
		/// <summary>
		/// Converts only the operator's name to text. Nothing here evaluates a comparison, so
		/// ConditionOperatorEnum.LESS_EQUAL simply becomes "LESS_EQUAL".
		/// </summary>
		public static string ConditionOperatorEnumToString(ConditionOperatorEnum enumValue)
		{
			switch (enumValue)
			{
			case ConditionOperatorEnum.EQUAL:
				return "EQUAL";
			case ConditionOperatorEnum.NOT_EQUAL:
				return "NOT_EQUAL";
			case ConditionOperatorEnum.LESS:
				return "LESS";
			case ConditionOperatorEnum.LESS_EQUAL:
				return "LESS_EQUAL";
			case ConditionOperatorEnum.GREATER:
				return "GREATER";
			case ConditionOperatorEnum.GREATER_EQUAL:
				return "GREATER_EQUAL";
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ConditionOperatorEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Only the word labels are accepted after collapsing, so "GREATER_EQUAL" gives
		/// ConditionOperatorEnum.GREATER_EQUAL, while a symbol such as "&gt;=" reaches the default
		/// branch and throws.
		/// </summary>
		public static ConditionOperatorEnum ConditionOperatorEnumFromString(string enumValue)
		{
			switch (WhitespaceUtils.Collapse(enumValue))
			{
			case "EQUAL":
				return ConditionOperatorEnum.EQUAL;
			case "NOT_EQUAL":
				return ConditionOperatorEnum.NOT_EQUAL;
			case "LESS":
				return ConditionOperatorEnum.LESS;
			case "LESS_EQUAL":
				return ConditionOperatorEnum.LESS_EQUAL;
			case "GREATER":
				return ConditionOperatorEnum.GREATER;
			case "GREATER_EQUAL":
				return ConditionOperatorEnum.GREATER_EQUAL;
			default:
				throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ConditionOperatorEnum [" + enumValue + "]");
			}
		}
		/// <summary>
		/// Builds the operator name list by passing each value from EnumHelper.GetValues through
		/// ConditionOperatorEnumToString. Each entry is text that ConditionOperatorEnumFromString
		/// reads back to the same member.
		/// </summary>
		public static List<string> ConditionOperatorEnumNames()
		{
			List<string> names = new List<string>();
			foreach (ConditionOperatorEnum value in EnumHelper.GetValues(typeof(ConditionOperatorEnum)))
			{
				names.Add(ConditionOperatorEnumToString(value));
			}
			return names;
		}
	}
}
