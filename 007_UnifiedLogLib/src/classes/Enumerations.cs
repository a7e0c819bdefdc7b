/*
 * Declares eight enums (edit status, correctness, units, scale units, waveform kinds, event kinds
 * and event parameter names) and, for each of them, maps every member to and from one fixed text
 * token. Each ToString method switches on the member and returns its token. Each FromString method
 * passes the input through WhitespaceUtils.Collapse and switches on the result to get the member
 * back. Each Names method walks Enum.GetValues and feeds every value through the matching
 * ToString. The methods share no state, so the token table inside each ToString and FromString
 * pair has to be kept in step by hand, and any value or text without a case ends in
 * LtInvalidValueException.
 */
namespace Zalrevel.UnifiedLogLib
{

  using System;

  /// <summary>
  /// Holds only nested enums and static methods, with no instance members, so an instance has
  /// nothing to offer and callers go through the type name. For example,
  /// Enumerations.TYPEUnitToString(Enumerations.TYPEUnit.Ms) returns "ms", and
  /// Enumerations.TYPEUnitFromString("ms") returns TYPEUnit.Ms again.
  /// </summary>
  public class Enumerations
  {

    /// <summary>
    /// Three members numbered 0 to 2. NOT_APPLICABLE is 0, so a field of this type left at its
    /// default value reads as NOT_APPLICABLE rather than CORRECT or WRONG. The tokens used by
    /// CorrectnessEnumToString and CorrectnessEnumFromString equal the member names exactly, in
    /// upper case with the underscore kept.
    /// </summary>
    public enum CorrectnessEnum
    {
      NOT_APPLICABLE = 0,
      CORRECT = 1,
      WRONG = 2,
    }
    /// <summary>
    /// Four members numbered 0 to 3, with ORIGINAL at 0 and therefore the default of an unset
    /// field. The last member is spelled new_ in code, but its token is NEW. Text built from the
    /// member name with ToString() would read new_, which EditStatusEnumFromString rejects, so
    /// tokens have to come from EditStatusEnumToString.
    /// </summary>
    public enum EditStatusEnum
    {
      ORIGINAL = 0,
      ORIGINAL_HIDDEN = 1,
      EDITED = 2,
      new_ = 3,
    }

    /// <summary>
    /// Thirty-six members numbered 0 to 35 with no gaps, in source order. Every member except
    /// event_ has a token equal to its own name in PascalCase, such as CprSessionScore; event_ is
    /// written and read as Event. The numbers are explicit, so a new member added at the end as 36
    /// leaves every existing number alone. Inserting one in the middle and renumbering would shift
    /// every later member and change the order TYPEEventNames returns.
    /// </summary>
    public enum TYPEEvent
    {
      /// <summary>
      /// ShockDelivered is 0, so an unset TYPEEvent field reads as ShockDelivered. Apart from
      /// event_, it is the only member without the Cpr prefix, and since the prefix is part of the
      /// token, text for this member has no Cpr in front.
      /// </summary>
      ShockDelivered = 0,
      /// <summary>
      /// Members 1 to 7 concern ventilation, covering volume (1, 2), rate (3, 4) and flow rate (5
      /// to 7). Names such as CprVentLittleMoreVolume and CprVentMoreVolume are distinct members
      /// with distinct tokens and numbers; nothing in this class orders or ranks them beyond their
      /// numbers.
      /// </summary>
      CprVentLittleMoreVolume = 1,
      CprVentMoreVolume = 2,
      CprVentMoreOftenRate = 3,
      CprVentLessOftenRate = 4,
      CprVentSlowerFlowrate = 5,
      CprVentLittleSlowerFlowrate = 6,
      CprVentFasterFlowrate = 7,
      /// <summary>
      /// Members 8 to 15 concern compressions: depth at 8 to 11 and rate at 12 to 15, each with a
      /// Little variant beside the plain one. For example CprPressLittleDeeper is 8 and
      /// CprPressDeeper is 9.
      /// </summary>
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
      /// <summary>
      /// CprInactivityCPR ends in upper-case CPR while its neighbours use Comp and Vent. Tokens are
      /// matched case-sensitively, so "CprInactivityCpr" would not parse.
      /// </summary>
      CprInactivityCPR = 19,
      CprInactivityVent = 20,
      CprCompRate = 21,
      CprVentRate = 22,
      CprCompEvent = 23,
      CprVentEvent = 24,
      /// <summary>
      /// The session members are 25 to 27. CprCycleStatistics and CprCycleScore come after
      /// CprSpeakEvent as 33 and 34, so cycle and session members do not form one numeric range.
      /// </summary>
      CprSessionInfo = 25,
      CprSessionStatistics = 26,
      CprSessionScore = 27,
      CprAedEvent = 28,
      CprCprdEvent = 29,
      /// <summary>
      /// CprPacketLossStart and CprPacketLossEnd are separate consecutive members, 30 and 31. No
      /// method here pairs a start with its end; each converts on its own.
      /// </summary>
      CprPacketLossStart = 30,
      CprPacketLossEnd = 31,
      CprSpeakEvent = 32,
      CprCycleStatistics = 33,
      CprCycleScore = 34,
      /// <summary>
      /// The code name is event_ but the token is Event. Enum.ToString() on this member gives
      /// "event_", which TYPEEventFromString rejects.
      /// </summary>
      event_ = 35,
    }

