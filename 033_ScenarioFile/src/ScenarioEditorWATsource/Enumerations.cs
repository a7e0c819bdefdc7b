/*
 * Converts each of twelve scenario-file enumerations to and from its text form, and lists those
 * text forms, using one stateless set of three static methods per enumeration. The ToString method
 * maps a member to the exact text written for it, and the FromString method does the reverse after
 * passing the input through WhitespaceUtils.Collapse. The Names method builds its list by running
 * every value reported by EnumHelper.GetValues through the matching ToString method. For every
 * member that has a case in both switches, FromString(ToString(x)) returns x. Text or values
 * outside the listed cases raise LtInvalidValueException rather than falling back to a default.
 */
using LiquidTechnologies.Runtime.Net40; 

namespace Zalrevel.ScenarioFileLib { 
public partial class Enumerations  { 

#region YesNoMaybeEnum
/// <summary>
/// Returns the text for one of the three members. Any other value, such as (YesNoMaybeEnum)99 from
/// an integer cast, reaches the default branch and throws, and the message ends in "[99]" because
/// Enum.ToString prints the number for an undefined value.
/// </summary>
public static string YesNoMaybeEnumToString (YesNoMaybeEnum enumValue)  {
	switch (enumValue) {
		case YesNoMaybeEnum.YES:
			return ("YES" );
		case YesNoMaybeEnum.NO:
			return ("NO" );
		case YesNoMaybeEnum.MAYBE:
			return ("MAYBE" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.YesNoMaybeEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Matching is ordinal and case-sensitive after Collapse, so "YES" gives YES but "yes" or "Yes"
/// throws.
/// </summary>
public static YesNoMaybeEnum YesNoMaybeEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "YES" :
			return (YesNoMaybeEnum.YES );
		case "NO" :
			return (YesNoMaybeEnum.NO );
		case "MAYBE" :
			return (YesNoMaybeEnum.MAYBE );
		default:
			// The message quotes the caller's original text, not the collapsed form the switch
			// compared, so any whitespace the switch ignored still appears between the brackets.
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.YesNoMaybeEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Order of the result follows EnumHelper.GetValues, not the order of the switch cases. If
/// GetValues reports a value that YesNoMaybeEnumToString has no case for, this method throws
/// instead of skipping it.
/// </summary>
public static System.Collections.Generic.List <string> YesNoMaybeEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	// Each value is formatted through the ToString method rather than Enum.ToString, so the list
	// holds exactly the text that FromString accepts.
	foreach (YesNoMaybeEnum val in EnumHelper.GetValues(typeof (YesNoMaybeEnum)))     {
		values.Add(YesNoMaybeEnumToString (val));
		}
	return values ;
}
#endregion
#region CompositeTypeEnum
/// <summary>
/// Maps the four composite kinds to their text; CHECKBOX and CHECKBOX_NONE_ALLOWED are separate
/// members with separate text, not one member with a flag.
/// </summary>
public static string CompositeTypeEnumToString (CompositeTypeEnum enumValue)  {
	switch (enumValue) {
		case CompositeTypeEnum.CHECKBOX:
			return ("CHECKBOX" );
		case CompositeTypeEnum.CHECKBOX_NONE_ALLOWED:
			return ("CHECKBOX_NONE_ALLOWED" );
		case CompositeTypeEnum.RADIOBUTTON:
			return ("RADIOBUTTON" );
		case CompositeTypeEnum.PREDEFINED:
			return ("PREDEFINED" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CompositeTypeEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Because the switch compares whole strings, "CHECKBOX_NONE_ALLOWED" matches only its own case and
/// never the shorter "CHECKBOX" case; a partial text such as "CHECKBOX_NONE" throws.
/// </summary>
public static CompositeTypeEnum CompositeTypeEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "CHECKBOX" :
			return (CompositeTypeEnum.CHECKBOX );
		case "CHECKBOX_NONE_ALLOWED" :
			return (CompositeTypeEnum.CHECKBOX_NONE_ALLOWED );
		case "RADIOBUTTON" :
			return (CompositeTypeEnum.RADIOBUTTON );
		case "PREDEFINED" :
			return (CompositeTypeEnum.PREDEFINED );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CompositeTypeEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Returns one entry per value from EnumHelper.GetValues. With the four cases above this is four
/// strings, provided GetValues reports no other values.
/// </summary>
public static System.Collections.Generic.List <string> CompositeTypeEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (CompositeTypeEnum val in EnumHelper.GetValues(typeof (CompositeTypeEnum)))     {
		values.Add(CompositeTypeEnumToString (val));
		}
	return values ;
}
#endregion
#region TrueWhenEnum
/// <summary>
/// Covers five members. Each text is the member name spelled identically, so a new member needs a
/// matching case here and in TrueWhenEnumFromString to keep the round trip working.
/// </summary>
public static string TrueWhenEnumToString (TrueWhenEnum enumValue)  {
	switch (enumValue) {
		case TrueWhenEnum.WHEN_TRUE:
			return ("WHEN_TRUE" );
		case TrueWhenEnum.WHEN_TRUE_BEFORE_TIME:
			return ("WHEN_TRUE_BEFORE_TIME" );
		case TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME:
			return ("WHEN_NOT_TRUE_BEFORE_TIME" );
		case TrueWhenEnum.WHEN_TRUE_AFTER_TIME:
			return ("WHEN_TRUE_AFTER_TIME" );
		case TrueWhenEnum.WHEN_NEVER_TRUE:
			return ("WHEN_NEVER_TRUE" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Accepts exactly the five texts written by TrueWhenEnumToString. For example,
/// "WHEN_TRUE_AFTER_TIME" returns WHEN_TRUE_AFTER_TIME, while "WHEN_TRUE_AFTER" throws.
/// </summary>
public static TrueWhenEnum TrueWhenEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "WHEN_TRUE" :
			return (TrueWhenEnum.WHEN_TRUE );
		case "WHEN_TRUE_BEFORE_TIME" :
			return (TrueWhenEnum.WHEN_TRUE_BEFORE_TIME );
		case "WHEN_NOT_TRUE_BEFORE_TIME" :
			return (TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME );
		case "WHEN_TRUE_AFTER_TIME" :
			return (TrueWhenEnum.WHEN_TRUE_AFTER_TIME );
		case "WHEN_NEVER_TRUE" :
			return (TrueWhenEnum.WHEN_NEVER_TRUE );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Callers that offer these texts as choices get values that are all accepted by
/// TrueWhenEnumFromString, since each entry comes from the ToString switch.
/// </summary>
public static System.Collections.Generic.List <string> TrueWhenEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (TrueWhenEnum val in EnumHelper.GetValues(typeof (TrueWhenEnum)))     {
		values.Add(TrueWhenEnumToString (val));
		}
	return values ;
}
#endregion
#region BowelSoundEnum
/// <summary>
/// The largest switch here, with twenty cases. One text, "HYPOACTIVE_50_Sec", is in mixed case and
/// must keep that exact spelling on both sides of the conversion.
/// </summary>
public static string BowelSoundEnumToString (BowelSoundEnum enumValue)  {
	switch (enumValue) {
		case BowelSoundEnum.NORMAL:
			return ("NORMAL" );
		case BowelSoundEnum.NORMAL_BOWEL_20_YEARS_OLD:
			return ("NORMAL_BOWEL_20_YEARS_OLD" );
		case BowelSoundEnum.NORMAL_BOWEL_60_YEARS_OLD:
			return ("NORMAL_BOWEL_60_YEARS_OLD" );
		case BowelSoundEnum.BORBORYGMUS:
			return ("BORBORYGMUS" );
		case BowelSoundEnum.CROHNS_DISEASE:
			return ("CROHNS_DISEASE" );
		case BowelSoundEnum.DIARRHEA:
			return ("DIARRHEA" );
		case BowelSoundEnum.HYPERACTIVE:
			return ("HYPERACTIVE" );
		case BowelSoundEnum.HYPERACTIVE_BOWEL_16_YEARS_OLD:
			return ("HYPERACTIVE_BOWEL_16_YEARS_OLD" );
		case BowelSoundEnum.HYPOACTIVE:
			return ("HYPOACTIVE" );
		case BowelSoundEnum.HYPOACTIVE_BOWEL_CODEINE:
			return ("HYPOACTIVE_BOWEL_CODEINE" );
		case BowelSoundEnum.HYPOACTIVE_BOWEL_POSTOP:
			return ("HYPOACTIVE_BOWEL_POSTOP" );
		case BowelSoundEnum.HYPOACTIVE_BOWEL_PREOP:
			return ("HYPOACTIVE_BOWEL_PREOP" );
		case BowelSoundEnum.IRRITABLE_BOWEL_SYNDROME:
			return ("IRRITABLE_BOWEL_SYNDROME" );
		case BowelSoundEnum.ULCERATIVE_COLITIS:
			return ("ULCERATIVE_COLITIS" );
		case BowelSoundEnum.HYPOACTIVE_50_Sec:
			return ("HYPOACTIVE_50_Sec" );
		case BowelSoundEnum.FETAL_NORMAL_140_BPM:
			return ("FETAL_NORMAL_140_BPM" );
		case BowelSoundEnum.FETAL_TACHY_200_BPM:
			return ("FETAL_TACHY_200_BPM" );
		case BowelSoundEnum.FETAL_BRADY_100_BPM:
			return ("FETAL_BRADY_100_BPM" );
		case BowelSoundEnum.FETAL_HEART:
			return ("FETAL_HEART" );
		case BowelSoundEnum.NO_SOUND:
			return ("NO_SOUND" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BowelSoundEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Same ordinal, case-sensitive match as the other parsers. "HYPOACTIVE_50_SEC" in all capitals
/// therefore throws, even though every other text in this enumeration is upper case.
/// </summary>
public static BowelSoundEnum BowelSoundEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		// The text "NORMAL" is also used by EyeLightSensitivityEnum, MediaSizeEnum, LungSoundEnum,
		// BreathingPatternEnum and EyePupilSizeEnum. Which member it becomes depends only on which
		// FromString method the caller invokes.
		case "NORMAL" :
			return (BowelSoundEnum.NORMAL );
		case "NORMAL_BOWEL_20_YEARS_OLD" :
			return (BowelSoundEnum.NORMAL_BOWEL_20_YEARS_OLD );
		case "NORMAL_BOWEL_60_YEARS_OLD" :
			return (BowelSoundEnum.NORMAL_BOWEL_60_YEARS_OLD );
		case "BORBORYGMUS" :
			return (BowelSoundEnum.BORBORYGMUS );
		case "CROHNS_DISEASE" :
			return (BowelSoundEnum.CROHNS_DISEASE );
		case "DIARRHEA" :
			return (BowelSoundEnum.DIARRHEA );
		case "HYPERACTIVE" :
			return (BowelSoundEnum.HYPERACTIVE );
		case "HYPERACTIVE_BOWEL_16_YEARS_OLD" :
			return (BowelSoundEnum.HYPERACTIVE_BOWEL_16_YEARS_OLD );
		case "HYPOACTIVE" :
			return (BowelSoundEnum.HYPOACTIVE );
		case "HYPOACTIVE_BOWEL_CODEINE" :
			return (BowelSoundEnum.HYPOACTIVE_BOWEL_CODEINE );
		case "HYPOACTIVE_BOWEL_POSTOP" :
			return (BowelSoundEnum.HYPOACTIVE_BOWEL_POSTOP );
		case "HYPOACTIVE_BOWEL_PREOP" :
			return (BowelSoundEnum.HYPOACTIVE_BOWEL_PREOP );
		case "IRRITABLE_BOWEL_SYNDROME" :
			return (BowelSoundEnum.IRRITABLE_BOWEL_SYNDROME );
		case "ULCERATIVE_COLITIS" :
			return (BowelSoundEnum.ULCERATIVE_COLITIS );
		// Kept with its lower-case "ec" to match the text produced by BowelSoundEnumToString.
		case "HYPOACTIVE_50_Sec" :
			return (BowelSoundEnum.HYPOACTIVE_50_Sec );
		case "FETAL_NORMAL_140_BPM" :
			return (BowelSoundEnum.FETAL_NORMAL_140_BPM );
		case "FETAL_TACHY_200_BPM" :
			return (BowelSoundEnum.FETAL_TACHY_200_BPM );
		case "FETAL_BRADY_100_BPM" :
			return (BowelSoundEnum.FETAL_BRADY_100_BPM );
		case "FETAL_HEART" :
			return (BowelSoundEnum.FETAL_HEART );
		case "NO_SOUND" :
			return (BowelSoundEnum.NO_SOUND );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BowelSoundEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Yields twenty strings when GetValues reports exactly the twenty members handled above. Any extra
/// value without a ToString case makes the whole call throw.
/// </summary>
public static System.Collections.Generic.List <string> BowelSoundEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (BowelSoundEnum val in EnumHelper.GetValues(typeof (BowelSoundEnum)))     {
		values.Add(BowelSoundEnumToString (val));
		}
	return values ;
}
#endregion
#region AgeUnitEnum
/// <summary>
/// Six time units, from YEAR down to MINUTE. The text carries only the unit; no conversion between
/// units is done here.
/// </summary>
public static string AgeUnitEnumToString (AgeUnitEnum enumValue)  {
	switch (enumValue) {
		case AgeUnitEnum.YEAR:
			return ("YEAR" );
		case AgeUnitEnum.MONTH:
			return ("MONTH" );
		case AgeUnitEnum.WEEK:
			return ("WEEK" );
		case AgeUnitEnum.DAY:
			return ("DAY" );
		case AgeUnitEnum.HOUR:
			return ("HOUR" );
		case AgeUnitEnum.MINUTE:
			return ("MINUTE" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AgeUnitEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Returns the unit member for the collapsed text. For example, "DAY" gives AgeUnitEnum.DAY, and an
/// unlisted unit such as "SECOND" throws.
/// </summary>
public static AgeUnitEnum AgeUnitEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "YEAR" :
			return (AgeUnitEnum.YEAR );
		case "MONTH" :
			return (AgeUnitEnum.MONTH );
		case "WEEK" :
			return (AgeUnitEnum.WEEK );
		case "DAY" :
			return (AgeUnitEnum.DAY );
		case "HOUR" :
			return (AgeUnitEnum.HOUR );
		case "MINUTE" :
			return (AgeUnitEnum.MINUTE );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AgeUnitEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Builds a fresh list on every call, so callers may modify the returned list without affecting
/// later calls.
/// </summary>
public static System.Collections.Generic.List <string> AgeUnitEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (AgeUnitEnum val in EnumHelper.GetValues(typeof (AgeUnitEnum)))     {
		values.Add(AgeUnitEnumToString (val));
		}
	return values ;
}
#endregion
#region TransitionEnum
/// <summary>
/// Three members. NONE is an ordinary member with its own text "NONE", not a signal for a missing
/// value.
/// </summary>
public static string TransitionEnumToString (TransitionEnum enumValue)  {
	switch (enumValue) {
		case TransitionEnum.NONE:
			return ("NONE" );
		case TransitionEnum.MAIN_PATH:
			return ("MAIN_PATH" );
		case TransitionEnum.SIDE_TRACK:
			return ("SIDE_TRACK" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Text "NONE" returns TransitionEnum.NONE. An empty or absent value is not mapped to NONE here; it
/// goes through the same default branch as any other unmatched text.
/// </summary>
public static TransitionEnum TransitionEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "NONE" :
			return (TransitionEnum.NONE );
		case "MAIN_PATH" :
			return (TransitionEnum.MAIN_PATH );
		case "SIDE_TRACK" :
			return (TransitionEnum.SIDE_TRACK );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Returns the text forms for TransitionEnum in the order reported by EnumHelper.GetValues.
/// </summary>
public static System.Collections.Generic.List <string> TransitionEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (TransitionEnum val in EnumHelper.GetValues(typeof (TransitionEnum)))     {
		values.Add(TransitionEnumToString (val));
		}
	return values ;
}
#endregion
#region EyeLightSensitivityEnum
/// <summary>
/// Five members. The two one-sided members each encode both eyes in a single text, right side
/// first, as in "RIGHT_DIRECT_ONLY_LEFT_NONE".
/// </summary>
public static string EyeLightSensitivityEnumToString (EyeLightSensitivityEnum enumValue)  {
	switch (enumValue) {
		case EyeLightSensitivityEnum.NONE:
			return ("NONE" );
		case EyeLightSensitivityEnum.NORMAL:
			return ("NORMAL" );
		case EyeLightSensitivityEnum.SLOW:
			return ("SLOW" );
		case EyeLightSensitivityEnum.RIGHT_DIRECT_ONLY_LEFT_NONE:
			return ("RIGHT_DIRECT_ONLY_LEFT_NONE" );
		case EyeLightSensitivityEnum.RIGHT_NONE_LEFT_DIRECT_ONLY:
			return ("RIGHT_NONE_LEFT_DIRECT_ONLY" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyeLightSensitivityEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// "NONE" and "NORMAL" here return EyeLightSensitivityEnum members, independent of the same texts
/// in TransitionEnum or other enumerations.
/// </summary>
public static EyeLightSensitivityEnum EyeLightSensitivityEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "NONE" :
			return (EyeLightSensitivityEnum.NONE );
		case "NORMAL" :
			return (EyeLightSensitivityEnum.NORMAL );
		case "SLOW" :
			return (EyeLightSensitivityEnum.SLOW );
		case "RIGHT_DIRECT_ONLY_LEFT_NONE" :
			return (EyeLightSensitivityEnum.RIGHT_DIRECT_ONLY_LEFT_NONE );
		case "RIGHT_NONE_LEFT_DIRECT_ONLY" :
			return (EyeLightSensitivityEnum.RIGHT_NONE_LEFT_DIRECT_ONLY );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyeLightSensitivityEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Lists the five text forms through EyeLightSensitivityEnumToString, so the list matches what the
/// parser accepts.
/// </summary>
public static System.Collections.Generic.List <string> EyeLightSensitivityEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (EyeLightSensitivityEnum val in EnumHelper.GetValues(typeof (EyeLightSensitivityEnum)))     {
		values.Add(EyeLightSensitivityEnumToString (val));
		}
	return values ;
}
#endregion
#region MediaSizeEnum
/// <summary>
/// Five display sizes, with HIDDEN and CONTROLS_ONLY alongside the sized options; each maps to text
/// identical to its member name.
/// </summary>
public static string MediaSizeEnumToString (MediaSizeEnum enumValue)  {
	switch (enumValue) {
		case MediaSizeEnum.HIDDEN:
			return ("HIDDEN" );
		case MediaSizeEnum.CONTROLS_ONLY:
			return ("CONTROLS_ONLY" );
		case MediaSizeEnum.NORMAL:
			return ("NORMAL" );
		case MediaSizeEnum.FIT_TO_SCREEN:
			return ("FIT_TO_SCREEN" );
		case MediaSizeEnum.FULL_SCREEN:
			return ("FULL_SCREEN" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MediaSizeEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Parses one of the five size texts. For example, "FIT_TO_SCREEN" returns FIT_TO_SCREEN, while
/// "FIT TO SCREEN" with spaces does not match any case and throws.
/// </summary>
public static MediaSizeEnum MediaSizeEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "HIDDEN" :
			return (MediaSizeEnum.HIDDEN );
		case "CONTROLS_ONLY" :
			return (MediaSizeEnum.CONTROLS_ONLY );
		case "NORMAL" :
			return (MediaSizeEnum.NORMAL );
		case "FIT_TO_SCREEN" :
			return (MediaSizeEnum.FIT_TO_SCREEN );
		case "FULL_SCREEN" :
			return (MediaSizeEnum.FULL_SCREEN );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MediaSizeEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Returns the media size texts, one per value reported by EnumHelper.GetValues.
/// </summary>
public static System.Collections.Generic.List <string> MediaSizeEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (MediaSizeEnum val in EnumHelper.GetValues(typeof (MediaSizeEnum)))     {
		values.Add(MediaSizeEnumToString (val));
		}
	return values ;
}
#endregion
#region LungSoundEnum
/// <summary>
/// Eleven members, ending with NO_SOUND. BowelSoundEnum also uses the texts "NORMAL" and "NO_SOUND"
/// for its own, separate members.
/// </summary>
public static string LungSoundEnumToString (LungSoundEnum enumValue)  {
	switch (enumValue) {
		case LungSoundEnum.NORMAL:
			return ("NORMAL" );
		case LungSoundEnum.COARSE_CRACKLES:
			return ("COARSE_CRACKLES" );
		case LungSoundEnum.MEDIUM_CRACKLES:
			return ("MEDIUM_CRACKLES" );
		case LungSoundEnum.FINE_CRACKLES:
			return ("FINE_CRACKLES" );
		case LungSoundEnum.PLEURAL_RUB:
			return ("PLEURAL_RUB" );
		case LungSoundEnum.PNEUMONIA:
			return ("PNEUMONIA" );
		case LungSoundEnum.GURGLING_RHONCHI:
			return ("GURGLING_RHONCHI" );
		case LungSoundEnum.RHONCHI:
			return ("RHONCHI" );
		case LungSoundEnum.STRIDOR:
			return ("STRIDOR" );
		case LungSoundEnum.WHEEZES:
			return ("WHEEZES" );
		case LungSoundEnum.NO_SOUND:
			return ("NO_SOUND" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.LungSoundEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Same three-step pattern as the other parsers: collapse the input, then compare it ordinally
/// against the eleven texts, then throw with the original text if nothing matched.
/// </summary>
public static LungSoundEnum LungSoundEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "NORMAL" :
			return (LungSoundEnum.NORMAL );
		case "COARSE_CRACKLES" :
			return (LungSoundEnum.COARSE_CRACKLES );
		case "MEDIUM_CRACKLES" :
			return (LungSoundEnum.MEDIUM_CRACKLES );
		case "FINE_CRACKLES" :
			return (LungSoundEnum.FINE_CRACKLES );
		case "PLEURAL_RUB" :
			return (LungSoundEnum.PLEURAL_RUB );
		case "PNEUMONIA" :
			return (LungSoundEnum.PNEUMONIA );
		case "GURGLING_RHONCHI" :
			return (LungSoundEnum.GURGLING_RHONCHI );
		// "RHONCHI" and "GURGLING_RHONCHI" are distinct whole-string cases, so neither text can
		// select the other member.
		case "RHONCHI" :
			return (LungSoundEnum.RHONCHI );
		case "STRIDOR" :
			return (LungSoundEnum.STRIDOR );
		case "WHEEZES" :
			return (LungSoundEnum.WHEEZES );
		case "NO_SOUND" :
			return (LungSoundEnum.NO_SOUND );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.LungSoundEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Lists the eleven lung sound texts, assuming GetValues reports only the members handled by
/// LungSoundEnumToString.
/// </summary>
public static System.Collections.Generic.List <string> LungSoundEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (LungSoundEnum val in EnumHelper.GetValues(typeof (LungSoundEnum)))     {
		values.Add(LungSoundEnumToString (val));
		}
	return values ;
}
#endregion
#region HeightUnitEnum
/// <summary>
/// Only two units, CM and INCH. The text names the unit only, and no height value is converted
/// between them.
/// </summary>
public static string HeightUnitEnumToString (HeightUnitEnum enumValue)  {
	switch (enumValue) {
		case HeightUnitEnum.CM:
			return ("CM" );
		case HeightUnitEnum.INCH:
			return ("INCH" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.HeightUnitEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// "CM" and "INCH" are the only accepted texts. Lower-case "cm" or the plural "INCHES" throw
/// LtInvalidValueException.
/// </summary>
public static HeightUnitEnum HeightUnitEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "CM" :
			return (HeightUnitEnum.CM );
		case "INCH" :
			return (HeightUnitEnum.INCH );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.HeightUnitEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Returns two entries when the enumeration has only the two members handled above.
/// </summary>
public static System.Collections.Generic.List <string> HeightUnitEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (HeightUnitEnum val in EnumHelper.GetValues(typeof (HeightUnitEnum)))     {
		values.Add(HeightUnitEnumToString (val));
		}
	return values ;
}
#endregion
#region BreathingPatternEnum
/// <summary>
/// Three breathing patterns, with NORMAL sharing its text with several other enumerations in this
/// class.
/// </summary>
public static string BreathingPatternEnumToString (BreathingPatternEnum enumValue)  {
	switch (enumValue) {
		case BreathingPatternEnum.NORMAL:
			return ("NORMAL" );
		case BreathingPatternEnum.RETRACTION:
			return ("RETRACTION" );
		case BreathingPatternEnum.SEESAW:
			return ("SEESAW" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BreathingPatternEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Parses the three pattern texts. For example, "SEESAW" gives SEESAW, while "SEE_SAW" throws
/// because no case matches it.
/// </summary>
public static BreathingPatternEnum BreathingPatternEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "NORMAL" :
			return (BreathingPatternEnum.NORMAL );
		case "RETRACTION" :
			return (BreathingPatternEnum.RETRACTION );
		case "SEESAW" :
			return (BreathingPatternEnum.SEESAW );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BreathingPatternEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Each entry is produced by BreathingPatternEnumToString, so every name in the list is accepted by
/// BreathingPatternEnumFromString.
/// </summary>
public static System.Collections.Generic.List <string> BreathingPatternEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (BreathingPatternEnum val in EnumHelper.GetValues(typeof (BreathingPatternEnum)))     {
		values.Add(BreathingPatternEnumToString (val));
		}
	return values ;
}
#endregion
#region EyePupilSizeEnum
/// <summary>
/// Three sizes, SMALL, NORMAL and LARGE. The member order in this switch says nothing about the
/// underlying numeric values of the enum.
/// </summary>
public static string EyePupilSizeEnumToString (EyePupilSizeEnum enumValue)  {
	switch (enumValue) {
		case EyePupilSizeEnum.SMALL:
			return ("SMALL" );
		case EyePupilSizeEnum.NORMAL:
			return ("NORMAL" );
		case EyePupilSizeEnum.LARGE:
			return ("LARGE" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyePupilSizeEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Returns the pupil size member for one of the three texts, and throws for anything else,
/// including an empty string that collapses to nothing.
/// </summary>
public static EyePupilSizeEnum EyePupilSizeEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "SMALL" :
			return (EyePupilSizeEnum.SMALL );
		case "NORMAL" :
			return (EyePupilSizeEnum.NORMAL );
		case "LARGE" :
			return (EyePupilSizeEnum.LARGE );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyePupilSizeEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Lists the pupil size texts in the order that EnumHelper.GetValues reports the values.
/// </summary>
public static System.Collections.Generic.List <string> EyePupilSizeEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (EyePupilSizeEnum val in EnumHelper.GetValues(typeof (EyePupilSizeEnum)))     {
		values.Add(EyePupilSizeEnumToString (val));
		}
	return values ;
}
#endregion
#region StomachDistentionEnum
/// <summary>
/// Three states. DISABLED, ENABLED and INFLATED are separate members, each written as text
/// identical to its name.
/// </summary>
public static string StomachDistentionEnumToString (StomachDistentionEnum enumValue)  {
	switch (enumValue) {
		case StomachDistentionEnum.DISABLED:
			return ("DISABLED" );
		case StomachDistentionEnum.ENABLED:
			return ("ENABLED" );
		case StomachDistentionEnum.INFLATED:
			return ("INFLATED" );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.StomachDistentionEnum [" + enumValue.ToString() + "]" );
		}
}

/// <summary>
/// Parses the three state texts. For example, "INFLATED" returns INFLATED, and any other collapsed
/// text throws.
/// </summary>
public static StomachDistentionEnum StomachDistentionEnumFromString(string enumValue)  {
	switch (WhitespaceUtils.Collapse(enumValue)) {
		case "DISABLED" :
			return (StomachDistentionEnum.DISABLED );
		case "ENABLED" :
			return (StomachDistentionEnum.ENABLED );
		case "INFLATED" :
			return (StomachDistentionEnum.INFLATED );
		default:
			throw new LtInvalidValueException ("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.StomachDistentionEnum [" + enumValue + "]" );
		}
}

/// <summary>
/// Last of the name lists in this class; it follows the same pattern and can throw if GetValues
/// reports a value without a ToString case.
/// </summary>
public static System.Collections.Generic.List <string> StomachDistentionEnumNames() {
	System.Collections.Generic.List <string> values = new System.Collections.Generic.List <string> ();
	foreach (StomachDistentionEnum val in EnumHelper.GetValues(typeof (StomachDistentionEnum)))     {
		values.Add(StomachDistentionEnumToString (val));
		}
	return values ;
}
#endregion

}	 

	}
