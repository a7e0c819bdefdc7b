/*
 * Converts eight enumerations to and from the exact strings used for them in text form, and lists
 * every string form of each. Each enumeration has three static methods. A ToString method switches
 * on the value. A FromString method passes its input through WhitespaceUtils.Collapse and then
 * switches on the result with exact, case-sensitive matching. A Names method walks the members
 * found by EnumHelper.GetValues and feeds each one to the ToString method. The ToString and
 * FromString switches of each enumeration mirror one another, so a defined value survives a round
 * trip unchanged. Any value or string outside a table raises LtInvalidValueException, naming the
 * enumeration and the offending input.
 */
namespace Zalrevel.UnifiedLogLib
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using LiquidTechnologies.Runtime.Net40;
	/// <summary>
	/// Holds only static methods and nested types and keeps no state of its own, so calls can come
	/// in any order without setup. Outside code refers to the nested enums as
	/// Enumerations.EditStatusEnum, Enumerations.TYPEUnit and so on, and every exception message
	/// quotes that full name.
	/// </summary>
	public class Enumerations
	{
		/// <summary>
		/// Maps each EditStatusEnum member to its text form with a switch. Each text form equals
		/// the member name, except new_, which becomes NEW. A value outside the four members, such
		/// as (EditStatusEnum)7 made by a cast, falls to default and throws. Since Enum.ToString
		/// gives the bare number for an undefined value, that message ends in [7].
		/// </summary>
		public static string EditStatusEnumToString(EditStatusEnum enumValue)
		{
			switch(enumValue)
			{
				case EditStatusEnum.ORIGINAL:
					return "ORIGINAL";
				case EditStatusEnum.ORIGINAL_HIDDEN:
					return "ORIGINAL_HIDDEN";
				case EditStatusEnum.EDITED:
					return "EDITED";
				// The member is spelled new_ because new is a C# keyword. The text form drops the
				// underscore and is upper case like its siblings, so this is the one pair in the
				// group where name and string differ.
				case EditStatusEnum.new_:
					return "NEW";
				default:
					// Only values outside the four members reach this branch, because every
					// defined member has its own case. For example, (EditStatusEnum)(-1) reports
					// [-1].
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Turns a string back into an EditStatusEnum, mirroring EditStatusEnumToString. Only the
		/// string returned by WhitespaceUtils.Collapse is compared, never the raw argument. A C#
		/// string switch matches exactly and is case-sensitive, so "EDITED" gives EDITED (2), but
		/// "edited" and "New" fall to default and throw.
		/// </summary>
		public static EditStatusEnum EditStatusEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "ORIGINAL":
					return EditStatusEnum.ORIGINAL;
				case "ORIGINAL_HIDDEN":
					return EditStatusEnum.ORIGINAL_HIDDEN;
				case "EDITED":
					return EditStatusEnum.EDITED;
				case "NEW":
					// The text form NEW maps to new_. ToString maps it back to NEW, so the round
					// trip is exact even though the member and string are spelled differently.
					return EditStatusEnum.new_;
				default:
					// The message concatenates the caller's original argument, not the collapsed
					// string that was compared. It therefore shows exactly what was passed in.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Each value is set explicitly, from 0 to 3, so the numbers stay fixed if lines are
		/// reordered. Because ORIGINAL is 0, default(EditStatusEnum), such as an unassigned field,
		/// is ORIGINAL. A new member given a number already in use would alias an existing one, and
		/// its case in EditStatusEnumToString would then repeat a case label, which does not
		/// compile.
		/// </summary>
		public enum EditStatusEnum
		{
			ORIGINAL = 0,
			ORIGINAL_HIDDEN = 1,
			EDITED = 2,
			new_ = 3,
		}
		/// <summary>
		/// Builds the text forms of all EditStatusEnum members from reflection rather than a fixed
		/// list, so a new member shows up here on its own. That works only once
		/// EditStatusEnumToString has a case for it; otherwise this method throws when it reaches
		/// that member. Today the list holds ORIGINAL, ORIGINAL_HIDDEN, EDITED and NEW, in the
		/// order EnumHelper.GetValues yields them.
		/// </summary>
		public static List<string> EditStatusEnumNames()
		{
			List<string> temp = new List<string>();
			// EnumHelper.GetValues returns boxed objects, and the typed foreach variable unboxes
			// each one back to EditStatusEnum.
			foreach(EditStatusEnum e in EnumHelper.GetValues(typeof(EditStatusEnum)))
			{
				// The string comes from EditStatusEnumToString, not Enum.ToString, so new_ is
				// listed as NEW, the same text EditStatusEnumFromString accepts.
				temp.Add(EditStatusEnumToString(e));
			}
			// Each call builds a fresh list, so a caller may change the returned list without
			// affecting later calls.
			return temp;
		}

		/// <summary>
		/// Most TYPEUnit text forms are the member name in lower case, but some keep inner
		/// capitals. MilliG gives milliG and MicroG gives microG, while G gives g and J stays
		/// upper-case J. Sec (5) and S (6) are separate members with the separate strings sec and
		/// s, so neither string stands in for the other.
		/// </summary>
		public static string TYPEUnitToString(TYPEUnit enumValue)
		{
			switch(enumValue)
			{
				case TYPEUnit.None:
					return "none";
				case TYPEUnit.Bpm:
					return "bpm";
				case TYPEUnit.Rpm:
					return "rpm";
				case TYPEUnit.Lpm:
					return "lpm";
				case TYPEUnit.Percent:
					return "percent";
				case TYPEUnit.Sec:
					return "sec";
				case TYPEUnit.S:
					return "s";
				case TYPEUnit.Years:
					return "years";
				case TYPEUnit.Months:
					return "months";
				case TYPEUnit.Mins:
					return "mins";
				case TYPEUnit.Mm:
					return "mm";
				// Hmm and Mm are separate members, 11 and 10, with the text forms hmm and mm. One
				// extra leading letter is the only difference.
				case TYPEUnit.Hmm:
					return "hmm";
				case TYPEUnit.Cm:
					return "cm";
				case TYPEUnit.Vpm:
					return "vpm";
				case TYPEUnit.Cpm:
					return "cpm";
				case TYPEUnit.MilliG:
					return "milliG";
				case TYPEUnit.MicroG:
					return "microG";
				case TYPEUnit.G:
					return "g";
				case TYPEUnit.Ms:
					return "ms";
				case TYPEUnit.Us:
					return "us";
				case TYPEUnit.Ml:
					return "ml";
				// J is the only TYPEUnit text form written as a single upper-case letter. G, the
				// other one-letter member, is written as lower-case g.
				case TYPEUnit.J:
					return "J";
				default:
					// TYPEUnit has no member above 21, so an integer cast such as (TYPEUnit)22
					// ends here with [22] in the message.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// The reverse lookup is case-sensitive letter by letter. "g" gives G (17) but "G" throws;
		/// "J" gives J (21) but "j" throws. As a trace, "ms" gives Ms (18) and "us" gives Us (19).
		/// Strings from other enumerations, such as "ISO" or "CELSIUS" from UnitEnum, have no case
		/// here and throw.
		/// </summary>
		public static TYPEUnit TYPEUnitFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "none":
					return TYPEUnit.None;
				case "bpm":
					return TYPEUnit.Bpm;
				case "rpm":
					return TYPEUnit.Rpm;
				case "lpm":
					return TYPEUnit.Lpm;
				case "percent":
					return TYPEUnit.Percent;
				case "sec":
					return TYPEUnit.Sec;
				case "s":
					return TYPEUnit.S;
				case "years":
					return TYPEUnit.Years;
				case "months":
					return TYPEUnit.Months;
				case "mins":
					return TYPEUnit.Mins;
				case "mm":
					return TYPEUnit.Mm;
				case "hmm":
					return TYPEUnit.Hmm;
				case "cm":
					return TYPEUnit.Cm;
				case "vpm":
					return TYPEUnit.Vpm;
				case "cpm":
					return TYPEUnit.Cpm;
				case "milliG":
					return TYPEUnit.MilliG;
				case "microG":
					return TYPEUnit.MicroG;
				case "g":
					return TYPEUnit.G;
				case "ms":
					return TYPEUnit.Ms;
				case "us":
					return TYPEUnit.Us;
				case "ml":
					return TYPEUnit.Ml;
				case "J":
					return TYPEUnit.J;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Has 22 members, numbered 0 to 21 without gaps. None is 0 and therefore the default, so
		/// an unset TYPEUnit converts to none without error. Some names also exist in
		/// TYPEScaleUnits under different numbers: MilliG is 15 here but 1 there, and Ml is 20 here
		/// but 4 there. A cast such as (TYPEScaleUnits)TYPEUnit.Ml yields 20, which TYPEScaleUnits
		/// does not define, so TYPEScaleUnitsToString would throw on it.
		/// </summary>
		public enum TYPEUnit
		{
			None = 0,
			Bpm = 1,
			Rpm = 2,
			Lpm = 3,
			Percent = 4,
			Sec = 5,
			S = 6,
			Years = 7,
			Months = 8,
			Mins = 9,
			Mm = 10,
			Hmm = 11,
			Cm = 12,
			Vpm = 13,
			Cpm = 14,
			MilliG = 15,
			MicroG = 16,
			G = 17,
			Ms = 18,
			Us = 19,
			Ml = 20,
			J = 21,
		}
		/// <summary>
		/// Returns 22 strings, one for each member, including both sec and s. Each one comes from
		/// the same table that TYPEUnitFromString mirrors, so each string in the list parses back
		/// to its member.
		/// </summary>
		public static List<string> TYPEUnitNames()
		{
			List<string> temp = new List<string>();
			// One entry is added for each literal field of TYPEUnit, so the list length equals the
			// member count.
			foreach(TYPEUnit e in EnumHelper.GetValues(typeof(TYPEUnit)))
			{
				temp.Add(TYPEUnitToString(e));
			}
			return temp;
		}

		/// <summary>
		/// Each UnitEnum text form is the member name exactly, in upper case, including the digit
		/// in CMH2O. PERCENT differs from TYPEUnit.Percent in both case (PERCENT against percent)
		/// and number (5 against 4). The two enumerations do not share strings.
		/// </summary>
		public static string UnitEnumToString(UnitEnum enumValue)
		{
			switch(enumValue)
			{
				case UnitEnum.ISO:
					return "ISO";
				case UnitEnum.CELSIUS:
					return "CELSIUS";
				case UnitEnum.FAHRENHEIT:
					return "FAHRENHEIT";
				case UnitEnum.MMHG:
					return "MMHG";
				case UnitEnum.CMH2O:
					return "CMH2O";
				case UnitEnum.PERCENT:
					return "PERCENT";
				case UnitEnum.KPASCAL:
					return "KPASCAL";
				default:
					// Reached for any integer outside 0 to 6 cast to UnitEnum.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.UnitEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Only the seven upper-case forms match. "Celsius" and "celsius" both throw, while
		/// "KPASCAL" gives KPASCAL (6) and "MMHG" gives MMHG (3).
		/// </summary>
		public static UnitEnum UnitEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "ISO":
					return UnitEnum.ISO;
				case "CELSIUS":
					return UnitEnum.CELSIUS;
				case "FAHRENHEIT":
					return UnitEnum.FAHRENHEIT;
				case "MMHG":
					return UnitEnum.MMHG;
				case "CMH2O":
					return UnitEnum.CMH2O;
				case "PERCENT":
					return UnitEnum.PERCENT;
				case "KPASCAL":
					return UnitEnum.KPASCAL;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.UnitEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Has seven members, numbered 0 to 6. ISO is 0, so an unassigned UnitEnum holds ISO and
		/// converts to "ISO".
		/// </summary>
		public enum UnitEnum
		{
			ISO = 0,
			CELSIUS = 1,
			FAHRENHEIT = 2,
			MMHG = 3,
			CMH2O = 4,
			PERCENT = 5,
			KPASCAL = 6,
		}
		/// <summary>
		/// Yields the seven upper-case strings. Like each Names method in this class, it throws if
		/// reflection finds a member that UnitEnumToString has no case for.
		/// </summary>
		public static List<string> UnitEnumNames()
		{
			List<string> temp = new List<string>();
			foreach(UnitEnum e in EnumHelper.GetValues(typeof(UnitEnum)))
			{
				temp.Add(UnitEnumToString(e));
			}
			return temp;
		}

		/// <summary>
		/// TYPEWaveform text forms are camel case with a lower-case first letter: ChestForce gives
		/// chestForce and RefAccel gives refAccel. Other is 0, so a waveform type left at its
		/// default converts to other instead of throwing.
		/// </summary>
		public static string TYPEWaveformToString(TYPEWaveform enumValue)
		{
			switch(enumValue)
			{
				case TYPEWaveform.Other:
					return "other";
				case TYPEWaveform.ChestForce:
					return "chestForce";
				case TYPEWaveform.ChestAccel:
					return "chestAccel";
				case TYPEWaveform.RefAccel:
					return "refAccel";
				case TYPEWaveform.Comp:
					return "comp";
				case TYPEWaveform.Vent:
					return "vent";
				default:
					// Values of 6 and above, and negative values, throw here. Zero is Other and
					// never reaches this branch.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Only the camel-case spelling matches. "chestForce" gives ChestForce (1), but
		/// "ChestForce" with a capital C throws, as does "Vent" in place of "vent".
		/// </summary>
		public static TYPEWaveform TYPEWaveformFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "other":
					return TYPEWaveform.Other;
				case "chestForce":
					return TYPEWaveform.ChestForce;
				case "chestAccel":
					return TYPEWaveform.ChestAccel;
				case "refAccel":
					return TYPEWaveform.RefAccel;
				case "comp":
					return TYPEWaveform.Comp;
				case "vent":
					return TYPEWaveform.Vent;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Has six members, numbered 0 to 5, with Other as the zero default.
		/// </summary>
		public enum TYPEWaveform
		{
			Other = 0,
			ChestForce = 1,
			ChestAccel = 2,
			RefAccel = 3,
			Comp = 4,
			Vent = 5,
		}
		/// <summary>
		/// Returns the six camel-case strings other, chestForce, chestAccel, refAccel, comp and
		/// vent, in the order reflection yields the members.
		/// </summary>
		public static List<string> TYPEWaveformNames()
		{
			List<string> temp = new List<string>();
			foreach(TYPEWaveform e in EnumHelper.GetValues(typeof(TYPEWaveform)))
			{
				temp.Add(TYPEWaveformToString(e));
			}
			return temp;
		}

		/// <summary>
		/// Gram gives gram and L gives lower-case l. The other three text forms, milliG, mm and ml,
		/// are the same strings TYPEUnit uses, even though the enum numbers differ.
		/// </summary>
		public static string TYPEScaleUnitsToString(TYPEScaleUnits enumValue)
		{
			switch(enumValue)
			{
				case TYPEScaleUnits.Gram:
					return "gram";
				case TYPEScaleUnits.MilliG:
					return "milliG";
				case TYPEScaleUnits.Mm:
					return "mm";
				case TYPEScaleUnits.L:
					return "l";
				case TYPEScaleUnits.Ml:
					return "ml";
				default:
					// Any integer from 5 upward, or below 0, cast to TYPEScaleUnits ends here.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Upper-case "L" has no case; only "l" maps to L (3). Because "milliG", "mm" and "ml" also
		/// parse under TYPEUnitFromString, the same text is valid in both enumerations, and the
		/// caller's choice of method alone decides which member results.
		/// </summary>
		public static TYPEScaleUnits TYPEScaleUnitsFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "gram":
					return TYPEScaleUnits.Gram;
				case "milliG":
					return TYPEScaleUnits.MilliG;
				case "mm":
					return TYPEScaleUnits.Mm;
				case "l":
					return TYPEScaleUnits.L;
				case "ml":
					return TYPEScaleUnits.Ml;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Has five members, numbered 0 to 4. Gram is 0 and so is the default of an unassigned
		/// TYPEScaleUnits.
		/// </summary>
		public enum TYPEScaleUnits
		{
			Gram = 0,
			MilliG = 1,
			Mm = 2,
			L = 3,
			Ml = 4,
		}
		/// <summary>
		/// Returns five strings: gram, milliG, mm, l and ml.
		/// </summary>
		public static List<string> TYPEScaleUnitsNames()
		{
			List<string> temp = new List<string>();
			foreach(TYPEScaleUnits e in EnumHelper.GetValues(typeof(TYPEScaleUnits)))
			{
				temp.Add(TYPEScaleUnitsToString(e));
			}
			return temp;
		}

		/// <summary>
		/// The largest table: 235 members, each mapped to its name with the first letter in lower
		/// case. CompRate gives compRate and IsScoringModeAED gives isScoringModeAED. Inner
		/// capitals are kept as written, so CompHandposXiphoid gives compHandposXiphoid while
		/// CompHandPosCorrectPercentage gives compHandPosCorrectPercentage. The two spellings of
		/// handpos are different strings and must be matched exactly.
		/// </summary>
		public static string TYPEEventParamToString(TYPEEventParam enumValue)
		{
			switch(enumValue)
			{
				case TYPEEventParam.CompRate:
					return "compRate";
				case TYPEEventParam.CompDepth:
					return "compDepth";
				case TYPEEventParam.CompUndershootDepth:
					return "compUndershootDepth";
				case TYPEEventParam.CompPeakForce:
					return "compPeakForce";
				case TYPEEventParam.CompReleaseForce:
					return "compReleaseForce";
				case TYPEEventParam.CompDutyCycle:
					return "compDutyCycle";
				case TYPEEventParam.CompDutyCycleValid:
					return "compDutyCycleValid";
				case TYPEEventParam.CompLeaning:
					return "compLeaning";
				case TYPEEventParam.CompLeadingSlopeTime:
					return "compLeadingSlopeTime";
				case TYPEEventParam.CompTrailingSlopeTime:
					return "compTrailingSlopeTime";
				case TYPEEventParam.CompTime:
					return "compTime";
				case TYPEEventParam.CompForceUnits:
					return "compForceUnits";
				case TYPEEventParam.CompDepthUnits:
					return "compDepthUnits";
				case TYPEEventParam.CompIncompleteRelease:
					return "compIncompleteRelease";
				case TYPEEventParam.CompPeakTime:
					return "compPeakTime";
				case TYPEEventParam.CompEndTime:
					return "compEndTime";
				case TYPEEventParam.CompInstantaneousPeriod:
					return "compInstantaneousPeriod";
				case TYPEEventParam.CompHandposXiphoid:
					return "compHandposXiphoid";
				case TYPEEventParam.CompReleaseDepth:
					return "compReleaseDepth";
				case TYPEEventParam.CompAbsolutePeakDepth:
					return "compAbsolutePeakDepth";
				case TYPEEventParam.CompLeaningDepth:
					return "compLeaningDepth";
				case TYPEEventParam.CompLeaningForce:
					return "compLeaningForce";
				case TYPEEventParam.CompHandposError:
					return "compHandposError";
				case TYPEEventParam.CompInactivity:
					return "compInactivity";
				case TYPEEventParam.CompCount:
					return "compCount";
				case TYPEEventParam.CompCyclesCount:
					return "compCyclesCount";
				case TYPEEventParam.CompWithRateInfo:
					return "compWithRateInfo";
				case TYPEEventParam.CompCorrectReleasePercentage:
					return "compCorrectReleasePercentage";
				case TYPEEventParam.CompCorrectRatePercentage:
					return "compCorrectRatePercentage";
				case TYPEEventParam.CompTooLowRatePercentage:
					return "compTooLowRatePercentage";
				case TYPEEventParam.CompCorrectDepthPercentage:
					return "compCorrectDepthPercentage";
				case TYPEEventParam.CompCorrectStrokeLengthPercentage:
					return "compCorrectStrokeLengthPercentage";
				case TYPEEventParam.CompAdequateDepthPercentage:
					return "compAdequateDepthPercentage";
				case TYPEEventParam.CompMeanDepth:
					return "compMeanDepth";
				case TYPEEventParam.CompMeanRate:
					return "compMeanRate";
				case TYPEEventParam.CompMeanStrokeLength:
					return "compMeanStrokeLength";
				case TYPEEventParam.CompScore:
					return "compScore";
				case TYPEEventParam.CompInactivityPeriodCount:
					return "compInactivityPeriodCount";
				case TYPEEventParam.CompStdDeviationDepth:
					return "compStdDeviationDepth";
				case TYPEEventParam.CompMeanReleaseDepth:
					return "compMeanReleaseDepth";
				case TYPEEventParam.CompStdDeviationReleaseDepth:
					return "compStdDeviationReleaseDepth";
				case TYPEEventParam.CompStdDeviationRate:
					return "compStdDeviationRate";
				case TYPEEventParam.CompHandPosCorrectPercentage:
					return "compHandPosCorrectPercentage";
				case TYPEEventParam.CompHandPosXiphoidErrorPercentage:
					return "compHandPosXiphoidErrorPercentage";
				case TYPEEventParam.CompStdDeviationStrokeLength:
					return "compStdDeviationStrokeLength";
				case TYPEEventParam.CompReleaseScoreReduction:
					return "compReleaseScoreReduction";
				case TYPEEventParam.CompDepthScoreReduction:
					return "compDepthScoreReduction";
				// CompDeepDepthScoreReduction (47) and the later CompDepthDeepScoreReduction (212)
				// are separate members with separate strings. They differ only in word order, and
				// neither converts to the other.
				case TYPEEventParam.CompDeepDepthScoreReduction:
					return "compDeepDepthScoreReduction";
				case TYPEEventParam.CompRateLowScoreReduction:
					return "compRateLowScoreReduction";
				case TYPEEventParam.CompRateHighScoreReduction:
					return "compRateHighScoreReduction";
				case TYPEEventParam.CompHandposScoreReduction:
					return "compHandposScoreReduction";
				case TYPEEventParam.CompCyclesScoreReduction:
					return "compCyclesScoreReduction";
				case TYPEEventParam.CompFlowtimeScoreReduction:
					return "compFlowtimeScoreReduction";
				case TYPEEventParam.CompOverallScore:
					return "compOverallScore";
				case TYPEEventParam.CompDepthStrokeLengthScoreReduction:
					return "compDepthStrokeLengthScoreReduction";
				case TYPEEventParam.VentRate:
					return "ventRate";
				case TYPEEventParam.VentInflationTime:
					return "ventInflationTime";
				case TYPEEventParam.VentNoFlowTime:
					return "ventNoFlowTime";
				case TYPEEventParam.VentRawVolumeZ:
					return "ventRawVolumeZ";
				case TYPEEventParam.VentVolumeZ:
					return "ventVolumeZ";
				case TYPEEventParam.VentVolume:
					return "ventVolume";
				case TYPEEventParam.VentVolumeUnits:
					return "ventVolumeUnits";
				case TYPEEventParam.VentPeakTime:
					return "ventPeakTime";
				case TYPEEventParam.VentDuringCompression:
					return "ventDuringCompression";
				case TYPEEventParam.VentInstantaneousPeriod:
					return "ventInstantaneousPeriod";
				case TYPEEventParam.VentCount:
					return "ventCount";
				case TYPEEventParam.VentEndTime:
					return "ventEndTime";
				case TYPEEventParam.VentCorrectVolumePercentage:
					return "ventCorrectVolumePercentage";
				case TYPEEventParam.VentTooMuchVolumePercentage:
					return "ventTooMuchVolumePercentage";
				case TYPEEventParam.VentNotEnoughVolumePercentage:
					return "ventNotEnoughVolumePercentage";
				case TYPEEventParam.VentMeanRate:
					return "ventMeanRate";
				case TYPEEventParam.VentMeanVolume:
					return "ventMeanVolume";
				case TYPEEventParam.VentScore:
					return "ventScore";
				case TYPEEventParam.VentCyclesCount:
					return "ventCyclesCount";
				case TYPEEventParam.VentStdDeviationVolume:
					return "ventStdDeviationVolume";
				case TYPEEventParam.VentStdDeviationRate:
					return "ventStdDeviationRate";
				case TYPEEventParam.VentCorrectRateCprPercentage:
					return "ventCorrectRateCprPercentage";
				case TYPEEventParam.VentTooHighRateCprPercentage:
					return "ventTooHighRateCprPercentage";
				case TYPEEventParam.VentCorrectRateVentOnlyPercentage:
					return "ventCorrectRateVentOnlyPercentage";
				case TYPEEventParam.VentTooHighRateVentOnlyPercentage:
					return "ventTooHighRateVentOnlyPercentage";
				case TYPEEventParam.VentCorrectInflationTimePercentage:
					return "ventCorrectInflationTimePercentage";
				case TYPEEventParam.VentTooFastInflationTimePercentage:
					return "ventTooFastInflationTimePercentage";
				case TYPEEventParam.VentShallowScoreReduction:
					return "ventShallowScoreReduction";
				case TYPEEventParam.VentExcessiveScoreReduction:
					return "ventExcessiveScoreReduction";
				case TYPEEventParam.VentRateLowScoreReduction:
					return "ventRateLowScoreReduction";
				case TYPEEventParam.VentRateHighScoreReduction:
					return "ventRateHighScoreReduction";
				case TYPEEventParam.VentPauseScoreReduction:
					return "ventPauseScoreReduction";
				case TYPEEventParam.VentCyclesScoreReduction:
					return "ventCyclesScoreReduction";
				case TYPEEventParam.VentOverallScore:
					return "ventOverallScore";
				// InactivityTime and InactivityAverageTime have no Comp or Vent prefix, so their
				// strings begin with lower-case "inactivity".
				case TYPEEventParam.InactivityTime:
					return "inactivityTime";
				case TYPEEventParam.InactivityAverageTime:
					return "inactivityAverageTime";
				case TYPEEventParam.VentMeanInflationTime:
					return "ventMeanInflationTime";
				case TYPEEventParam.VentStdDeviationInflationTime:
					return "ventStdDeviationInflationTime";
				case TYPEEventParam.ShockEnergy:
					return "shockEnergy";
				case TYPEEventParam.CprProtocol:
					return "cprProtocol";
				case TYPEEventParam.Instructor:
					return "instructor";
				case TYPEEventParam.Students:
					return "students";
				case TYPEEventParam.ManikinType:
					return "manikinType";
				case TYPEEventParam.ManikinFirmwareVersion:
					return "manikinFirmwareVersion";
				case TYPEEventParam.ManikinStiffness:
					return "manikinStiffness";
				case TYPEEventParam.ManikinName:
					return "manikinName";
				case TYPEEventParam.ManikinCompressionCount:
					return "manikinCompressionCount";
				case TYPEEventParam.ManikinRfidVersion:
					return "manikinRfidVersion";
				case TYPEEventParam.ManikinSkillGuideVersion:
					return "manikinSkillGuideVersion";
				case TYPEEventParam.RemoteControl:
					return "remoteControl";
				case TYPEEventParam.RemoteControlVersion:
					return "remoteControlVersion";
				case TYPEEventParam.StartTime:
					return "startTime";
				case TYPEEventParam.EndTime:
					return "endTime";
				case TYPEEventParam.PrimaryAdvice:
					return "primaryAdvice";
				case TYPEEventParam.SecondaryAdvice:
					return "secondaryAdvice";
				case TYPEEventParam.OverallScore:
					return "overallScore";
				case TYPEEventParam.FlowTimeScore:
					return "flowTimeScore";
				case TYPEEventParam.FlowFractionScoreReduction:
					return "flowFractionScoreReduction";
				case TYPEEventParam.CategoryThresholdBasic:
					return "categoryThresholdBasic";
				case TYPEEventParam.CategoryThresholdAdvanced:
					return "categoryThresholdAdvanced";
				case TYPEEventParam.WaveDelay:
					return "waveDelay";
				case TYPEEventParam.SoftSurface:
					return "softSurface";
				case TYPEEventParam.TotalTime:
					return "totalTime";
				case TYPEEventParam.CprCardId:
					return "cprCardId";
				case TYPEEventParam.CprCardTimestamp:
					return "cprCardTimestamp";
				case TYPEEventParam.SessionDuration:
					return "sessionDuration";
				case TYPEEventParam.TimeFirstShock:
					return "timeFirstShock";
				case TYPEEventParam.TimeFirstComp:
					return "timeFirstComp";
				case TYPEEventParam.TimeFirstVent:
					return "timeFirstVent";
				case TYPEEventParam.FlowTimePercentage:
					return "flowTimePercentage";
				case TYPEEventParam.NoFlowTime:
					return "noFlowTime";
				// Histogram parameters come in groups of six bins, numbered _0 to _5. The
				// underscore and digit stay in the text form, so compHistogramDepthBin_0 is the
				// exact string.
				case TYPEEventParam.CompHistogramDepthBin_0:
					return "compHistogramDepthBin_0";
				case TYPEEventParam.CompHistogramDepthBin_1:
					return "compHistogramDepthBin_1";
				case TYPEEventParam.CompHistogramDepthBin_2:
					return "compHistogramDepthBin_2";
				case TYPEEventParam.CompHistogramDepthBin_3:
					return "compHistogramDepthBin_3";
				case TYPEEventParam.CompHistogramDepthBin_4:
					return "compHistogramDepthBin_4";
				case TYPEEventParam.CompHistogramDepthBin_5:
					return "compHistogramDepthBin_5";
				case TYPEEventParam.CompHistogramReleaseBin_0:
					return "compHistogramReleaseBin_0";
				case TYPEEventParam.CompHistogramReleaseBin_1:
					return "compHistogramReleaseBin_1";
				case TYPEEventParam.CompHistogramReleaseBin_2:
					return "compHistogramReleaseBin_2";
				case TYPEEventParam.CompHistogramReleaseBin_3:
					return "compHistogramReleaseBin_3";
				case TYPEEventParam.CompHistogramReleaseBin_4:
					return "compHistogramReleaseBin_4";
				case TYPEEventParam.CompHistogramReleaseBin_5:
					return "compHistogramReleaseBin_5";
				case TYPEEventParam.CompHistogramRateBin_0:
					return "compHistogramRateBin_0";
				case TYPEEventParam.CompHistogramRateBin_1:
					return "compHistogramRateBin_1";
				case TYPEEventParam.CompHistogramRateBin_2:
					return "compHistogramRateBin_2";
				case TYPEEventParam.CompHistogramRateBin_3:
					return "compHistogramRateBin_3";
				case TYPEEventParam.CompHistogramRateBin_4:
					return "compHistogramRateBin_4";
				case TYPEEventParam.CompHistogramRateBin_5:
					return "compHistogramRateBin_5";
				case TYPEEventParam.CompHistogramInactivityBin_0:
					return "compHistogramInactivityBin_0";
				case TYPEEventParam.CompHistogramInactivityBin_1:
					return "compHistogramInactivityBin_1";
				case TYPEEventParam.CompHistogramInactivityBin_2:
					return "compHistogramInactivityBin_2";
				case TYPEEventParam.CompHistogramInactivityBin_3:
					return "compHistogramInactivityBin_3";
				case TYPEEventParam.CompHistogramInactivityBin_4:
					return "compHistogramInactivityBin_4";
				case TYPEEventParam.CompHistogramInactivityBin_5:
					return "compHistogramInactivityBin_5";
				case TYPEEventParam.VentHistogramVolumeBin_0:
					return "ventHistogramVolumeBin_0";
				case TYPEEventParam.VentHistogramVolumeBin_1:
					return "ventHistogramVolumeBin_1";
				case TYPEEventParam.VentHistogramVolumeBin_2:
					return "ventHistogramVolumeBin_2";
				case TYPEEventParam.VentHistogramVolumeBin_3:
					return "ventHistogramVolumeBin_3";
				case TYPEEventParam.VentHistogramVolumeBin_4:
					return "ventHistogramVolumeBin_4";
				case TYPEEventParam.VentHistogramVolumeBin_5:
					return "ventHistogramVolumeBin_5";
				case TYPEEventParam.VentHistogramRateBin_0:
					return "ventHistogramRateBin_0";
				case TYPEEventParam.VentHistogramRateBin_1:
					return "ventHistogramRateBin_1";
				case TYPEEventParam.VentHistogramRateBin_2:
					return "ventHistogramRateBin_2";
				case TYPEEventParam.VentHistogramRateBin_3:
					return "ventHistogramRateBin_3";
				case TYPEEventParam.VentHistogramRateBin_4:
					return "ventHistogramRateBin_4";
				case TYPEEventParam.VentHistogramRateBin_5:
					return "ventHistogramRateBin_5";
				// AED parameters keep acronyms in capitals after the lowered first letter.
				// AedECGRhythm gives aedECGRhythm, and AedType gives aedType.
				case TYPEEventParam.AedEventType:
					return "aedEventType";
				case TYPEEventParam.AedDelayedOnTime:
					return "aedDelayedOnTime";
				case TYPEEventParam.AedScenarioNumber:
					return "aedScenarioNumber";
				case TYPEEventParam.AedScenarioFrameNumber:
					return "aedScenarioFrameNumber";
				case TYPEEventParam.AedRemoteScenarioNumber:
					return "aedRemoteScenarioNumber";
				case TYPEEventParam.AedRemoteOtherButtonId:
					return "aedRemoteOtherButtonId";
				case TYPEEventParam.AedRemoteApplyToAll:
					return "aedRemoteApplyToAll";
				case TYPEEventParam.AedECGRhythm:
					return "aedECGRhythm";
				case TYPEEventParam.AedECGPulseStatus:
					return "aedECGPulseStatus";
				case TYPEEventParam.AedECGShockableStatus:
					return "aedECGShockableStatus";
				case TYPEEventParam.AedType:
					return "aedType";
				case TYPEEventParam.EventId:
					return "eventId";
				case TYPEEventParam.UserEventType:
					return "userEventType";
				case TYPEEventParam.SimulationType:
					return "simulationType";
				case TYPEEventParam.IsScoringModeAED:
					return "isScoringModeAED";
				case TYPEEventParam.MsgType:
					return "msgType";
				case TYPEEventParam.MsgValue:
					return "msgValue";
				case TYPEEventParam.Watch:
					return "watch";
				case TYPEEventParam.VirtualRescuer:
					return "virtualRescuer";
				case TYPEEventParam.Interrupted:
					return "interrupted";
				case TYPEEventParam.ManikinVersion:
					return "manikinVersion";
				case TYPEEventParam.FirstCompletion:
					return "firstCompletion";
				case TYPEEventParam.AedCprStartTime:
					return "aedCprStartTime";
				case TYPEEventParam.AedAppliedPadsTime:
					return "aedAppliedPadsTime";
				case TYPEEventParam.AedShockDeliveredTime:
					return "aedShockDeliveredTime";
				case TYPEEventParam.CprScore:
					return "cprScore";
				case TYPEEventParam.AedScore:
					return "aedScore";
				case TYPEEventParam.AedAppliedPadsScore:
					return "aedAppliedPadsScore";
				case TYPEEventParam.AedShockDeliveredScore:
					return "aedShockDeliveredScore";
				case TYPEEventParam.AedCprStartedScore:
					return "aedCprStartedScore";
				// CompShallowDepthScoreReduction (192) and CompDepthShallowScoreReduction (213)
				// are distinct members. Each has its own string, and swapping the words selects
				// the other member.
				case TYPEEventParam.CompShallowDepthScoreReduction:
					return "compShallowDepthScoreReduction";
				case TYPEEventParam.CompPerSetFewScoreReduction:
					return "compPerSetFewScoreReduction";
				case TYPEEventParam.CompPerSetManyScoreReduction:
					return "compPerSetManyScoreReduction";
				case TYPEEventParam.CompCompressionReleaseScore:
					return "compCompressionReleaseScore";
				case TYPEEventParam.CompCompressionDepthScore:
					return "compCompressionDepthScore";
				case TYPEEventParam.CompCompressionRateScore:
					return "compCompressionRateScore";
				case TYPEEventParam.CompHandPositionScore:
					return "compHandPositionScore";
				case TYPEEventParam.VentVentilationRateScore:
					return "ventVentilationRateScore";
				case TYPEEventParam.VentVentilationVolumeScore:
					return "ventVentilationVolumeScore";
				case TYPEEventParam.VentPerSetFewScoreReduction:
					return "ventPerSetFewScoreReduction";
				case TYPEEventParam.VentPerSetManyScoreReduction:
					return "ventPerSetManyScoreReduction";
				case TYPEEventParam.VentNumPreVentilationsScoreReduction:
					return "ventNumPreVentilationsScoreReduction";
				case TYPEEventParam.VentInflationTimeSlowScoreReduction:
					return "ventInflationTimeSlowScoreReduction";
				case TYPEEventParam.VentInflationTimeFastScoreReduction:
					return "ventInflationTimeFastScoreReduction";
				case TYPEEventParam.VirtualRescuerInterferenceScoreReduction:
					return "virtualRescuerInterferenceScoreReduction";
				case TYPEEventParam.AedInterferenceScoreReduction:
					return "aedInterferenceScoreReduction";
				case TYPEEventParam.Index:
					return "index";
				case TYPEEventParam.Duration:
					return "duration";
				case TYPEEventParam.SpeakEvent:
					return "speakEvent";
				case TYPEEventParam.CycleDuration:
					return "cycleDuration";
				case TYPEEventParam.CompDepthDeepScoreReduction:
					return "compDepthDeepScoreReduction";
				case TYPEEventParam.CompDepthShallowScoreReduction:
					return "compDepthShallowScoreReduction";
				case TYPEEventParam.CprCyclesAccepted:
					return "cprCyclesAccepted";
				case TYPEEventParam.CompletedScenario:
					return "completedScenario";
				// TimeStamp gives timeStamp with a capital S, while CprCardTimestamp gives
				// cprCardTimestamp with a lower-case s. Each spelling belongs to one member only.
				case TYPEEventParam.TimeStamp:
					return "timeStamp";
				case TYPEEventParam.Value:
					return "value";
				case TYPEEventParam.PreVentsTooFewScoreReduction:
					return "preVentsTooFewScoreReduction";
				case TYPEEventParam.PreVentsTooManyScoreReduction:
					return "preVentsTooManyScoreReduction";
				case TYPEEventParam.NumberOfPreVents:
					return "numberOfPreVents";
				case TYPEEventParam.ManikinVentilationCount:
					return "manikinVentilationCount";
				case TYPEEventParam.MinNumberOfCompressionsPerCycle:
					return "minNumberOfCompressionsPerCycle";
				case TYPEEventParam.MaxNumberOfCompressionsPerCycle:
					return "maxNumberOfCompressionsPerCycle";
				case TYPEEventParam.AverageNumberOfCompressionsPerCycle:
					return "averageNumberOfCompressionsPerCycle";
				case TYPEEventParam.CompCountNoErrors:
					return "compCountNoErrors";
				case TYPEEventParam.MinNumberOfVentilationsPerCycle:
					return "minNumberOfVentilationsPerCycle";
				case TYPEEventParam.MaxNumberOfVentilationsPerCycle:
					return "maxNumberOfVentilationsPerCycle";
				case TYPEEventParam.AverageNumberOfVentilationsPerCycle:
					return "averageNumberOfVentilationsPerCycle";
				case TYPEEventParam.AverageInflationTime:
					return "averageInflationTime";
				case TYPEEventParam.PrimaryScoreContributor:
					return "primaryScoreContributor";
				case TYPEEventParam.SecondaryScoreContributor:
					return "secondaryScoreContributor";
				case TYPEEventParam.VentsPerMinute:
					return "ventsPerMinute";
				case TYPEEventParam.VentsPerMinuteLowScoreReduction:
					return "ventsPerMinuteLowScoreReduction";
				case TYPEEventParam.VentsPerMinuteHighScoreReduction:
					return "ventsPerMinuteHighScoreReduction";
				// An integer cast outside 0 to 234 lands here. For example, (TYPEEventParam)235
				// throws with [235] in the message.
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Reverses TYPEEventParamToString over all 235 strings, with the same exact,
		/// case-sensitive matching. As a trace, "ventsPerMinute" gives VentsPerMinute (232), while
		/// "VentsPerMinute" throws because the first letter must be lower case. Short generic words
		/// are members too: "value" (217), "index" (208), "duration" (209) and "watch" (179) all
		/// parse.
		/// </summary>
		public static TYPEEventParam TYPEEventParamFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "compRate":
					return TYPEEventParam.CompRate;
				case "compDepth":
					return TYPEEventParam.CompDepth;
				case "compUndershootDepth":
					return TYPEEventParam.CompUndershootDepth;
				case "compPeakForce":
					return TYPEEventParam.CompPeakForce;
				case "compReleaseForce":
					return TYPEEventParam.CompReleaseForce;
				case "compDutyCycle":
					return TYPEEventParam.CompDutyCycle;
				case "compDutyCycleValid":
					return TYPEEventParam.CompDutyCycleValid;
				case "compLeaning":
					return TYPEEventParam.CompLeaning;
				case "compLeadingSlopeTime":
					return TYPEEventParam.CompLeadingSlopeTime;
				case "compTrailingSlopeTime":
					return TYPEEventParam.CompTrailingSlopeTime;
				case "compTime":
					return TYPEEventParam.CompTime;
				case "compForceUnits":
					return TYPEEventParam.CompForceUnits;
				case "compDepthUnits":
					return TYPEEventParam.CompDepthUnits;
				case "compIncompleteRelease":
					return TYPEEventParam.CompIncompleteRelease;
				case "compPeakTime":
					return TYPEEventParam.CompPeakTime;
				case "compEndTime":
					return TYPEEventParam.CompEndTime;
				case "compInstantaneousPeriod":
					return TYPEEventParam.CompInstantaneousPeriod;
				case "compHandposXiphoid":
					return TYPEEventParam.CompHandposXiphoid;
				case "compReleaseDepth":
					return TYPEEventParam.CompReleaseDepth;
				case "compAbsolutePeakDepth":
					return TYPEEventParam.CompAbsolutePeakDepth;
				case "compLeaningDepth":
					return TYPEEventParam.CompLeaningDepth;
				case "compLeaningForce":
					return TYPEEventParam.CompLeaningForce;
				case "compHandposError":
					return TYPEEventParam.CompHandposError;
				case "compInactivity":
					return TYPEEventParam.CompInactivity;
				case "compCount":
					return TYPEEventParam.CompCount;
				case "compCyclesCount":
					return TYPEEventParam.CompCyclesCount;
				case "compWithRateInfo":
					return TYPEEventParam.CompWithRateInfo;
				case "compCorrectReleasePercentage":
					return TYPEEventParam.CompCorrectReleasePercentage;
				case "compCorrectRatePercentage":
					return TYPEEventParam.CompCorrectRatePercentage;
				case "compTooLowRatePercentage":
					return TYPEEventParam.CompTooLowRatePercentage;
				case "compCorrectDepthPercentage":
					return TYPEEventParam.CompCorrectDepthPercentage;
				case "compCorrectStrokeLengthPercentage":
					return TYPEEventParam.CompCorrectStrokeLengthPercentage;
				case "compAdequateDepthPercentage":
					return TYPEEventParam.CompAdequateDepthPercentage;
				case "compMeanDepth":
					return TYPEEventParam.CompMeanDepth;
				case "compMeanRate":
					return TYPEEventParam.CompMeanRate;
				case "compMeanStrokeLength":
					return TYPEEventParam.CompMeanStrokeLength;
				case "compScore":
					return TYPEEventParam.CompScore;
				case "compInactivityPeriodCount":
					return TYPEEventParam.CompInactivityPeriodCount;
				case "compStdDeviationDepth":
					return TYPEEventParam.CompStdDeviationDepth;
				case "compMeanReleaseDepth":
					return TYPEEventParam.CompMeanReleaseDepth;
				case "compStdDeviationReleaseDepth":
					return TYPEEventParam.CompStdDeviationReleaseDepth;
				case "compStdDeviationRate":
					return TYPEEventParam.CompStdDeviationRate;
				case "compHandPosCorrectPercentage":
					return TYPEEventParam.CompHandPosCorrectPercentage;
				case "compHandPosXiphoidErrorPercentage":
					return TYPEEventParam.CompHandPosXiphoidErrorPercentage;
				case "compStdDeviationStrokeLength":
					return TYPEEventParam.CompStdDeviationStrokeLength;
				case "compReleaseScoreReduction":
					return TYPEEventParam.CompReleaseScoreReduction;
				case "compDepthScoreReduction":
					return TYPEEventParam.CompDepthScoreReduction;
				case "compDeepDepthScoreReduction":
					return TYPEEventParam.CompDeepDepthScoreReduction;
				case "compRateLowScoreReduction":
					return TYPEEventParam.CompRateLowScoreReduction;
				case "compRateHighScoreReduction":
					return TYPEEventParam.CompRateHighScoreReduction;
				case "compHandposScoreReduction":
					return TYPEEventParam.CompHandposScoreReduction;
				case "compCyclesScoreReduction":
					return TYPEEventParam.CompCyclesScoreReduction;
				case "compFlowtimeScoreReduction":
					return TYPEEventParam.CompFlowtimeScoreReduction;
				case "compOverallScore":
					return TYPEEventParam.CompOverallScore;
				case "compDepthStrokeLengthScoreReduction":
					return TYPEEventParam.CompDepthStrokeLengthScoreReduction;
				case "ventRate":
					return TYPEEventParam.VentRate;
				case "ventInflationTime":
					return TYPEEventParam.VentInflationTime;
				case "ventNoFlowTime":
					return TYPEEventParam.VentNoFlowTime;
				case "ventRawVolumeZ":
					return TYPEEventParam.VentRawVolumeZ;
				case "ventVolumeZ":
					return TYPEEventParam.VentVolumeZ;
				case "ventVolume":
					return TYPEEventParam.VentVolume;
				case "ventVolumeUnits":
					return TYPEEventParam.VentVolumeUnits;
				case "ventPeakTime":
					return TYPEEventParam.VentPeakTime;
				case "ventDuringCompression":
					return TYPEEventParam.VentDuringCompression;
				case "ventInstantaneousPeriod":
					return TYPEEventParam.VentInstantaneousPeriod;
				case "ventCount":
					return TYPEEventParam.VentCount;
				case "ventEndTime":
					return TYPEEventParam.VentEndTime;
				case "ventCorrectVolumePercentage":
					return TYPEEventParam.VentCorrectVolumePercentage;
				case "ventTooMuchVolumePercentage":
					return TYPEEventParam.VentTooMuchVolumePercentage;
				case "ventNotEnoughVolumePercentage":
					return TYPEEventParam.VentNotEnoughVolumePercentage;
				case "ventMeanRate":
					return TYPEEventParam.VentMeanRate;
				case "ventMeanVolume":
					return TYPEEventParam.VentMeanVolume;
				case "ventScore":
					return TYPEEventParam.VentScore;
				case "ventCyclesCount":
					return TYPEEventParam.VentCyclesCount;
				case "ventStdDeviationVolume":
					return TYPEEventParam.VentStdDeviationVolume;
				case "ventStdDeviationRate":
					return TYPEEventParam.VentStdDeviationRate;
				case "ventCorrectRateCprPercentage":
					return TYPEEventParam.VentCorrectRateCprPercentage;
				case "ventTooHighRateCprPercentage":
					return TYPEEventParam.VentTooHighRateCprPercentage;
				case "ventCorrectRateVentOnlyPercentage":
					return TYPEEventParam.VentCorrectRateVentOnlyPercentage;
				case "ventTooHighRateVentOnlyPercentage":
					return TYPEEventParam.VentTooHighRateVentOnlyPercentage;
				case "ventCorrectInflationTimePercentage":
					return TYPEEventParam.VentCorrectInflationTimePercentage;
				case "ventTooFastInflationTimePercentage":
					return TYPEEventParam.VentTooFastInflationTimePercentage;
				case "ventShallowScoreReduction":
					return TYPEEventParam.VentShallowScoreReduction;
				case "ventExcessiveScoreReduction":
					return TYPEEventParam.VentExcessiveScoreReduction;
				case "ventRateLowScoreReduction":
					return TYPEEventParam.VentRateLowScoreReduction;
				case "ventRateHighScoreReduction":
					return TYPEEventParam.VentRateHighScoreReduction;
				case "ventPauseScoreReduction":
					return TYPEEventParam.VentPauseScoreReduction;
				case "ventCyclesScoreReduction":
					return TYPEEventParam.VentCyclesScoreReduction;
				case "ventOverallScore":
					return TYPEEventParam.VentOverallScore;
				case "inactivityTime":
					return TYPEEventParam.InactivityTime;
				case "inactivityAverageTime":
					return TYPEEventParam.InactivityAverageTime;
				case "ventMeanInflationTime":
					return TYPEEventParam.VentMeanInflationTime;
				case "ventStdDeviationInflationTime":
					return TYPEEventParam.VentStdDeviationInflationTime;
				case "shockEnergy":
					return TYPEEventParam.ShockEnergy;
				case "cprProtocol":
					return TYPEEventParam.CprProtocol;
				case "instructor":
					return TYPEEventParam.Instructor;
				case "students":
					return TYPEEventParam.Students;
				case "manikinType":
					return TYPEEventParam.ManikinType;
				case "manikinFirmwareVersion":
					return TYPEEventParam.ManikinFirmwareVersion;
				case "manikinStiffness":
					return TYPEEventParam.ManikinStiffness;
				case "manikinName":
					return TYPEEventParam.ManikinName;
				case "manikinCompressionCount":
					return TYPEEventParam.ManikinCompressionCount;
				case "manikinRfidVersion":
					return TYPEEventParam.ManikinRfidVersion;
				case "manikinSkillGuideVersion":
					return TYPEEventParam.ManikinSkillGuideVersion;
				case "remoteControl":
					return TYPEEventParam.RemoteControl;
				case "remoteControlVersion":
					return TYPEEventParam.RemoteControlVersion;
				case "startTime":
					return TYPEEventParam.StartTime;
				case "endTime":
					return TYPEEventParam.EndTime;
				case "primaryAdvice":
					return TYPEEventParam.PrimaryAdvice;
				case "secondaryAdvice":
					return TYPEEventParam.SecondaryAdvice;
				case "overallScore":
					return TYPEEventParam.OverallScore;
				case "flowTimeScore":
					return TYPEEventParam.FlowTimeScore;
				case "flowFractionScoreReduction":
					return TYPEEventParam.FlowFractionScoreReduction;
				case "categoryThresholdBasic":
					return TYPEEventParam.CategoryThresholdBasic;
				case "categoryThresholdAdvanced":
					return TYPEEventParam.CategoryThresholdAdvanced;
				case "waveDelay":
					return TYPEEventParam.WaveDelay;
				case "softSurface":
					return TYPEEventParam.SoftSurface;
				case "totalTime":
					return TYPEEventParam.TotalTime;
				case "cprCardId":
					return TYPEEventParam.CprCardId;
				case "cprCardTimestamp":
					return TYPEEventParam.CprCardTimestamp;
				case "sessionDuration":
					return TYPEEventParam.SessionDuration;
				case "timeFirstShock":
					return TYPEEventParam.TimeFirstShock;
				case "timeFirstComp":
					return TYPEEventParam.TimeFirstComp;
				case "timeFirstVent":
					return TYPEEventParam.TimeFirstVent;
				case "flowTimePercentage":
					return TYPEEventParam.FlowTimePercentage;
				case "noFlowTime":
					return TYPEEventParam.NoFlowTime;
				// Only bins _0 to _5 have cases. "compHistogramDepthBin_6" and
				// "compHistogramDepthBin0" without the underscore both throw.
				case "compHistogramDepthBin_0":
					return TYPEEventParam.CompHistogramDepthBin_0;
				case "compHistogramDepthBin_1":
					return TYPEEventParam.CompHistogramDepthBin_1;
				case "compHistogramDepthBin_2":
					return TYPEEventParam.CompHistogramDepthBin_2;
				case "compHistogramDepthBin_3":
					return TYPEEventParam.CompHistogramDepthBin_3;
				case "compHistogramDepthBin_4":
					return TYPEEventParam.CompHistogramDepthBin_4;
				case "compHistogramDepthBin_5":
					return TYPEEventParam.CompHistogramDepthBin_5;
				case "compHistogramReleaseBin_0":
					return TYPEEventParam.CompHistogramReleaseBin_0;
				case "compHistogramReleaseBin_1":
					return TYPEEventParam.CompHistogramReleaseBin_1;
				case "compHistogramReleaseBin_2":
					return TYPEEventParam.CompHistogramReleaseBin_2;
				case "compHistogramReleaseBin_3":
					return TYPEEventParam.CompHistogramReleaseBin_3;
				case "compHistogramReleaseBin_4":
					return TYPEEventParam.CompHistogramReleaseBin_4;
				case "compHistogramReleaseBin_5":
					return TYPEEventParam.CompHistogramReleaseBin_5;
				case "compHistogramRateBin_0":
					return TYPEEventParam.CompHistogramRateBin_0;
				case "compHistogramRateBin_1":
					return TYPEEventParam.CompHistogramRateBin_1;
				case "compHistogramRateBin_2":
					return TYPEEventParam.CompHistogramRateBin_2;
				case "compHistogramRateBin_3":
					return TYPEEventParam.CompHistogramRateBin_3;
				case "compHistogramRateBin_4":
					return TYPEEventParam.CompHistogramRateBin_4;
				case "compHistogramRateBin_5":
					return TYPEEventParam.CompHistogramRateBin_5;
				case "compHistogramInactivityBin_0":
					return TYPEEventParam.CompHistogramInactivityBin_0;
				case "compHistogramInactivityBin_1":
					return TYPEEventParam.CompHistogramInactivityBin_1;
				case "compHistogramInactivityBin_2":
					return TYPEEventParam.CompHistogramInactivityBin_2;
				case "compHistogramInactivityBin_3":
					return TYPEEventParam.CompHistogramInactivityBin_3;
				case "compHistogramInactivityBin_4":
					return TYPEEventParam.CompHistogramInactivityBin_4;
				case "compHistogramInactivityBin_5":
					return TYPEEventParam.CompHistogramInactivityBin_5;
				case "ventHistogramVolumeBin_0":
					return TYPEEventParam.VentHistogramVolumeBin_0;
				case "ventHistogramVolumeBin_1":
					return TYPEEventParam.VentHistogramVolumeBin_1;
				case "ventHistogramVolumeBin_2":
					return TYPEEventParam.VentHistogramVolumeBin_2;
				case "ventHistogramVolumeBin_3":
					return TYPEEventParam.VentHistogramVolumeBin_3;
				case "ventHistogramVolumeBin_4":
					return TYPEEventParam.VentHistogramVolumeBin_4;
				case "ventHistogramVolumeBin_5":
					return TYPEEventParam.VentHistogramVolumeBin_5;
				case "ventHistogramRateBin_0":
					return TYPEEventParam.VentHistogramRateBin_0;
				case "ventHistogramRateBin_1":
					return TYPEEventParam.VentHistogramRateBin_1;
				case "ventHistogramRateBin_2":
					return TYPEEventParam.VentHistogramRateBin_2;
				case "ventHistogramRateBin_3":
					return TYPEEventParam.VentHistogramRateBin_3;
				case "ventHistogramRateBin_4":
					return TYPEEventParam.VentHistogramRateBin_4;
				case "ventHistogramRateBin_5":
					return TYPEEventParam.VentHistogramRateBin_5;
				case "aedEventType":
					return TYPEEventParam.AedEventType;
				case "aedDelayedOnTime":
					return TYPEEventParam.AedDelayedOnTime;
				case "aedScenarioNumber":
					return TYPEEventParam.AedScenarioNumber;
				case "aedScenarioFrameNumber":
					return TYPEEventParam.AedScenarioFrameNumber;
				case "aedRemoteScenarioNumber":
					return TYPEEventParam.AedRemoteScenarioNumber;
				case "aedRemoteOtherButtonId":
					return TYPEEventParam.AedRemoteOtherButtonId;
				case "aedRemoteApplyToAll":
					return TYPEEventParam.AedRemoteApplyToAll;
				case "aedECGRhythm":
					return TYPEEventParam.AedECGRhythm;
				case "aedECGPulseStatus":
					return TYPEEventParam.AedECGPulseStatus;
				case "aedECGShockableStatus":
					return TYPEEventParam.AedECGShockableStatus;
				case "aedType":
					return TYPEEventParam.AedType;
				case "eventId":
					return TYPEEventParam.EventId;
				case "userEventType":
					return TYPEEventParam.UserEventType;
				case "simulationType":
					return TYPEEventParam.SimulationType;
				// Only the mixed-case form "isScoringModeAED" matches. "isScoringModeAed" throws.
				case "isScoringModeAED":
					return TYPEEventParam.IsScoringModeAED;
				case "msgType":
					return TYPEEventParam.MsgType;
				case "msgValue":
					return TYPEEventParam.MsgValue;
				case "watch":
					return TYPEEventParam.Watch;
				case "virtualRescuer":
					return TYPEEventParam.VirtualRescuer;
				case "interrupted":
					return TYPEEventParam.Interrupted;
				case "manikinVersion":
					return TYPEEventParam.ManikinVersion;
				case "firstCompletion":
					return TYPEEventParam.FirstCompletion;
				case "aedCprStartTime":
					return TYPEEventParam.AedCprStartTime;
				case "aedAppliedPadsTime":
					return TYPEEventParam.AedAppliedPadsTime;
				case "aedShockDeliveredTime":
					return TYPEEventParam.AedShockDeliveredTime;
				case "cprScore":
					return TYPEEventParam.CprScore;
				case "aedScore":
					return TYPEEventParam.AedScore;
				case "aedAppliedPadsScore":
					return TYPEEventParam.AedAppliedPadsScore;
				case "aedShockDeliveredScore":
					return TYPEEventParam.AedShockDeliveredScore;
				case "aedCprStartedScore":
					return TYPEEventParam.AedCprStartedScore;
				case "compShallowDepthScoreReduction":
					return TYPEEventParam.CompShallowDepthScoreReduction;
				case "compPerSetFewScoreReduction":
					return TYPEEventParam.CompPerSetFewScoreReduction;
				case "compPerSetManyScoreReduction":
					return TYPEEventParam.CompPerSetManyScoreReduction;
				case "compCompressionReleaseScore":
					return TYPEEventParam.CompCompressionReleaseScore;
				case "compCompressionDepthScore":
					return TYPEEventParam.CompCompressionDepthScore;
				case "compCompressionRateScore":
					return TYPEEventParam.CompCompressionRateScore;
				case "compHandPositionScore":
					return TYPEEventParam.CompHandPositionScore;
				case "ventVentilationRateScore":
					return TYPEEventParam.VentVentilationRateScore;
				case "ventVentilationVolumeScore":
					return TYPEEventParam.VentVentilationVolumeScore;
				case "ventPerSetFewScoreReduction":
					return TYPEEventParam.VentPerSetFewScoreReduction;
				case "ventPerSetManyScoreReduction":
					return TYPEEventParam.VentPerSetManyScoreReduction;
				case "ventNumPreVentilationsScoreReduction":
					return TYPEEventParam.VentNumPreVentilationsScoreReduction;
				case "ventInflationTimeSlowScoreReduction":
					return TYPEEventParam.VentInflationTimeSlowScoreReduction;
				case "ventInflationTimeFastScoreReduction":
					return TYPEEventParam.VentInflationTimeFastScoreReduction;
				case "virtualRescuerInterferenceScoreReduction":
					return TYPEEventParam.VirtualRescuerInterferenceScoreReduction;
				case "aedInterferenceScoreReduction":
					return TYPEEventParam.AedInterferenceScoreReduction;
				case "index":
					return TYPEEventParam.Index;
				case "duration":
					return TYPEEventParam.Duration;
				case "speakEvent":
					return TYPEEventParam.SpeakEvent;
				case "cycleDuration":
					return TYPEEventParam.CycleDuration;
				case "compDepthDeepScoreReduction":
					return TYPEEventParam.CompDepthDeepScoreReduction;
				case "compDepthShallowScoreReduction":
					return TYPEEventParam.CompDepthShallowScoreReduction;
				case "cprCyclesAccepted":
					return TYPEEventParam.CprCyclesAccepted;
				case "completedScenario":
					return TYPEEventParam.CompletedScenario;
				case "timeStamp":
					return TYPEEventParam.TimeStamp;
				case "value":
					return TYPEEventParam.Value;
				case "preVentsTooFewScoreReduction":
					return TYPEEventParam.PreVentsTooFewScoreReduction;
				case "preVentsTooManyScoreReduction":
					return TYPEEventParam.PreVentsTooManyScoreReduction;
				case "numberOfPreVents":
					return TYPEEventParam.NumberOfPreVents;
				case "manikinVentilationCount":
					return TYPEEventParam.ManikinVentilationCount;
				case "minNumberOfCompressionsPerCycle":
					return TYPEEventParam.MinNumberOfCompressionsPerCycle;
				case "maxNumberOfCompressionsPerCycle":
					return TYPEEventParam.MaxNumberOfCompressionsPerCycle;
				case "averageNumberOfCompressionsPerCycle":
					return TYPEEventParam.AverageNumberOfCompressionsPerCycle;
				case "compCountNoErrors":
					return TYPEEventParam.CompCountNoErrors;
				case "minNumberOfVentilationsPerCycle":
					return TYPEEventParam.MinNumberOfVentilationsPerCycle;
				case "maxNumberOfVentilationsPerCycle":
					return TYPEEventParam.MaxNumberOfVentilationsPerCycle;
				case "averageNumberOfVentilationsPerCycle":
					return TYPEEventParam.AverageNumberOfVentilationsPerCycle;
				case "averageInflationTime":
					return TYPEEventParam.AverageInflationTime;
				case "primaryScoreContributor":
					return TYPEEventParam.PrimaryScoreContributor;
				case "secondaryScoreContributor":
					return TYPEEventParam.SecondaryScoreContributor;
				case "ventsPerMinute":
					return TYPEEventParam.VentsPerMinute;
				case "ventsPerMinuteLowScoreReduction":
					return TYPEEventParam.VentsPerMinuteLowScoreReduction;
				case "ventsPerMinuteHighScoreReduction":
					return TYPEEventParam.VentsPerMinuteHighScoreReduction;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Has 235 members, numbered 0 to 234 without gaps. CompRate is 0 and so is the default.
		/// Comp-prefixed members fill 0 to 54 and Vent-prefixed members 55 to 88, but both prefixes
		/// appear again further down, for example CompShallowDepthScoreReduction at 192 and
		/// VentVentilationRateScore at 199. A member's number therefore says nothing reliable about
		/// its group.
		/// </summary>
		public enum TYPEEventParam
		{
			CompRate = 0,
			CompDepth = 1,
			CompUndershootDepth = 2,
			CompPeakForce = 3,
			CompReleaseForce = 4,
			CompDutyCycle = 5,
			CompDutyCycleValid = 6,
			CompLeaning = 7,
			CompLeadingSlopeTime = 8,
			CompTrailingSlopeTime = 9,
			CompTime = 10,
			CompForceUnits = 11,
			CompDepthUnits = 12,
			CompIncompleteRelease = 13,
			CompPeakTime = 14,
			CompEndTime = 15,
			CompInstantaneousPeriod = 16,
			CompHandposXiphoid = 17,
			CompReleaseDepth = 18,
			CompAbsolutePeakDepth = 19,
			CompLeaningDepth = 20,
			CompLeaningForce = 21,
			CompHandposError = 22,
			CompInactivity = 23,
			CompCount = 24,
			CompCyclesCount = 25,
			CompWithRateInfo = 26,
			CompCorrectReleasePercentage = 27,
			CompCorrectRatePercentage = 28,
			CompTooLowRatePercentage = 29,
			CompCorrectDepthPercentage = 30,
			CompCorrectStrokeLengthPercentage = 31,
			CompAdequateDepthPercentage = 32,
			CompMeanDepth = 33,
			CompMeanRate = 34,
			CompMeanStrokeLength = 35,
			CompScore = 36,
			CompInactivityPeriodCount = 37,
			CompStdDeviationDepth = 38,
			CompMeanReleaseDepth = 39,
			CompStdDeviationReleaseDepth = 40,
			CompStdDeviationRate = 41,
			CompHandPosCorrectPercentage = 42,
			CompHandPosXiphoidErrorPercentage = 43,
			CompStdDeviationStrokeLength = 44,
			CompReleaseScoreReduction = 45,
			CompDepthScoreReduction = 46,
			CompDeepDepthScoreReduction = 47,
			CompRateLowScoreReduction = 48,
			CompRateHighScoreReduction = 49,
			CompHandposScoreReduction = 50,
			CompCyclesScoreReduction = 51,
			CompFlowtimeScoreReduction = 52,
			CompOverallScore = 53,
			CompDepthStrokeLengthScoreReduction = 54,
			VentRate = 55,
			VentInflationTime = 56,
			VentNoFlowTime = 57,
			VentRawVolumeZ = 58,
			VentVolumeZ = 59,
			VentVolume = 60,
			VentVolumeUnits = 61,
			VentPeakTime = 62,
			VentDuringCompression = 63,
			VentInstantaneousPeriod = 64,
			VentCount = 65,
			VentEndTime = 66,
			VentCorrectVolumePercentage = 67,
			VentTooMuchVolumePercentage = 68,
			VentNotEnoughVolumePercentage = 69,
			VentMeanRate = 70,
			VentMeanVolume = 71,
			VentScore = 72,
			VentCyclesCount = 73,
			VentStdDeviationVolume = 74,
			VentStdDeviationRate = 75,
			VentCorrectRateCprPercentage = 76,
			VentTooHighRateCprPercentage = 77,
			VentCorrectRateVentOnlyPercentage = 78,
			VentTooHighRateVentOnlyPercentage = 79,
			VentCorrectInflationTimePercentage = 80,
			VentTooFastInflationTimePercentage = 81,
			VentShallowScoreReduction = 82,
			VentExcessiveScoreReduction = 83,
			VentRateLowScoreReduction = 84,
			VentRateHighScoreReduction = 85,
			VentPauseScoreReduction = 86,
			VentCyclesScoreReduction = 87,
			VentOverallScore = 88,
			InactivityTime = 89,
			InactivityAverageTime = 90,
			VentMeanInflationTime = 91,
			VentStdDeviationInflationTime = 92,
			ShockEnergy = 93,
			CprProtocol = 94,
			Instructor = 95,
			Students = 96,
			ManikinType = 97,
			ManikinFirmwareVersion = 98,
			ManikinStiffness = 99,
			ManikinName = 100,
			ManikinCompressionCount = 101,
			ManikinRfidVersion = 102,
			ManikinSkillGuideVersion = 103,
			RemoteControl = 104,
			RemoteControlVersion = 105,
			StartTime = 106,
			EndTime = 107,
			PrimaryAdvice = 108,
			SecondaryAdvice = 109,
			OverallScore = 110,
			FlowTimeScore = 111,
			FlowFractionScoreReduction = 112,
			CategoryThresholdBasic = 113,
			CategoryThresholdAdvanced = 114,
			WaveDelay = 115,
			SoftSurface = 116,
			TotalTime = 117,
			CprCardId = 118,
			CprCardTimestamp = 119,
			SessionDuration = 120,
			TimeFirstShock = 121,
			TimeFirstComp = 122,
			TimeFirstVent = 123,
			FlowTimePercentage = 124,
			NoFlowTime = 125,
			/// <summary>
			/// Six histogram groups of six bins cover 126 to 161: compression depth 126 to 131,
			/// release 132 to 137, rate 138 to 143, inactivity 144 to 149, ventilation volume 150
			/// to 155 and ventilation rate 156 to 161. Bin k of a group is its first value plus k.
			/// For example, CompHistogramRateBin_4 is 138 + 4 = 142, and AedEventType follows at
			/// 162.
			/// </summary>
			CompHistogramDepthBin_0 = 126,
			CompHistogramDepthBin_1 = 127,
			CompHistogramDepthBin_2 = 128,
			CompHistogramDepthBin_3 = 129,
			CompHistogramDepthBin_4 = 130,
			CompHistogramDepthBin_5 = 131,
			CompHistogramReleaseBin_0 = 132,
			CompHistogramReleaseBin_1 = 133,
			CompHistogramReleaseBin_2 = 134,
			CompHistogramReleaseBin_3 = 135,
			CompHistogramReleaseBin_4 = 136,
			CompHistogramReleaseBin_5 = 137,
			CompHistogramRateBin_0 = 138,
			CompHistogramRateBin_1 = 139,
			CompHistogramRateBin_2 = 140,
			CompHistogramRateBin_3 = 141,
			CompHistogramRateBin_4 = 142,
			CompHistogramRateBin_5 = 143,
			CompHistogramInactivityBin_0 = 144,
			CompHistogramInactivityBin_1 = 145,
			CompHistogramInactivityBin_2 = 146,
			CompHistogramInactivityBin_3 = 147,
			CompHistogramInactivityBin_4 = 148,
			CompHistogramInactivityBin_5 = 149,
			VentHistogramVolumeBin_0 = 150,
			VentHistogramVolumeBin_1 = 151,
			VentHistogramVolumeBin_2 = 152,
			VentHistogramVolumeBin_3 = 153,
			VentHistogramVolumeBin_4 = 154,
			VentHistogramVolumeBin_5 = 155,
			VentHistogramRateBin_0 = 156,
			VentHistogramRateBin_1 = 157,
			VentHistogramRateBin_2 = 158,
			VentHistogramRateBin_3 = 159,
			VentHistogramRateBin_4 = 160,
			VentHistogramRateBin_5 = 161,
			AedEventType = 162,
			AedDelayedOnTime = 163,
			AedScenarioNumber = 164,
			AedScenarioFrameNumber = 165,
			AedRemoteScenarioNumber = 166,
			AedRemoteOtherButtonId = 167,
			AedRemoteApplyToAll = 168,
			AedECGRhythm = 169,
			AedECGPulseStatus = 170,
			AedECGShockableStatus = 171,
			AedType = 172,
			EventId = 173,
			UserEventType = 174,
			SimulationType = 175,
			IsScoringModeAED = 176,
			MsgType = 177,
			MsgValue = 178,
			Watch = 179,
			VirtualRescuer = 180,
			Interrupted = 181,
			ManikinVersion = 182,
			FirstCompletion = 183,
			AedCprStartTime = 184,
			AedAppliedPadsTime = 185,
			AedShockDeliveredTime = 186,
			CprScore = 187,
			AedScore = 188,
			AedAppliedPadsScore = 189,
			AedShockDeliveredScore = 190,
			AedCprStartedScore = 191,
			CompShallowDepthScoreReduction = 192,
			CompPerSetFewScoreReduction = 193,
			CompPerSetManyScoreReduction = 194,
			CompCompressionReleaseScore = 195,
			CompCompressionDepthScore = 196,
			CompCompressionRateScore = 197,
			CompHandPositionScore = 198,
			VentVentilationRateScore = 199,
			VentVentilationVolumeScore = 200,
			VentPerSetFewScoreReduction = 201,
			VentPerSetManyScoreReduction = 202,
			VentNumPreVentilationsScoreReduction = 203,
			VentInflationTimeSlowScoreReduction = 204,
			VentInflationTimeFastScoreReduction = 205,
			VirtualRescuerInterferenceScoreReduction = 206,
			AedInterferenceScoreReduction = 207,
			Index = 208,
			Duration = 209,
			SpeakEvent = 210,
			CycleDuration = 211,
			CompDepthDeepScoreReduction = 212,
			CompDepthShallowScoreReduction = 213,
			CprCyclesAccepted = 214,
			CompletedScenario = 215,
			TimeStamp = 216,
			Value = 217,
			PreVentsTooFewScoreReduction = 218,
			PreVentsTooManyScoreReduction = 219,
			NumberOfPreVents = 220,
			ManikinVentilationCount = 221,
			MinNumberOfCompressionsPerCycle = 222,
			MaxNumberOfCompressionsPerCycle = 223,
			AverageNumberOfCompressionsPerCycle = 224,
			CompCountNoErrors = 225,
			MinNumberOfVentilationsPerCycle = 226,
			MaxNumberOfVentilationsPerCycle = 227,
			AverageNumberOfVentilationsPerCycle = 228,
			AverageInflationTime = 229,
			PrimaryScoreContributor = 230,
			SecondaryScoreContributor = 231,
			VentsPerMinute = 232,
			VentsPerMinuteLowScoreReduction = 233,
			VentsPerMinuteHighScoreReduction = 234,
		}
		/// <summary>
		/// Returns 235 strings. A member added to TYPEEventParam without a case in
		/// TYPEEventParamToString makes this method throw when reflection reaches it. A case added
		/// only to TYPEEventParamFromString leaves this list unchanged.
		/// </summary>
		public static List<string> TYPEEventParamNames()
		{
			List<string> temp = new List<string>();
			foreach(TYPEEventParam e in EnumHelper.GetValues(typeof(TYPEEventParam)))
			{
				temp.Add(TYPEEventParamToString(e));
			}
			return temp;
		}

		/// <summary>
		/// TYPEEvent text forms keep the leading capital of the member name, so CprCompEvent gives
		/// CprCompEvent. TYPEEventParam strings are the opposite. The single exception is event_,
		/// whose text form is Event, because event is a C# keyword.
		/// </summary>
		public static string TYPEEventToString(TYPEEvent enumValue)
		{
			switch(enumValue)
			{
				case TYPEEvent.ShockDelivered:
					return "ShockDelivered";
				case TYPEEvent.CprVentLittleMoreVolume:
					return "CprVentLittleMoreVolume";
				case TYPEEvent.CprVentMoreVolume:
					return "CprVentMoreVolume";
				case TYPEEvent.CprVentMoreOftenRate:
					return "CprVentMoreOftenRate";
				case TYPEEvent.CprVentLessOftenRate:
					return "CprVentLessOftenRate";
				case TYPEEvent.CprVentSlowerFlowrate:
					return "CprVentSlowerFlowrate";
				case TYPEEvent.CprVentLittleSlowerFlowrate:
					return "CprVentLittleSlowerFlowrate";
				case TYPEEvent.CprVentFasterFlowrate:
					return "CprVentFasterFlowrate";
				case TYPEEvent.CprPressLittleDeeper:
					return "CprPressLittleDeeper";
				case TYPEEvent.CprPressDeeper:
					return "CprPressDeeper";
				case TYPEEvent.CprPressNotQuiteSoDeep:
					return "CprPressNotQuiteSoDeep";
				case TYPEEvent.CprPressNotSoDeep:
					return "CprPressNotSoDeep";
				case TYPEEvent.CprPressLittleFasterRate:
					return "CprPressLittleFasterRate";
				case TYPEEvent.CprPressFasterRate:
					return "CprPressFasterRate";
				case TYPEEvent.CprPressLittleSlowerRate:
					return "CprPressLittleSlowerRate";
				case TYPEEvent.CprPressSlowerRate:
					return "CprPressSlowerRate";
				case TYPEEvent.CprDutyCycleFeedback:
					return "CprDutyCycleFeedback";
				case TYPEEvent.CprLeaningFeedback:
					return "CprLeaningFeedback";
				case TYPEEvent.CprInactivityComp:
					return "CprInactivityComp";
				// CprInactivityCPR ends in upper-case CPR while its prefix is Cpr. Both parts are
				// kept as written, so the string must carry that exact mix of cases.
				case TYPEEvent.CprInactivityCPR:
					return "CprInactivityCPR";
				case TYPEEvent.CprInactivityVent:
					return "CprInactivityVent";
				case TYPEEvent.CprCompRate:
					return "CprCompRate";
				case TYPEEvent.CprVentRate:
					return "CprVentRate";
				case TYPEEvent.CprCompEvent:
					return "CprCompEvent";
				case TYPEEvent.CprVentEvent:
					return "CprVentEvent";
				case TYPEEvent.CprSessionInfo:
					return "CprSessionInfo";
				case TYPEEvent.CprSessionStatistics:
					return "CprSessionStatistics";
				case TYPEEvent.CprSessionScore:
					return "CprSessionScore";
				case TYPEEvent.CprAedEvent:
					return "CprAedEvent";
				case TYPEEvent.CprCprdEvent:
					return "CprCprdEvent";
				case TYPEEvent.CprPacketLossStart:
					return "CprPacketLossStart";
				case TYPEEvent.CprPacketLossEnd:
					return "CprPacketLossEnd";
				case TYPEEvent.CprSpeakEvent:
					return "CprSpeakEvent";
				case TYPEEvent.CprCycleStatistics:
					return "CprCycleStatistics";
				case TYPEEvent.CprCycleScore:
					return "CprCycleScore";
				// event_ maps to "Event", with the underscore dropped and the first letter
				// capitalised, to match the rest of the group.
				case TYPEEvent.event_:
					return "Event";
				default:
					// Integers of 36 and above, and negative ones, cast to TYPEEvent end here.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// Inverse of TYPEEventToString. "Event" gives event_ (35), while "event" and "event_"
		/// throw. "CprPacketLossStart" gives 30 and "CprPacketLossEnd" gives 31. These are
		/// independent lookups, and nothing here pairs or orders them.
		/// </summary>
		public static TYPEEvent TYPEEventFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "ShockDelivered":
					return TYPEEvent.ShockDelivered;
				case "CprVentLittleMoreVolume":
					return TYPEEvent.CprVentLittleMoreVolume;
				case "CprVentMoreVolume":
					return TYPEEvent.CprVentMoreVolume;
				case "CprVentMoreOftenRate":
					return TYPEEvent.CprVentMoreOftenRate;
				case "CprVentLessOftenRate":
					return TYPEEvent.CprVentLessOftenRate;
				case "CprVentSlowerFlowrate":
					return TYPEEvent.CprVentSlowerFlowrate;
				case "CprVentLittleSlowerFlowrate":
					return TYPEEvent.CprVentLittleSlowerFlowrate;
				case "CprVentFasterFlowrate":
					return TYPEEvent.CprVentFasterFlowrate;
				case "CprPressLittleDeeper":
					return TYPEEvent.CprPressLittleDeeper;
				case "CprPressDeeper":
					return TYPEEvent.CprPressDeeper;
				case "CprPressNotQuiteSoDeep":
					return TYPEEvent.CprPressNotQuiteSoDeep;
				case "CprPressNotSoDeep":
					return TYPEEvent.CprPressNotSoDeep;
				case "CprPressLittleFasterRate":
					return TYPEEvent.CprPressLittleFasterRate;
				case "CprPressFasterRate":
					return TYPEEvent.CprPressFasterRate;
				case "CprPressLittleSlowerRate":
					return TYPEEvent.CprPressLittleSlowerRate;
				case "CprPressSlowerRate":
					return TYPEEvent.CprPressSlowerRate;
				case "CprDutyCycleFeedback":
					return TYPEEvent.CprDutyCycleFeedback;
				case "CprLeaningFeedback":
					return TYPEEvent.CprLeaningFeedback;
				case "CprInactivityComp":
					return TYPEEvent.CprInactivityComp;
				case "CprInactivityCPR":
					return TYPEEvent.CprInactivityCPR;
				case "CprInactivityVent":
					return TYPEEvent.CprInactivityVent;
				case "CprCompRate":
					return TYPEEvent.CprCompRate;
				case "CprVentRate":
					return TYPEEvent.CprVentRate;
				case "CprCompEvent":
					return TYPEEvent.CprCompEvent;
				case "CprVentEvent":
					return TYPEEvent.CprVentEvent;
				case "CprSessionInfo":
					return TYPEEvent.CprSessionInfo;
				case "CprSessionStatistics":
					return TYPEEvent.CprSessionStatistics;
				case "CprSessionScore":
					return TYPEEvent.CprSessionScore;
				case "CprAedEvent":
					return TYPEEvent.CprAedEvent;
				case "CprCprdEvent":
					return TYPEEvent.CprCprdEvent;
				case "CprPacketLossStart":
					return TYPEEvent.CprPacketLossStart;
				case "CprPacketLossEnd":
					return TYPEEvent.CprPacketLossEnd;
				case "CprSpeakEvent":
					return TYPEEvent.CprSpeakEvent;
				case "CprCycleStatistics":
					return TYPEEvent.CprCycleStatistics;
				case "CprCycleScore":
					return TYPEEvent.CprCycleScore;
				case "Event":
					return TYPEEvent.event_;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Has 36 members, numbered 0 to 35. ShockDelivered is 0, so an unassigned TYPEEvent holds
		/// ShockDelivered and converts to "ShockDelivered" instead of failing.
		/// </summary>
		public enum TYPEEvent
		{
			ShockDelivered = 0,
			CprVentLittleMoreVolume = 1,
			CprVentMoreVolume = 2,
			CprVentMoreOftenRate = 3,
			CprVentLessOftenRate = 4,
			CprVentSlowerFlowrate = 5,
			CprVentLittleSlowerFlowrate = 6,
			CprVentFasterFlowrate = 7,
			CprPressLittleDeeper = 8,
			CprPressDeeper = 9,
			CprPressNotQuiteSoDeep = 10,
			CprPressNotSoDeep = 11,
			CprPressLittleFasterRate = 12,
			CprPressFasterRate = 13,
			CprPressLittleSlowerRate = 14,
			CprPressSlowerRate = 15,
			CprDutyCycleFeedback = 16,
			CprLeaningFeedback = 17,
			CprInactivityComp = 18,
			CprInactivityCPR = 19,
			CprInactivityVent = 20,
			CprCompRate = 21,
			CprVentRate = 22,
			CprCompEvent = 23,
			CprVentEvent = 24,
			CprSessionInfo = 25,
			CprSessionStatistics = 26,
			CprSessionScore = 27,
			CprAedEvent = 28,
			CprCprdEvent = 29,
			CprPacketLossStart = 30,
			CprPacketLossEnd = 31,
			CprSpeakEvent = 32,
			CprCycleStatistics = 33,
			CprCycleScore = 34,
			event_ = 35,
		}
		/// <summary>
		/// Returns 36 strings, each spelled with a leading capital, Event included.
		/// </summary>
		public static List<string> TYPEEventNames()
		{
			List<string> temp = new List<string>();
			foreach(TYPEEvent e in EnumHelper.GetValues(typeof(TYPEEvent)))
			{
				temp.Add(TYPEEventToString(e));
			}
			return temp;
		}

		/// <summary>
		/// CorrectnessEnum has three states, written exactly as the member names in upper case with
		/// underscores.
		/// </summary>
		public static string CorrectnessEnumToString(CorrectnessEnum enumValue)
		{
			switch(enumValue)
			{
				case CorrectnessEnum.NOT_APPLICABLE:
					return "NOT_APPLICABLE";
				case CorrectnessEnum.CORRECT:
					return "CORRECT";
				case CorrectnessEnum.WRONG:
					return "WRONG";
				default:
					// Anything outside 0 to 2 throws. NOT_APPLICABLE is a defined member and never
					// reaches this branch.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum [" + enumValue.ToString() + "]");
			}
		}
		/// <summary>
		/// "correct" and "Wrong" throw; only "CORRECT" gives CORRECT (1) and only "WRONG" gives
		/// WRONG (2).
		/// </summary>
		public static CorrectnessEnum CorrectnessEnumFromString(string enumValue)
		{
			switch(WhitespaceUtils.Collapse(enumValue))
			{
				case "NOT_APPLICABLE":
					return CorrectnessEnum.NOT_APPLICABLE;
				case "CORRECT":
					return CorrectnessEnum.CORRECT;
				case "WRONG":
					return CorrectnessEnum.WRONG;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// NOT_APPLICABLE is 0, so an unset CorrectnessEnum reads as not applicable, neither
		/// correct nor wrong.
		/// </summary>
		public enum CorrectnessEnum
		{
			NOT_APPLICABLE = 0,
			CORRECT = 1,
			WRONG = 2,
		}
		/// <summary>
		/// Returns NOT_APPLICABLE, CORRECT and WRONG, three strings in the order reflection gives
		/// them.
		/// </summary>
		public static List<string> CorrectnessEnumNames()
		{
			List<string> temp = new List<string>();
			foreach(CorrectnessEnum e in EnumHelper.GetValues(typeof(CorrectnessEnum)))
			{
				temp.Add(CorrectnessEnumToString(e));
			}
			return temp;
		}

		/// <summary>
		/// Public nested static helper that every Names method in this class calls to list an enum
		/// type's members through reflection.
		/// </summary>
		public static class EnumHelper
		{
			/// <summary>
			/// Returns each member's constant value as a boxed object of that enum type. Given
			/// typeof(CorrectnessEnum), it returns three objects: NOT_APPLICABLE, CORRECT and
			/// WRONG. Members that alias one number are separate fields, so each is returned and
			/// the same value can appear twice.
			/// </summary>
			public static object[] GetValues(Type enumType)
			{
				// Rejects a type that is not an enum before any reflection. typeof(string), for
				// example, gives the message "Type 'String' is not an enum.". A null enumType is
				// not checked first and fails with NullReferenceException on this IsEnum access.
				if (!enumType.IsEnum) {
					throw new ArgumentException("Type '" + enumType.Name + "' is not an enum.");
				}
				List<object> values = new List<object>();
				// GetFields with no arguments returns public fields, and every enum member is a
				// public static field, so all members are visited.
				foreach (System.Reflection.FieldInfo field in enumType.GetFields())
				{
					// An enum type also carries an instance field that stores the underlying
					// value. That field is not literal, so this test skips it and keeps only the
					// member constants.
					if (field.IsLiteral)
					{
						// The Type object is passed where an instance would go. A constant field
						// ignores that argument, so the value read is the member's constant.
						object value = field.GetValue(enumType);
						values.Add(value);
					}
				}
				// Copies the collected values into an array. An enum with no members gives an
				// empty array, and the matching Names method then returns an empty list.
				return values.ToArray();
			}

		}
	}
}