    /// <summary>
    /// 235 members numbered 0 to 234 with no gaps. Each token is the member name with only its
    /// first letter lowered: CompRate becomes compRate and AedECGRhythm becomes aedECGRhythm, and
    /// the rest stays as is, underscores in the histogram bin names included. Numeric order does
    /// not keep prefixes together. For example, CompShallowDepthScoreReduction at 192 sits far from
    /// the main Comp block at 0 to 54.
    /// </summary>
    public enum TYPEEventParam
    {
      /// <summary>
      /// Members 0 to 54 all carry the Comp prefix. The names ending in ScoreReduction among them
      /// are 45 to 52 and 54, with CompOverallScore at 53 between them, so a range check such as 45
      /// to 54 for reductions would also catch one score.
      /// </summary>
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
      /// <summary>
      /// CompForceUnits and CompDepthUnits (11 and 12), like VentVolumeUnits (61), are parameter
      /// names only. This class does not link them to TYPEScaleUnits or TYPEUnit values.
      /// </summary>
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
      /// <summary>
      /// Members 55 to 88 carry the Vent prefix. VentMeanInflationTime and
      /// VentStdDeviationInflationTime continue it at 91 and 92, after InactivityTime and
      /// InactivityAverageTime at 89 and 90, so the Vent group is not one contiguous range.
      /// </summary>
      VentRate = 55,
      VentInflationTime = 56,
      VentNoFlowTime = 57,
      /// <summary>
      /// VentRawVolumeZ and VentVolumeZ keep the capital Z in their tokens, ventRawVolumeZ and
      /// ventVolumeZ, and differ from ventVolume only by that letter. The match is exact, so
      /// "ventVolumez" does not parse.
      /// </summary>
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
      /// <summary>
      /// Members 93 to 125 carry mixed prefixes such as Cpr, Manikin, RemoteControl and Time. The
      /// Manikin run here is 97 to 103, while ManikinVersion (182) and ManikinVentilationCount
      /// (221) lie outside it.
      /// </summary>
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
      /// <summary>
      /// StartTime and EndTime (106, 107) have the plain tokens startTime and endTime. These differ
      /// from compEndTime (15) and ventEndTime (66), so a lookup by token must use the full
      /// prefixed form to reach those.
      /// </summary>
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
      /// <summary>
      /// CprCardTimestamp has the token cprCardTimestamp with a lower-case s. TimeStamp at 216 has
      /// the token timeStamp with a capital S, so the two spellings are not interchangeable when
      /// parsing.
      /// </summary>
      CprCardTimestamp = 119,
      SessionDuration = 120,
      TimeFirstShock = 121,
      TimeFirstComp = 122,
      TimeFirstVent = 123,
      FlowTimePercentage = 124,
      NoFlowTime = 125,
      /// <summary>
      /// The histogram members form six blocks of six bins, numbered _0 to _5. The blocks are comp
      /// depth 126 to 131, comp release 132 to 137, comp rate 138 to 143, comp inactivity 144 to
      /// 149, vent volume 150 to 155 and vent rate 156 to 161. Within a block the value is the
      /// block start plus the bin digit, so CompHistogramRateBin_4 is 138 + 4 = 142. This holds
      /// only while no member is inserted inside or before the blocks.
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
      /// <summary>
      /// Members 162 to 172 carry the Aed prefix. More Aed members follow at 184 to 186, 188 to 191
      /// and 207, and all of them have tokens beginning with lower-case aed.
      /// </summary>
      AedEventType = 162,
      AedDelayedOnTime = 163,
      AedScenarioNumber = 164,
      AedScenarioFrameNumber = 165,
      AedRemoteScenarioNumber = 166,
      AedRemoteOtherButtonId = 167,
      AedRemoteApplyToAll = 168,
      /// <summary>
      /// Lowering only the first letter keeps ECG in capitals, which gives the tokens aedECGRhythm,
      /// aedECGPulseStatus and aedECGShockableStatus.
      /// </summary>
      AedECGRhythm = 169,
      AedECGPulseStatus = 170,
      AedECGShockableStatus = 171,
      AedType = 172,
      EventId = 173,
      UserEventType = 174,
      SimulationType = 175,
      /// <summary>
      /// The token isScoringModeAED ends in capital AED while other tokens begin with lower-case
      /// aed, so the case has to match exactly when parsing.
      /// </summary>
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
      /// <summary>
      /// Members 192 to 207 add score items for compressions, ventilations, the virtual rescuer and
      /// the AED. Some read close to other members: CompShallowDepthScoreReduction (192) and
      /// CompDepthShallowScoreReduction (213) are different members with different tokens, as are
      /// CompDeepDepthScoreReduction (47) and CompDepthDeepScoreReduction (212).
      /// </summary>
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
      /// <summary>
      /// Index, Duration, TimeStamp and Value (208, 209, 216, 217) have the short tokens index,
      /// duration, timeStamp and value. These carry no prefix, so they read the same whichever
      /// event they appear with.
      /// </summary>
      Index = 208,
      Duration = 209,
      /// <summary>
      /// SpeakEvent here is parameter 210 with the token speakEvent. It belongs to a different enum
      /// and has a different number from TYPEEvent.CprSpeakEvent (32).
      /// </summary>
      SpeakEvent = 210,
      CycleDuration = 211,
      CompDepthDeepScoreReduction = 212,
      CompDepthShallowScoreReduction = 213,
      CprCyclesAccepted = 214,
      CompletedScenario = 215,
      TimeStamp = 216,
      Value = 217,
      /// <summary>
      /// Members 218 to 234 come last. A new member numbered 235 or above leaves every existing
      /// number and the current order of TYPEEventParamNames unchanged.
      /// </summary>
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
      /// <summary>
      /// VentsPerMinute (232) is its own member with the token ventsPerMinute. It is neither
      /// VentRate (55) nor VentMeanRate (70), and its two score reductions follow at 233 and 234.
      /// </summary>
      VentsPerMinute = 232,
      VentsPerMinuteLowScoreReduction = 233,
      VentsPerMinuteHighScoreReduction = 234,
    }

    /// <summary>
    /// Five members numbered 0 to 4 with the tokens gram, milliG, mm, l and ml. MilliG, Mm and Ml
    /// share names and tokens with TYPEUnit members but not numbers: TYPEScaleUnits.Mm is 2, and
    /// casting it through int to TYPEUnit yields Rpm. Converting by token instead,
    /// TYPEUnitFromString(TYPEScaleUnitsToString(x)), works for milliG, mm and ml and throws for
    /// gram and l, which have no TYPEUnit case.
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
    /// Twenty-two members numbered 0 to 21, with None at 0, so an unset field reads as None. The
    /// tokens are the member names in lower case, except milliG, microG and J, which keep their
    /// capitals. Matching is case-sensitive, so "ms" gives Ms while "MS" throws.
    /// </summary>
    public enum TYPEUnit
    {
      None = 0,
      Bpm = 1,
      Rpm = 2,
      Lpm = 3,
      Percent = 4,
      Sec = 5,
      /// <summary>
      /// Sec (5) and S (6) are separate members with the tokens sec and s. Each reads back as
      /// itself, and neither is folded into the other.
      /// </summary>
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
    /// Six members numbered 0 to 5, with Other at 0 and therefore the default. The tokens are the
    /// names with the first letter lowered: other, chestForce, chestAccel, refAccel, comp and vent.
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
    /// Seven members numbered 0 to 6, with ISO at 0 and therefore the default. The tokens equal the
    /// member names in upper case, digits included, as in CMH2O. UnitEnum.PERCENT (5, token
    /// PERCENT) differs from TYPEUnit.Percent (4, token percent) in both number and case, so one
    /// cannot be parsed as the other.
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
    /// Gets the token for an EditStatusEnum member by switching on it. The four tokens are the
    /// member names, except new_, which maps to NEW. A value cast from an int that names no member,
    /// such as (EditStatusEnum)7, matches no case and falls to the default branch.
    /// </summary>
    public static String EditStatusEnumToString(Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.ORIGINAL:
          return "ORIGINAL";
        case Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.ORIGINAL_HIDDEN:
          return "ORIGINAL_HIDDEN";
        case Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.EDITED:
          return "EDITED";
        case Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.new_:
          return "NEW";
        default:
          // For an undefined value, enumValue.ToString() gives its number, so (EditStatusEnum)7
          // throws with "[7]" at the end of the message. No fallback token is returned, so the
          // call either yields one of the four tokens or throws.
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Reverses EditStatusEnumToString. The input first goes through WhitespaceUtils.Collapse, and
    /// the result is compared by exact, case-sensitive string equality, so "EDITED" parses while
    /// "Edited" and "new_" do not. Every token EditStatusEnumToString produces has a case here, so
    /// a value written by that method reads back as the same member.
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum EditStatusEnumFromString(string enumValue)
    {
      // The switch tests the collapsed string, but the message in the default branch quotes the
      // raw enumValue. A failure therefore shows the input as the caller passed it, before any
      // whitespace handling.
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "ORIGINAL":
          return Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.ORIGINAL;
        case "ORIGINAL_HIDDEN":
          return Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.ORIGINAL_HIDDEN;
        case "EDITED":
          return Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.EDITED;
        case "NEW":
          return Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.new_;
        default:
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Builds a new StringCollection of all EditStatusEnum tokens: ORIGINAL, ORIGINAL_HIDDEN,
    /// EDITED and NEW, in that order. Each call allocates a fresh collection, so a caller may add
    /// to or remove from the result without affecting later calls.
    /// </summary>
    public static System.Collections.Specialized.StringCollection EditStatusEnumNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum);
      // Enum.GetValues returns the declared values sorted by numeric value. Here that matches
      // source order because the members are numbered 0 to 3 in order. The loop never reaches the
      // throw in EditStatusEnumToString, because each value GetValues yields is a declared member
      // with a case.
      foreach (Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnumToString(currentVal));
      }

      return retVal;
    }

    /// <summary>
    /// Maps each of the 22 TYPEUnit members to its token. For example TYPEUnit.Us (19) gives "us"
    /// and TYPEUnit.J (21) gives "J". The cases cover 0 to 21 only, so any other int cast to
    /// TYPEUnit throws instead of returning text.
    /// </summary>
    public static String TYPEUnitToString(Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None:
          return "none";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Bpm:
          return "bpm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Rpm:
          return "rpm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Lpm:
          return "lpm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Percent:
          return "percent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Sec:
          return "sec";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.S:
          return "s";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Years:
          return "years";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Months:
          return "months";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Mins:
          return "mins";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Mm:
          return "mm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Hmm:
          return "hmm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Cm:
          return "cm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Vpm:
          return "vpm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Cpm:
          return "cpm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.MilliG:
          // milliG and microG keep an inner capital G, while G itself maps to lower-case g. The
          // three tokens differ by case or prefix, so each one reads back as its own member.
          return "milliG";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.MicroG:
          return "microG";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.G:
          return "g";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Ms:
          return "ms";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Us:
          return "us";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Ml:
          return "ml";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.J:
          // J is the only TYPEUnit token that is a single capital letter. TYPEUnitFromString
          // expects exactly "J", so "j" is rejected.
          return "J";
        default:
          // For example, (TYPEUnit)22 is one past the last member; it reaches this branch, and the
          // message ends with "[22]".
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Finds the TYPEUnit member whose token equals the collapsed input. Because the comparison is
    /// exact, "mm" gives TYPEUnit.Mm (10) while "Mm" or "MM" throws. The token sets of this method
    /// and TYPEUnitToString are identical, so writing a member and reading it back returns the same
    /// member.
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit TYPEUnitFromString(string enumValue)
    {
      // C# rejects duplicate case labels at compile time. Adding a token that repeats an existing
      // one, such as a second "mm", stops the build instead of silently shadowing the first.
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "none":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
        case "bpm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Bpm;
        case "rpm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Rpm;
        case "lpm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Lpm;
        case "percent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Percent;
        case "sec":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Sec;
        case "s":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.S;
        case "years":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Years;
        case "months":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Months;
        case "mins":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Mins;
        case "mm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Mm;
        case "hmm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Hmm;
        case "cm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Cm;
        case "vpm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Vpm;
        case "cpm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Cpm;
        case "milliG":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.MilliG;
        case "microG":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.MicroG;
        case "g":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.G;
        case "ms":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Ms;
        case "us":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Us;
        case "ml":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.Ml;
        case "J":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.J;
        default:
          // The raw input is quoted here, so a caller can see exactly which text failed, for
          // example "[MS]" for an upper-case attempt at ms.
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Returns the 22 TYPEUnit tokens in numeric order, from none, bpm and rpm at the start to ml
    /// and J at the end. The tokens are all different because TYPEUnitFromString could not compile
    /// with duplicate case labels, so the collection never holds the same token twice.
    /// </summary>
    public static System.Collections.Specialized.StringCollection TYPEUnitNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit);
      // The order follows numeric value via Enum.GetValues. Renumbering members would change the
      // order of this list even if the source order stayed the same.
      foreach (Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.TYPEUnitToString(currentVal));
      }

      return retVal;
    }

    /// <summary>
    /// Maps each of the seven UnitEnum members to its token, which equals the member name. For
    /// example UnitEnum.KPASCAL (6) gives "KPASCAL" and UnitEnum.ISO (0) gives "ISO".
    /// </summary>
    public static String UnitEnumToString(Zalrevel.UnifiedLogLib.Enumerations.UnitEnum enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.ISO:
          return "ISO";
        case Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.CELSIUS:
          return "CELSIUS";
        case Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.FAHRENHEIT:
          return "FAHRENHEIT";
        case Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.MMHG:
          return "MMHG";
        case Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.CMH2O:
          return "CMH2O";
        case Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.PERCENT:
          return "PERCENT";
        case Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.KPASCAL:
          return "KPASCAL";
        default:
          // Only 0 to 6 have cases; (UnitEnum)7 lands here, and the message ends with "[7]".
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.UnitEnum [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Parses a UnitEnum token after whitespace handling by WhitespaceUtils.Collapse. Only the
    /// seven upper-case tokens match, so "celsius" throws while "CELSIUS" gives UnitEnum.CELSIUS
    /// (1). "percent" is a TYPEUnit token, not a UnitEnum one, and fails here.
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.UnitEnum UnitEnumFromString(string enumValue)
    {
      // Only the collapsed text is compared. The error message below uses the original argument,
      // so the two can differ in whitespace.
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "ISO":
          return Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.ISO;
        case "CELSIUS":
          return Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.CELSIUS;
        case "FAHRENHEIT":
          return Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.FAHRENHEIT;
        case "MMHG":
          return Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.MMHG;
        case "CMH2O":
          return Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.CMH2O;
        case "PERCENT":
          return Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.PERCENT;
        case "KPASCAL":
          return Zalrevel.UnifiedLogLib.Enumerations.UnitEnum.KPASCAL;
        default:
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.UnitEnum [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Returns ISO, CELSIUS, FAHRENHEIT, MMHG, CMH2O, PERCENT and KPASCAL as a new
    /// StringCollection, in numeric order. Each call builds the list again from Enum.GetValues, so
    /// a member added to UnitEnum without a case in UnitEnumToString would make this method throw.
    /// </summary>
    public static System.Collections.Specialized.StringCollection UnitEnumNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.UnitEnum);
      foreach (Zalrevel.UnifiedLogLib.Enumerations.UnitEnum currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.UnitEnumToString(currentVal));
      }

      return retVal;
    }

    /// <summary>
    /// Maps each of the six TYPEWaveform members to its token: Other to "other", ChestForce to
    /// "chestForce", and so on through "vent". Only the first letter changes case, so "chestForce"
    /// keeps its capital F.
    /// </summary>
    public static String TYPEWaveformToString(Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.Other:
          return "other";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.ChestForce:
          return "chestForce";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.ChestAccel:
          return "chestAccel";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.RefAccel:
          return "refAccel";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.Comp:
          return "comp";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.Vent:
          return "vent";
        default:
          // Any int outside 0 to 5 cast to TYPEWaveform reaches this branch, for example
          // (TYPEWaveform)6 with the message ending "[6]".
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Parses a waveform token after whitespace handling. "chestAccel" gives ChestAccel (2), while
    /// "ChestAccel", the plain member name, throws because the token starts with a lower-case c.
    /// The shared text "comp" and "vent" maps only to TYPEWaveform members here; it does not refer
    /// to any TYPEEventParam member.
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform TYPEWaveformFromString(string enumValue)
    {
      // The cases and the tokens of TYPEWaveformToString match one to one, so the two methods stay
      // inverses only while both are edited together.
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "other":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.Other;
        case "chestForce":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.ChestForce;
        case "chestAccel":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.ChestAccel;
        case "refAccel":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.RefAccel;
        case "comp":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.Comp;
        case "vent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform.Vent;
        default:
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Returns other, chestForce, chestAccel, refAccel, comp and vent in that order, as a new
    /// StringCollection. The order follows the numbers 0 to 5 through Enum.GetValues.
    /// </summary>
    public static System.Collections.Specialized.StringCollection TYPEWaveformNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform);
      foreach (Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveform currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.TYPEWaveformToString(currentVal));
      }

      return retVal;
    }

    /// <summary>
    /// Maps each of the five TYPEScaleUnits members to its token, for example L (3) to "l" and Gram
    /// (0) to "gram". The tokens milliG, mm and ml are the same strings TYPEUnitToString writes for
    /// its own members with those names.
    /// </summary>
    public static String TYPEScaleUnitsToString(Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.Gram:
          return "gram";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.MilliG:
          return "milliG";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.Mm:
          return "mm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.L:
          return "l";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.Ml:
          return "ml";
        default:
          // Out-of-range values such as (TYPEScaleUnits)5 end here, and the message ends with
          // "[5]".
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Parses a scale-unit token. The same text can parse in more than one enum: "mm" gives
    /// TYPEScaleUnits.Mm (2) here and TYPEUnit.Mm (10) in TYPEUnitFromString. The caller's choice
    /// of method, not the text, decides which member and number result.
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits TYPEScaleUnitsFromString(string enumValue)
    {
      // The comparison is exact after collapsing whitespace, so "L" is rejected and only "l" gives
      // TYPEScaleUnits.L.
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "gram":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.Gram;
        case "milliG":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.MilliG;
        case "mm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.Mm;
        case "l":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.L;
        case "ml":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits.Ml;
        default:
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Returns gram, milliG, mm, l and ml in numeric order in a new StringCollection. No token
    /// repeats, since TYPEScaleUnitsFromString would not compile with duplicate case labels.
    /// </summary>
    public static System.Collections.Specialized.StringCollection TYPEScaleUnitsNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits);
      foreach (Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnits currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.TYPEScaleUnitsToString(currentVal));
      }

      return retVal;
    }

    /// <summary>
    /// Maps each of the 235 TYPEEventParam members to its token by lowering the first letter of the
    /// name. For example CompHistogramDepthBin_3 (129) gives "compHistogramDepthBin_3" and
    /// CprCardId (118) gives "cprCardId". A member added to the enum but not here makes this method
    /// throw for it, and TYPEEventParamNames then throws too.
    /// </summary>
    public static String TYPEEventParamToString(Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompRate:
          return "compRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepth:
          return "compDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompUndershootDepth:
          return "compUndershootDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPeakForce:
          return "compPeakForce";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompReleaseForce:
          return "compReleaseForce";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDutyCycle:
          return "compDutyCycle";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDutyCycleValid:
          return "compDutyCycleValid";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeaning:
          return "compLeaning";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeadingSlopeTime:
          return "compLeadingSlopeTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompTrailingSlopeTime:
          return "compTrailingSlopeTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompTime:
          return "compTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompForceUnits:
          return "compForceUnits";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthUnits:
          return "compDepthUnits";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompIncompleteRelease:
          return "compIncompleteRelease";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPeakTime:
          return "compPeakTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompEndTime:
          return "compEndTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompInstantaneousPeriod:
          return "compInstantaneousPeriod";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandposXiphoid:
          return "compHandposXiphoid";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompReleaseDepth:
          return "compReleaseDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompAbsolutePeakDepth:
          return "compAbsolutePeakDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeaningDepth:
          return "compLeaningDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeaningForce:
          return "compLeaningForce";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandposError:
          return "compHandposError";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompInactivity:
          return "compInactivity";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCount:
          return "compCount";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCyclesCount:
          return "compCyclesCount";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompWithRateInfo:
          return "compWithRateInfo";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectReleasePercentage:
          return "compCorrectReleasePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectRatePercentage:
          return "compCorrectRatePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompTooLowRatePercentage:
          return "compTooLowRatePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectDepthPercentage:
          return "compCorrectDepthPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectStrokeLengthPercentage:
          return "compCorrectStrokeLengthPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompAdequateDepthPercentage:
          return "compAdequateDepthPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanDepth:
          return "compMeanDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanRate:
          return "compMeanRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanStrokeLength:
          return "compMeanStrokeLength";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompScore:
          return "compScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompInactivityPeriodCount:
          return "compInactivityPeriodCount";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationDepth:
          return "compStdDeviationDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanReleaseDepth:
          return "compMeanReleaseDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationReleaseDepth:
          return "compStdDeviationReleaseDepth";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationRate:
          return "compStdDeviationRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandPosCorrectPercentage:
          return "compHandPosCorrectPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandPosXiphoidErrorPercentage:
          return "compHandPosXiphoidErrorPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationStrokeLength:
          return "compStdDeviationStrokeLength";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompReleaseScoreReduction:
          return "compReleaseScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthScoreReduction:
          return "compDepthScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDeepDepthScoreReduction:
          return "compDeepDepthScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompRateLowScoreReduction:
          return "compRateLowScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompRateHighScoreReduction:
          return "compRateHighScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandposScoreReduction:
          return "compHandposScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCyclesScoreReduction:
          return "compCyclesScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompFlowtimeScoreReduction:
          return "compFlowtimeScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompOverallScore:
          return "compOverallScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthStrokeLengthScoreReduction:
          return "compDepthStrokeLengthScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRate:
          return "ventRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInflationTime:
          return "ventInflationTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentNoFlowTime:
          return "ventNoFlowTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRawVolumeZ:
          return "ventRawVolumeZ";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVolumeZ:
          return "ventVolumeZ";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVolume:
          return "ventVolume";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVolumeUnits:
          return "ventVolumeUnits";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPeakTime:
          return "ventPeakTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentDuringCompression:
          return "ventDuringCompression";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInstantaneousPeriod:
          return "ventInstantaneousPeriod";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCount:
          return "ventCount";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentEndTime:
          return "ventEndTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectVolumePercentage:
          return "ventCorrectVolumePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooMuchVolumePercentage:
          return "ventTooMuchVolumePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentNotEnoughVolumePercentage:
          return "ventNotEnoughVolumePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentMeanRate:
          return "ventMeanRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentMeanVolume:
          return "ventMeanVolume";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentScore:
          return "ventScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCyclesCount:
          return "ventCyclesCount";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentStdDeviationVolume:
          return "ventStdDeviationVolume";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentStdDeviationRate:
          return "ventStdDeviationRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectRateCprPercentage:
          return "ventCorrectRateCprPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooHighRateCprPercentage:
          return "ventTooHighRateCprPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectRateVentOnlyPercentage:
          return "ventCorrectRateVentOnlyPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooHighRateVentOnlyPercentage:
          return "ventTooHighRateVentOnlyPercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectInflationTimePercentage:
          return "ventCorrectInflationTimePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooFastInflationTimePercentage:
          return "ventTooFastInflationTimePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentShallowScoreReduction:
          return "ventShallowScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentExcessiveScoreReduction:
          return "ventExcessiveScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRateLowScoreReduction:
          return "ventRateLowScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRateHighScoreReduction:
          return "ventRateHighScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPauseScoreReduction:
          return "ventPauseScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCyclesScoreReduction:
          return "ventCyclesScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentOverallScore:
          return "ventOverallScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.InactivityTime:
          return "inactivityTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.InactivityAverageTime:
          return "inactivityAverageTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentMeanInflationTime:
          return "ventMeanInflationTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentStdDeviationInflationTime:
          return "ventStdDeviationInflationTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ShockEnergy:
          return "shockEnergy";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprProtocol:
          return "cprProtocol";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Instructor:
          return "instructor";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Students:
          return "students";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinType:
          return "manikinType";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinFirmwareVersion:
          return "manikinFirmwareVersion";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinStiffness:
          return "manikinStiffness";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinName:
          return "manikinName";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinCompressionCount:
          return "manikinCompressionCount";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinRfidVersion:
          return "manikinRfidVersion";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinSkillGuideVersion:
          return "manikinSkillGuideVersion";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.RemoteControl:
          return "remoteControl";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.RemoteControlVersion:
          return "remoteControlVersion";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.StartTime:
          return "startTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.EndTime:
          return "endTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PrimaryAdvice:
          return "primaryAdvice";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SecondaryAdvice:
          return "secondaryAdvice";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.OverallScore:
          return "overallScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FlowTimeScore:
          return "flowTimeScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FlowFractionScoreReduction:
          return "flowFractionScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CategoryThresholdBasic:
          return "categoryThresholdBasic";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CategoryThresholdAdvanced:
          return "categoryThresholdAdvanced";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.WaveDelay:
          return "waveDelay";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SoftSurface:
          return "softSurface";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TotalTime:
          return "totalTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprCardId:
          return "cprCardId";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprCardTimestamp:
          return "cprCardTimestamp";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SessionDuration:
          return "sessionDuration";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeFirstShock:
          return "timeFirstShock";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeFirstComp:
          return "timeFirstComp";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeFirstVent:
          return "timeFirstVent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FlowTimePercentage:
          return "flowTimePercentage";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.NoFlowTime:
          return "noFlowTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_0:
          return "compHistogramDepthBin_0";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_1:
          return "compHistogramDepthBin_1";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_2:
          return "compHistogramDepthBin_2";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_3:
          return "compHistogramDepthBin_3";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_4:
          return "compHistogramDepthBin_4";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_5:
          return "compHistogramDepthBin_5";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_0:
          return "compHistogramReleaseBin_0";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_1:
          return "compHistogramReleaseBin_1";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_2:
          return "compHistogramReleaseBin_2";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_3:
          return "compHistogramReleaseBin_3";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_4:
          return "compHistogramReleaseBin_4";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_5:
          return "compHistogramReleaseBin_5";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_0:
          return "compHistogramRateBin_0";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_1:
          return "compHistogramRateBin_1";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_2:
          return "compHistogramRateBin_2";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_3:
          return "compHistogramRateBin_3";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_4:
          return "compHistogramRateBin_4";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_5:
          return "compHistogramRateBin_5";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_0:
          return "compHistogramInactivityBin_0";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_1:
          return "compHistogramInactivityBin_1";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_2:
          return "compHistogramInactivityBin_2";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_3:
          return "compHistogramInactivityBin_3";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_4:
          return "compHistogramInactivityBin_4";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_5:
          return "compHistogramInactivityBin_5";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_0:
          return "ventHistogramVolumeBin_0";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_1:
          return "ventHistogramVolumeBin_1";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_2:
          return "ventHistogramVolumeBin_2";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_3:
          return "ventHistogramVolumeBin_3";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_4:
          return "ventHistogramVolumeBin_4";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_5:
          return "ventHistogramVolumeBin_5";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_0:
          return "ventHistogramRateBin_0";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_1:
          return "ventHistogramRateBin_1";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_2:
          return "ventHistogramRateBin_2";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_3:
          return "ventHistogramRateBin_3";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_4:
          return "ventHistogramRateBin_4";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_5:
          return "ventHistogramRateBin_5";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedEventType:
          return "aedEventType";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedDelayedOnTime:
          return "aedDelayedOnTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedScenarioNumber:
          return "aedScenarioNumber";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedScenarioFrameNumber:
          return "aedScenarioFrameNumber";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedRemoteScenarioNumber:
          return "aedRemoteScenarioNumber";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedRemoteOtherButtonId:
          return "aedRemoteOtherButtonId";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedRemoteApplyToAll:
          return "aedRemoteApplyToAll";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedECGRhythm:
          return "aedECGRhythm";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedECGPulseStatus:
          return "aedECGPulseStatus";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedECGShockableStatus:
          return "aedECGShockableStatus";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedType:
          return "aedType";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.EventId:
          return "eventId";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.UserEventType:
          return "userEventType";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SimulationType:
          return "simulationType";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.IsScoringModeAED:
          return "isScoringModeAED";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MsgType:
          return "msgType";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MsgValue:
          return "msgValue";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Watch:
          return "watch";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VirtualRescuer:
          return "virtualRescuer";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Interrupted:
          return "interrupted";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinVersion:
          return "manikinVersion";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FirstCompletion:
          return "firstCompletion";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedCprStartTime:
          return "aedCprStartTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedAppliedPadsTime:
          return "aedAppliedPadsTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedShockDeliveredTime:
          return "aedShockDeliveredTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprScore:
          return "cprScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedScore:
          return "aedScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedAppliedPadsScore:
          return "aedAppliedPadsScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedShockDeliveredScore:
          return "aedShockDeliveredScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedCprStartedScore:
          return "aedCprStartedScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompShallowDepthScoreReduction:
          return "compShallowDepthScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPerSetFewScoreReduction:
          return "compPerSetFewScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPerSetManyScoreReduction:
          return "compPerSetManyScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCompressionReleaseScore:
          return "compCompressionReleaseScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCompressionDepthScore:
          return "compCompressionDepthScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCompressionRateScore:
          return "compCompressionRateScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandPositionScore:
          return "compHandPositionScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVentilationRateScore:
          return "ventVentilationRateScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVentilationVolumeScore:
          return "ventVentilationVolumeScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPerSetFewScoreReduction:
          return "ventPerSetFewScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPerSetManyScoreReduction:
          return "ventPerSetManyScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentNumPreVentilationsScoreReduction:
          return "ventNumPreVentilationsScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInflationTimeSlowScoreReduction:
          return "ventInflationTimeSlowScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInflationTimeFastScoreReduction:
          return "ventInflationTimeFastScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VirtualRescuerInterferenceScoreReduction:
          return "virtualRescuerInterferenceScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedInterferenceScoreReduction:
          return "aedInterferenceScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Index:
          return "index";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Duration:
          return "duration";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SpeakEvent:
          return "speakEvent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CycleDuration:
          return "cycleDuration";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthDeepScoreReduction:
          return "compDepthDeepScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthShallowScoreReduction:
          return "compDepthShallowScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprCyclesAccepted:
          return "cprCyclesAccepted";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompletedScenario:
          return "completedScenario";
        // The token here is timeStamp with a capital S, unlike cprCardTimestamp earlier in this
        // switch.
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeStamp:
          return "timeStamp";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Value:
          return "value";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PreVentsTooFewScoreReduction:
          return "preVentsTooFewScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PreVentsTooManyScoreReduction:
          return "preVentsTooManyScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.NumberOfPreVents:
          return "numberOfPreVents";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinVentilationCount:
          return "manikinVentilationCount";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MinNumberOfCompressionsPerCycle:
          return "minNumberOfCompressionsPerCycle";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MaxNumberOfCompressionsPerCycle:
          return "maxNumberOfCompressionsPerCycle";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AverageNumberOfCompressionsPerCycle:
          return "averageNumberOfCompressionsPerCycle";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCountNoErrors:
          return "compCountNoErrors";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MinNumberOfVentilationsPerCycle:
          return "minNumberOfVentilationsPerCycle";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MaxNumberOfVentilationsPerCycle:
          return "maxNumberOfVentilationsPerCycle";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AverageNumberOfVentilationsPerCycle:
          return "averageNumberOfVentilationsPerCycle";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AverageInflationTime:
          return "averageInflationTime";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PrimaryScoreContributor:
          return "primaryScoreContributor";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SecondaryScoreContributor:
          return "secondaryScoreContributor";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentsPerMinute:
          return "ventsPerMinute";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentsPerMinuteLowScoreReduction:
          return "ventsPerMinuteLowScoreReduction";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentsPerMinuteHighScoreReduction:
          return "ventsPerMinuteHighScoreReduction";
        default:
          // An int beyond 234 cast to TYPEEventParam, for example (TYPEEventParam)235, lands here
          // with "[235]" in the message.
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Parses an event parameter token after whitespace handling, with exact, case-sensitive
    /// matching. "compRate" gives CompRate (0) and "ventsPerMinuteHighScoreReduction" gives the
    /// last member (234), while "CompRate" or "comprate" throws. Each token produced by
    /// TYPEEventParamToString has a case here, so written values read back unchanged.
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam TYPEEventParamFromString(string enumValue)
    {
      // The string switch tests equality only, not prefixes, so "compHistogramDepthBin_6" throws
      // rather than landing near bin 5.
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "compRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompRate;
        case "compDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepth;
        case "compUndershootDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompUndershootDepth;
        case "compPeakForce":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPeakForce;
        case "compReleaseForce":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompReleaseForce;
        case "compDutyCycle":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDutyCycle;
        case "compDutyCycleValid":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDutyCycleValid;
        case "compLeaning":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeaning;
        case "compLeadingSlopeTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeadingSlopeTime;
        case "compTrailingSlopeTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompTrailingSlopeTime;
        case "compTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompTime;
        case "compForceUnits":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompForceUnits;
        case "compDepthUnits":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthUnits;
        case "compIncompleteRelease":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompIncompleteRelease;
        case "compPeakTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPeakTime;
        case "compEndTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompEndTime;
        case "compInstantaneousPeriod":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompInstantaneousPeriod;
        case "compHandposXiphoid":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandposXiphoid;
        case "compReleaseDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompReleaseDepth;
        case "compAbsolutePeakDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompAbsolutePeakDepth;
        case "compLeaningDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeaningDepth;
        case "compLeaningForce":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompLeaningForce;
        case "compHandposError":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandposError;
        case "compInactivity":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompInactivity;
        case "compCount":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCount;
        case "compCyclesCount":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCyclesCount;
        case "compWithRateInfo":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompWithRateInfo;
        case "compCorrectReleasePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectReleasePercentage;
        case "compCorrectRatePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectRatePercentage;
        case "compTooLowRatePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompTooLowRatePercentage;
        case "compCorrectDepthPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectDepthPercentage;
        case "compCorrectStrokeLengthPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCorrectStrokeLengthPercentage;
        case "compAdequateDepthPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompAdequateDepthPercentage;
        case "compMeanDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanDepth;
        case "compMeanRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanRate;
        case "compMeanStrokeLength":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanStrokeLength;
        case "compScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompScore;
        case "compInactivityPeriodCount":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompInactivityPeriodCount;
        case "compStdDeviationDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationDepth;
        case "compMeanReleaseDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompMeanReleaseDepth;
        case "compStdDeviationReleaseDepth":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationReleaseDepth;
        case "compStdDeviationRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationRate;
        case "compHandPosCorrectPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandPosCorrectPercentage;
        case "compHandPosXiphoidErrorPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandPosXiphoidErrorPercentage;
        case "compStdDeviationStrokeLength":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompStdDeviationStrokeLength;
        case "compReleaseScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompReleaseScoreReduction;
        case "compDepthScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthScoreReduction;
        case "compDeepDepthScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDeepDepthScoreReduction;
        case "compRateLowScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompRateLowScoreReduction;
        case "compRateHighScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompRateHighScoreReduction;
        case "compHandposScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandposScoreReduction;
        case "compCyclesScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCyclesScoreReduction;
        case "compFlowtimeScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompFlowtimeScoreReduction;
        case "compOverallScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompOverallScore;
        case "compDepthStrokeLengthScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthStrokeLengthScoreReduction;
        case "ventRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRate;
        case "ventInflationTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInflationTime;
        case "ventNoFlowTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentNoFlowTime;
        case "ventRawVolumeZ":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRawVolumeZ;
        case "ventVolumeZ":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVolumeZ;
        case "ventVolume":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVolume;
        case "ventVolumeUnits":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVolumeUnits;
        case "ventPeakTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPeakTime;
        case "ventDuringCompression":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentDuringCompression;
        case "ventInstantaneousPeriod":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInstantaneousPeriod;
        case "ventCount":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCount;
        case "ventEndTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentEndTime;
        case "ventCorrectVolumePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectVolumePercentage;
        case "ventTooMuchVolumePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooMuchVolumePercentage;
        case "ventNotEnoughVolumePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentNotEnoughVolumePercentage;
        case "ventMeanRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentMeanRate;
        case "ventMeanVolume":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentMeanVolume;
        case "ventScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentScore;
        case "ventCyclesCount":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCyclesCount;
        case "ventStdDeviationVolume":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentStdDeviationVolume;
        case "ventStdDeviationRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentStdDeviationRate;
        case "ventCorrectRateCprPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectRateCprPercentage;
        case "ventTooHighRateCprPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooHighRateCprPercentage;
        case "ventCorrectRateVentOnlyPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectRateVentOnlyPercentage;
        case "ventTooHighRateVentOnlyPercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooHighRateVentOnlyPercentage;
        case "ventCorrectInflationTimePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCorrectInflationTimePercentage;
        case "ventTooFastInflationTimePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentTooFastInflationTimePercentage;
        case "ventShallowScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentShallowScoreReduction;
        case "ventExcessiveScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentExcessiveScoreReduction;
        case "ventRateLowScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRateLowScoreReduction;
        case "ventRateHighScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentRateHighScoreReduction;
        case "ventPauseScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPauseScoreReduction;
        case "ventCyclesScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentCyclesScoreReduction;
        case "ventOverallScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentOverallScore;
        case "inactivityTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.InactivityTime;
        case "inactivityAverageTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.InactivityAverageTime;
        case "ventMeanInflationTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentMeanInflationTime;
        case "ventStdDeviationInflationTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentStdDeviationInflationTime;
        case "shockEnergy":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ShockEnergy;
        case "cprProtocol":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprProtocol;
        case "instructor":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Instructor;
        case "students":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Students;
        case "manikinType":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinType;
        case "manikinFirmwareVersion":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinFirmwareVersion;
        case "manikinStiffness":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinStiffness;
        case "manikinName":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinName;
        case "manikinCompressionCount":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinCompressionCount;
        case "manikinRfidVersion":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinRfidVersion;
        case "manikinSkillGuideVersion":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinSkillGuideVersion;
        case "remoteControl":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.RemoteControl;
        case "remoteControlVersion":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.RemoteControlVersion;
        case "startTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.StartTime;
        case "endTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.EndTime;
        case "primaryAdvice":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PrimaryAdvice;
        case "secondaryAdvice":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SecondaryAdvice;
        case "overallScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.OverallScore;
        case "flowTimeScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FlowTimeScore;
        case "flowFractionScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FlowFractionScoreReduction;
        case "categoryThresholdBasic":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CategoryThresholdBasic;
        case "categoryThresholdAdvanced":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CategoryThresholdAdvanced;
        case "waveDelay":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.WaveDelay;
        case "softSurface":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SoftSurface;
        case "totalTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TotalTime;
        case "cprCardId":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprCardId;
        case "cprCardTimestamp":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprCardTimestamp;
        case "sessionDuration":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SessionDuration;
        case "timeFirstShock":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeFirstShock;
        case "timeFirstComp":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeFirstComp;
        case "timeFirstVent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeFirstVent;
        case "flowTimePercentage":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FlowTimePercentage;
        case "noFlowTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.NoFlowTime;
        case "compHistogramDepthBin_0":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_0;
        case "compHistogramDepthBin_1":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_1;
        case "compHistogramDepthBin_2":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_2;
        case "compHistogramDepthBin_3":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_3;
        case "compHistogramDepthBin_4":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_4;
        case "compHistogramDepthBin_5":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramDepthBin_5;
        case "compHistogramReleaseBin_0":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_0;
        case "compHistogramReleaseBin_1":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_1;
        case "compHistogramReleaseBin_2":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_2;
        case "compHistogramReleaseBin_3":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_3;
        case "compHistogramReleaseBin_4":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_4;
        case "compHistogramReleaseBin_5":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramReleaseBin_5;
        case "compHistogramRateBin_0":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_0;
        case "compHistogramRateBin_1":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_1;
        case "compHistogramRateBin_2":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_2;
        case "compHistogramRateBin_3":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_3;
        case "compHistogramRateBin_4":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_4;
        case "compHistogramRateBin_5":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramRateBin_5;
        case "compHistogramInactivityBin_0":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_0;
        case "compHistogramInactivityBin_1":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_1;
        case "compHistogramInactivityBin_2":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_2;
        case "compHistogramInactivityBin_3":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_3;
        case "compHistogramInactivityBin_4":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_4;
        case "compHistogramInactivityBin_5":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHistogramInactivityBin_5;
        case "ventHistogramVolumeBin_0":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_0;
        case "ventHistogramVolumeBin_1":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_1;
        case "ventHistogramVolumeBin_2":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_2;
        case "ventHistogramVolumeBin_3":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_3;
        case "ventHistogramVolumeBin_4":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_4;
        case "ventHistogramVolumeBin_5":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramVolumeBin_5;
        case "ventHistogramRateBin_0":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_0;
        case "ventHistogramRateBin_1":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_1;
        case "ventHistogramRateBin_2":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_2;
        case "ventHistogramRateBin_3":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_3;
        case "ventHistogramRateBin_4":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_4;
        case "ventHistogramRateBin_5":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentHistogramRateBin_5;
        case "aedEventType":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedEventType;
        case "aedDelayedOnTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedDelayedOnTime;
        case "aedScenarioNumber":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedScenarioNumber;
        case "aedScenarioFrameNumber":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedScenarioFrameNumber;
        case "aedRemoteScenarioNumber":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedRemoteScenarioNumber;
        case "aedRemoteOtherButtonId":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedRemoteOtherButtonId;
        case "aedRemoteApplyToAll":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedRemoteApplyToAll;
        case "aedECGRhythm":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedECGRhythm;
        case "aedECGPulseStatus":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedECGPulseStatus;
        case "aedECGShockableStatus":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedECGShockableStatus;
        case "aedType":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedType;
        case "eventId":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.EventId;
        case "userEventType":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.UserEventType;
        case "simulationType":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SimulationType;
        case "isScoringModeAED":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.IsScoringModeAED;
        case "msgType":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MsgType;
        case "msgValue":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MsgValue;
        case "watch":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Watch;
        case "virtualRescuer":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VirtualRescuer;
        case "interrupted":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Interrupted;
        case "manikinVersion":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinVersion;
        case "firstCompletion":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.FirstCompletion;
        case "aedCprStartTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedCprStartTime;
        case "aedAppliedPadsTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedAppliedPadsTime;
        case "aedShockDeliveredTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedShockDeliveredTime;
        case "cprScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprScore;
        case "aedScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedScore;
        case "aedAppliedPadsScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedAppliedPadsScore;
        case "aedShockDeliveredScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedShockDeliveredScore;
        case "aedCprStartedScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedCprStartedScore;
        case "compShallowDepthScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompShallowDepthScoreReduction;
        case "compPerSetFewScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPerSetFewScoreReduction;
        case "compPerSetManyScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompPerSetManyScoreReduction;
        case "compCompressionReleaseScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCompressionReleaseScore;
        case "compCompressionDepthScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCompressionDepthScore;
        case "compCompressionRateScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCompressionRateScore;
        case "compHandPositionScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompHandPositionScore;
        case "ventVentilationRateScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVentilationRateScore;
        case "ventVentilationVolumeScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentVentilationVolumeScore;
        case "ventPerSetFewScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPerSetFewScoreReduction;
        case "ventPerSetManyScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentPerSetManyScoreReduction;
        case "ventNumPreVentilationsScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentNumPreVentilationsScoreReduction;
        case "ventInflationTimeSlowScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInflationTimeSlowScoreReduction;
        case "ventInflationTimeFastScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentInflationTimeFastScoreReduction;
        case "virtualRescuerInterferenceScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VirtualRescuerInterferenceScoreReduction;
        case "aedInterferenceScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AedInterferenceScoreReduction;
        case "index":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Index;
        case "duration":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Duration;
        case "speakEvent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SpeakEvent;
        case "cycleDuration":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CycleDuration;
        case "compDepthDeepScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthDeepScoreReduction;
        case "compDepthShallowScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompDepthShallowScoreReduction;
        case "cprCyclesAccepted":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CprCyclesAccepted;
        case "completedScenario":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompletedScenario;
        case "timeStamp":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.TimeStamp;
        case "value":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.Value;
        case "preVentsTooFewScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PreVentsTooFewScoreReduction;
        case "preVentsTooManyScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PreVentsTooManyScoreReduction;
        case "numberOfPreVents":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.NumberOfPreVents;
        case "manikinVentilationCount":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.ManikinVentilationCount;
        case "minNumberOfCompressionsPerCycle":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MinNumberOfCompressionsPerCycle;
        case "maxNumberOfCompressionsPerCycle":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MaxNumberOfCompressionsPerCycle;
        case "averageNumberOfCompressionsPerCycle":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AverageNumberOfCompressionsPerCycle;
        case "compCountNoErrors":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.CompCountNoErrors;
        case "minNumberOfVentilationsPerCycle":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MinNumberOfVentilationsPerCycle;
        case "maxNumberOfVentilationsPerCycle":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.MaxNumberOfVentilationsPerCycle;
        case "averageNumberOfVentilationsPerCycle":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AverageNumberOfVentilationsPerCycle;
        case "averageInflationTime":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.AverageInflationTime;
        case "primaryScoreContributor":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.PrimaryScoreContributor;
        case "secondaryScoreContributor":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.SecondaryScoreContributor;
        case "ventsPerMinute":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentsPerMinute;
        case "ventsPerMinuteLowScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentsPerMinuteLowScoreReduction;
        case "ventsPerMinuteHighScoreReduction":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam.VentsPerMinuteHighScoreReduction;
        default:
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Returns all 235 event parameter tokens in numeric order, from compRate to
    /// ventsPerMinuteHighScoreReduction, in a new StringCollection. The order follows the numbers,
    /// so the histogram tokens come out as six consecutive runs of _0 to _5.
    /// </summary>
    public static System.Collections.Specialized.StringCollection TYPEEventParamNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam);
      // Each pass calls TYPEEventParamToString. If a value has no case there, the whole call
      // throws and returns no partial list.
      foreach (Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParamToString(currentVal));
      }

      return retVal;
    }

    /// <summary>
    /// Maps each of the 36 TYPEEvent members to its token. All tokens keep the member name
    /// unchanged except event_, which gives "Event". For example CprPacketLossEnd (31) gives
    /// "CprPacketLossEnd".
    /// </summary>
    public static String TYPEEventToString(Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.ShockDelivered:
          return "ShockDelivered";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentLittleMoreVolume:
          return "CprVentLittleMoreVolume";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentMoreVolume:
          return "CprVentMoreVolume";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentMoreOftenRate:
          return "CprVentMoreOftenRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentLessOftenRate:
          return "CprVentLessOftenRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentSlowerFlowrate:
          return "CprVentSlowerFlowrate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentLittleSlowerFlowrate:
          return "CprVentLittleSlowerFlowrate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentFasterFlowrate:
          return "CprVentFasterFlowrate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressLittleDeeper:
          return "CprPressLittleDeeper";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressDeeper:
          return "CprPressDeeper";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressNotQuiteSoDeep:
          return "CprPressNotQuiteSoDeep";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressNotSoDeep:
          return "CprPressNotSoDeep";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressLittleFasterRate:
          return "CprPressLittleFasterRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressFasterRate:
          return "CprPressFasterRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressLittleSlowerRate:
          return "CprPressLittleSlowerRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressSlowerRate:
          return "CprPressSlowerRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprDutyCycleFeedback:
          return "CprDutyCycleFeedback";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprLeaningFeedback:
          return "CprLeaningFeedback";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprInactivityComp:
          return "CprInactivityComp";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprInactivityCPR:
          return "CprInactivityCPR";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprInactivityVent:
          return "CprInactivityVent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCompRate:
          return "CprCompRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentRate:
          return "CprVentRate";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCompEvent:
          return "CprCompEvent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentEvent:
          return "CprVentEvent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSessionInfo:
          return "CprSessionInfo";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSessionStatistics:
          return "CprSessionStatistics";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSessionScore:
          return "CprSessionScore";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprAedEvent:
          return "CprAedEvent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCprdEvent:
          return "CprCprdEvent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPacketLossStart:
          return "CprPacketLossStart";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPacketLossEnd:
          return "CprPacketLossEnd";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSpeakEvent:
          return "CprSpeakEvent";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCycleStatistics:
          return "CprCycleStatistics";
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCycleScore:
          return "CprCycleScore";
        // The underscore is dropped and the first letter raised here, so the token Event differs
        // from the code name event_.
        case Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.event_:
          return "Event";
        default:
          // An int outside 0 to 35 cast to TYPEEvent, for example (TYPEEvent)36, reaches this
          // branch with "[36]" in the message.
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Parses a TYPEEvent token after whitespace handling. Tokens keep their leading capital, so
    /// "CprCompEvent" gives CprCompEvent (23) while "cprCompEvent", the style used for event
    /// parameter tokens, throws. "Event" gives event_ (35).
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent TYPEEventFromString(string enumValue)
    {
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "ShockDelivered":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.ShockDelivered;
        case "CprVentLittleMoreVolume":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentLittleMoreVolume;
        case "CprVentMoreVolume":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentMoreVolume;
        case "CprVentMoreOftenRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentMoreOftenRate;
        case "CprVentLessOftenRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentLessOftenRate;
        case "CprVentSlowerFlowrate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentSlowerFlowrate;
        case "CprVentLittleSlowerFlowrate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentLittleSlowerFlowrate;
        case "CprVentFasterFlowrate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentFasterFlowrate;
        case "CprPressLittleDeeper":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressLittleDeeper;
        case "CprPressDeeper":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressDeeper;
        case "CprPressNotQuiteSoDeep":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressNotQuiteSoDeep;
        case "CprPressNotSoDeep":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressNotSoDeep;
        case "CprPressLittleFasterRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressLittleFasterRate;
        case "CprPressFasterRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressFasterRate;
        case "CprPressLittleSlowerRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressLittleSlowerRate;
        case "CprPressSlowerRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPressSlowerRate;
        case "CprDutyCycleFeedback":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprDutyCycleFeedback;
        case "CprLeaningFeedback":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprLeaningFeedback;
        case "CprInactivityComp":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprInactivityComp;
        case "CprInactivityCPR":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprInactivityCPR;
        case "CprInactivityVent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprInactivityVent;
        case "CprCompRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCompRate;
        case "CprVentRate":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentRate;
        case "CprCompEvent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCompEvent;
        case "CprVentEvent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprVentEvent;
        case "CprSessionInfo":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSessionInfo;
        case "CprSessionStatistics":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSessionStatistics;
        case "CprSessionScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSessionScore;
        case "CprAedEvent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprAedEvent;
        case "CprCprdEvent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCprdEvent;
        case "CprPacketLossStart":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPacketLossStart;
        case "CprPacketLossEnd":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprPacketLossEnd;
        case "CprSpeakEvent":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprSpeakEvent;
        case "CprCycleStatistics":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCycleStatistics;
        case "CprCycleScore":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.CprCycleScore;
        // Only "Event" reaches event_; "event_" and "event" both fall to the default branch and
        // throw.
        case "Event":
          return Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent.event_;
        default:
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Returns all 36 TYPEEvent tokens in numeric order, from ShockDelivered to Event, in a new
    /// StringCollection. Event is last because event_ has the highest number, 35.
    /// </summary>
    public static System.Collections.Specialized.StringCollection TYPEEventNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent);
      foreach (Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.TYPEEventToString(currentVal));
      }

      return retVal;
    }

    /// <summary>
    /// Maps the three CorrectnessEnum members to NOT_APPLICABLE, CORRECT and WRONG, each identical
    /// to the member name. Since the names and tokens match, Enum.ToString() would give the same
    /// text here, unlike for new_ and event_.
    /// </summary>
    public static String CorrectnessEnumToString(Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum enumValue)
    {
      switch (enumValue)
      {
        case Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE:
          return "NOT_APPLICABLE";
        case Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.CORRECT:
          return "CORRECT";
        case Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.WRONG:
          return "WRONG";
        default:
          // Any int other than 0, 1 or 2 cast to CorrectnessEnum reaches this branch, for example
          // (CorrectnessEnum)3 with "[3]" in the message.
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum [" + enumValue.ToString() + "]");
      }
    }

    /// <summary>
    /// Parses a correctness token after whitespace handling, with exact, case-sensitive matching.
    /// "WRONG" gives WRONG (2), while "Wrong" or "NOT APPLICABLE" with a space instead of the
    /// underscore throws.
    /// </summary>
    public static Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum CorrectnessEnumFromString(string enumValue)
    {
      switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
      {
        case "NOT_APPLICABLE":
          return Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE;
        case "CORRECT":
          return Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.CORRECT;
        case "WRONG":
          return Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.WRONG;
        default:
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum [" + enumValue + "]");
      }
    }

    /// <summary>
    /// Returns NOT_APPLICABLE, CORRECT and WRONG in that order, in a new StringCollection. The
    /// order follows the numbers 0 to 2 returned by Enum.GetValues.
    /// </summary>
    public static System.Collections.Specialized.StringCollection CorrectnessEnumNames()
    {
      System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
      System.Type enumType = typeof(Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum);
      foreach (Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum currentVal in Enum.GetValues(enumType))
      {
        retVal.Add(Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnumToString(currentVal));
      }

      return retVal;
    }
  }
}
