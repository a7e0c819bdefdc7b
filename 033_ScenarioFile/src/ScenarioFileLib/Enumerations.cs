/*
 * Defines the enumerations of the scenario file library and converts several of them to and from
 * text. For sex, weight unit, antenna and CTG pattern, three methods work together. A ToString
 * method maps each member to an upper-case token spelled like its name. A FromString method passes
 * the input through WhitespaceUtils.Collapse and maps the token back. A Names method builds the
 * list of all tokens by sending every value from EnumHelper.GetValues through the ToString method.
 * Both directions throw LtInvalidValueException for anything outside the declared members, so a
 * member added to one of these enums needs a matching case in both switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFileLib
{
public partial class Enumerations
{
    /// <summary>
    /// Values are implicit and count up from YEAR as 0, so YEAR is also what an unassigned field of
    /// this type holds. Inserting or reordering members changes the numbers of every member after
    /// the change.
    /// </summary>
    public enum AgeUnitEnum
    {
        YEAR,
        MONTH,
        WEEK,
        DAY,
        HOUR,
        MINUTE
    }
    /// <summary>
    /// Values are implicit and count from 0 in declaration order. A stored integer therefore maps
    /// back to the same member only while no member is inserted or moved above it.
    /// AllResponsesEnumNames gives the text form of every member.
    /// </summary>
    public enum AllResponsesEnum
    {
        ZalrevelResponseAGTinAGT_Percent,
        ZalrevelResponseAGTetAGT_Percent,
        ZalrevelResponseAGTinAGTetAGTTrendMin_Percent,
        ZalrevelResponseAGTinAGTetAGTTrendMax_Percent,
        ZalrevelResponseAirwayAirFlowBlocked,
        ZalrevelResponseAirwayLungResistanceRight_Percent,
        ZalrevelResponseAirwayLungResistanceLeft_Percent,
        ZalrevelResponseAirwayLungCompliance_Percent,
        ZalrevelResponseAirwayLungComplianceRight_Percent,
        ZalrevelResponseAirwayLungComplianceLeft_Percent,
        ZalrevelResponseAirwayStomachDistension,
        ZalrevelResponseAirwayStomachDistentionVer2,
        ZalrevelResponseAirwayStomachDistentionReleaseAir,
        ZalrevelResponseAirwayStomachDistentionInflate,
        ZalrevelResponseAirwayStomachDistentionEnabled,
        ZalrevelResponseAirwayTongueFallback,
        ZalrevelResponseAirwayTongueEdema_Percent,
        ZalrevelResponseAirwayPneumothoraxRight,
        ZalrevelResponseAirwayPneumothoraxLeft,
        ZalrevelResponseAirwayPneumothoraxRightVer2,
        ZalrevelResponseAirwayPneumothoraxLeftVer2,
        ZalrevelResponseAirwayLaryngospasm,
        ZalrevelResponseAirwayLaryngospasm_Percent,
        ZalrevelResponseAirwayPharyngealObstruction,
        ZalrevelResponseAirwayDecreasedCervicalMotion,
        ZalrevelResponseAirwayTrismus,
        ZalrevelResponseAirwayFBAO,
        ZalrevelResponseAirwayOpenBreathsMinNrOKVentsPhase1,
        ZalrevelResponseAirwayOpenBreathsMinNrOKVentsPhase2,
        ZalrevelResponseAirwayTracheostomaOpening_Percent,
        ZalrevelResponseAuscultationHeartPresetName,
        ZalrevelResponseAuscultationHeartWhole,
        ZalrevelResponseAuscultationHeartWholeVolume_Percent,
        ZalrevelResponseAuscultationHeartAortic,
        ZalrevelResponseAuscultationHeartAorticVolume_Percent,
        ZalrevelResponseAuscultationHeartPulmonary,
        ZalrevelResponseAuscultationHeartPulmonaryVolume_Percent,
        ZalrevelResponseAuscultationHeartTricuspid,
        ZalrevelResponseAuscultationHeartTricuspidVolume_Percent,
        ZalrevelResponseAuscultationHeartMitral,
        ZalrevelResponseAuscultationHeartMitralVolume_Percent,
        ZalrevelResponseAuscultationLungLeftPresetName,
        ZalrevelResponseAuscultationLungLeftWhole,
        ZalrevelResponseAuscultationLungLeftWholeVolume_Percent,
        ZalrevelResponseAuscultationLungLeftAnteriorUpper,
        ZalrevelResponseAuscultationLungLeftAnteriorUpperVolume_Percent,
        ZalrevelResponseAuscultationLungLeftAnteriorLower,
        ZalrevelResponseAuscultationLungLeftAnteriorLowerVolume_Percent,
        ZalrevelResponseAuscultationLungLeftAnteriorWhole,
        ZalrevelResponseAuscultationLungLeftAnteriorWholeVolume_Percent,
        ZalrevelResponseAuscultationLungLeftPosteriorUpper,
        ZalrevelResponseAuscultationLungLeftPosteriorUpperVolume_Percent,
        ZalrevelResponseAuscultationLungLeftPosteriorLower,
        ZalrevelResponseAuscultationLungLeftPosteriorLowerVolume_Percent,
        ZalrevelResponseAuscultationLungLeftPosteriorWhole,
        ZalrevelResponseAuscultationLungLeftPosteriorWholeVolume_Percent,
        ZalrevelResponseAuscultationLungRightPresetName,
        ZalrevelResponseAuscultationLungRightWhole,
        ZalrevelResponseAuscultationLungRightWholeVolume_Percent,
        ZalrevelResponseAuscultationLungRightAnteriorUpper,
        ZalrevelResponseAuscultationLungRightAnteriorUpperVolume_Percent,
        ZalrevelResponseAuscultationLungRightAnteriorMiddle,
        ZalrevelResponseAuscultationLungRightAnteriorMiddleVolume_Percent,
        ZalrevelResponseAuscultationLungRightAnteriorLower,
        ZalrevelResponseAuscultationLungRightAnteriorLowerVolume_Percent,
        ZalrevelResponseAuscultationLungRightAnteriorWhole,
        ZalrevelResponseAuscultationLungRightAnteriorWholeVolume_Percent,
        ZalrevelResponseAuscultationLungRightPosteriorUpper,
        ZalrevelResponseAuscultationLungRightPosteriorUpperVolume_Percent,
        ZalrevelResponseAuscultationLungRightPosteriorLower,
        ZalrevelResponseAuscultationLungRightPosteriorLowerVolume_Percent,
        ZalrevelResponseAuscultationLungRightPosteriorWhole,
        ZalrevelResponseAuscultationLungRightPosteriorWholeVolume_Percent,
        ZalrevelResponseAuscultationBowelPresetName,
        ZalrevelResponseAuscultationBowelWhole,
        ZalrevelResponseAuscultationBowelWholeVolume_Percent,
        ZalrevelResponseAuscultationBowelLeftUpperVolume_Percent,
        ZalrevelResponseAuscultationBowelLeftUpper,
        ZalrevelResponseAuscultationBowelLeftLowerVolume_Percent,
        ZalrevelResponseAuscultationBowelLeftLower,
        ZalrevelResponseAuscultationBowelRightUpperVolume_Percent,
        ZalrevelResponseAuscultationBowelRightUpper,
        ZalrevelResponseAuscultationBowelRightLowerVolume_Percent,
        ZalrevelResponseAuscultationBowelRightLower,
        ZalrevelResponseBleedingUpperPortEnabled,
        ZalrevelResponseBleedingUpperPortRate_Percent,
        ZalrevelResponseBleedingUpperPortIsVenous,
        ZalrevelResponseBleedingUpperPortBleedingType,
        ZalrevelResponseBleedingLowerPortEnabled,
        ZalrevelResponseBleedingLowerPortRate_Percent,
        ZalrevelResponseBleedingLowerPortIsVenous,
        ZalrevelResponseBleedingLowerPortBleedingType,
        ZalrevelResponseBloodPressureSystolic_mmHg,
        ZalrevelResponseBloodPressureSystolicTrendMin_mmHg,
        ZalrevelResponseBloodPressureSystolicTrendMax_mmHg,
        ZalrevelResponseBloodPressureDiastolic_mmHg,
        ZalrevelResponseBloodPressureDiastolicTrendMin_mmHg,
        ZalrevelResponseBloodPressureDiastolicTrendMax_mmHg,
        ZalrevelResponseBloodPressureMeanArterial_mmHg,
        ZalrevelResponseBloodPressureKorotkoffVolume,
        ZalrevelResponseBloodPressureAuscultationGap,
        ZalrevelResponseBloodPressureFlatLine,
        ZalrevelResponseCardiacOutputValue_LiterPerMinute,
        ZalrevelResponseCardiacOutputValueTrendMin_LiterPerMinute,
        ZalrevelResponseCardiacOutputValueTrendMax_LiterPerMinute,
        ZalrevelResponseConvulsionsType,
        ZalrevelResponseMuscleToneType,
        ZalrevelResponseSeizureIntensity_Percent,
        ZalrevelResponseTorsoMotion_Percent,
        ZalrevelResponseHeadSeizure,
        ZalrevelResponseHeadLimp,
        ZalrevelResponseCVPValue_mmHg,
        ZalrevelResponseCVPValueTrendMin_mmHg,
        ZalrevelResponseCVPValueTrendMax_mmHg,
        ZalrevelResponseCVPFlatLine,
        ZalrevelResponseEcgBasicRhythm,
        ZalrevelResponseEcgExtrasystole,
        ZalrevelResponseEcgExtrasystoleFrequency,
        ZalrevelResponseEcgHeartRate_bpm,
        ZalrevelResponseEcgHeartRateTrendMin_bpm,
        ZalrevelResponseEcgHeartRateTrendMax_bpm,
        ZalrevelResponseEcgSeverity,
        ZalrevelResponseEcgPEA,
        ZalrevelResponseEcgMuscularArtefacts,
        ZalrevelResponseEcgElectricalArtefacts,
        ZalrevelResponseEcgPacingRate_bpm,
        ZalrevelResponseEcgPulse_bpm,
        ZalrevelResponseetCO2Value_mmHg,
        ZalrevelResponseetCO2ValueTrendMin_mmHg,
        ZalrevelResponseetCO2ValueTrendMax_mmHg,
        ZalrevelResponseetCO2FlatLine,
        ZalrevelResponseetCO2ExpirationSlope_Percent,
        ZalrevelResponseetCO2InspirationSlope_Percent,
        ZalrevelResponseinCO2Value_mmHg,
        ZalrevelResponseEyesPupilSizeRight,
        ZalrevelResponseEyesPupilSizeLeft,
        ZalrevelResponseEyesEyelidStatus,
        ZalrevelResponseEyesBlinkRate,
        ZalrevelResponseEyesLightSensitivity,
        ZalrevelResponseFontanelleIsFull,
        ZalrevelResponseLiverIsEnlarged,
        ZalrevelResponseCapillaryRefillTimeEnabled,
        ZalrevelResponseCapillaryRefillTimeSternum_Seconds,
        ZalrevelResponseCapillaryRefillTimeLeftHand_Seconds,
        ZalrevelResponseICP_mmHg,
        ZalrevelResponseICPTrendMin_mmHg,
        ZalrevelResponseICPTrendMax_mmHg,
        ZalrevelResponseN2OinN2O_Percent,
        ZalrevelResponseN2OetN2O_Percent,
        ZalrevelResponseN2OinN2OetN2OTrendMin_Percent,
        ZalrevelResponseN2OinN2OetN2OTrendMax_Percent,
        ZalrevelResponseO2inO2_Percent,
        ZalrevelResponseO2etO2_Percent,
        ZalrevelResponseO2inO2etO2TrendMin_Percent,
        ZalrevelResponseO2inO2etO2TrendMax_Percent,
        ZalrevelResponsePacingEnabled,
        ZalrevelResponsePacingThreshold_mA,
        ZalrevelResponsePAPSystolic_mmHg,
        ZalrevelResponsePAPSystolicTrendMin_mmHg,
        ZalrevelResponsePAPSystolicTrendMax_mmHg,
        ZalrevelResponsePAPDiastolic_mmHg,
        ZalrevelResponsePAPDiastolicTrendMin_mmHg,
        ZalrevelResponsePAPDiastolicTrendMax_mmHg,
        ZalrevelResponsePAPWedge_mmHg,
        ZalrevelResponsePAPWedgeTrendMin_mmHg,
        ZalrevelResponsePAPWedgeTrendMax_mmHg,
        ZalrevelResponsePAPFlatLine,
        ZalrevelResponsePerfusionStop,
        ZalrevelResponsepH,
        ZalrevelResponsepHTrendMin,
        ZalrevelResponsepHTrendMax,
        ZalrevelResponsePTC,
        ZalrevelResponsePTCTrendMin,
        ZalrevelResponsePTCTrendMax,
        ZalrevelResponsePulsesSilence,
        ZalrevelResponsePulsesEnablePulseRules,
        ZalrevelResponsePulsesCentral,
        ZalrevelResponsePulsesCentralLimited,
        ZalrevelResponsePulsesRightLeg,
        ZalrevelResponsePulsesRightLegLimited,
        ZalrevelResponsePulsesLeftLeg,
        ZalrevelResponsePulsesLeftLegLimited,
        ZalrevelResponsePulsesRightFoot,
        ZalrevelResponsePulsesRightFootLimited,
        ZalrevelResponsePulsesLeftFoot,
        ZalrevelResponsePulsesLeftFootLimited,
        ZalrevelResponsePulsesRightArm,
        ZalrevelResponsePulsesRightArmLimited,
        ZalrevelResponsePulsesLeftArm,
        ZalrevelResponsePulsesLeftArmLimited,
        ZalrevelResponsePulsesRightHand,
        ZalrevelResponsePulsesRightHandLimited,
        ZalrevelResponsePulsesLeftHand,
        ZalrevelResponsePulsesLeftHandLimited,
        ZalrevelResponsePulsesFemoral,
        ZalrevelResponsePulsesFemoralLimited,
        ZalrevelResponsePulsesNeck,
        ZalrevelResponsePulsesNeckLimited,
        ZalrevelResponsePulsesUmbilical,
        ZalrevelResponsePulsesUmbilicalLimited,
        ZalrevelResponseRespirationawRR_BreathsPerMinute,
        ZalrevelResponseRespirationRR_BreathsPerMinute,
        ZalrevelResponseRespirationRRTrendMin_BreathsPerMinute,
        ZalrevelResponseRespirationRRTrendMax_BreathsPerMinute,
        ZalrevelResponseRespirationCO2Exhalation,
        ZalrevelResponseRespirationChestRise,
        ZalrevelResponseRespirationBreathingPattern,
        ZalrevelResponseScenarioPause,
        ZalrevelResponseScenarioStop,
        ZalrevelResponseSecretionsSweat,
        ZalrevelResponseSecretionsEars,
        ZalrevelResponseSecretionsEyes,
        ZalrevelResponseSecretionsNose,
        ZalrevelResponseSecretionsMouth,
        ZalrevelResponseSecretionsUrine,
        ZalrevelResponseSecretionsFroth,
        ZalrevelResponseShockThreshold_Joule,
        ZalrevelResponseSpO2Value_Percent,
        ZalrevelResponseSpO2ValueTrendMin_Percent,
        ZalrevelResponseSpO2ValueTrendMax_Percent,
        ZalrevelResponseSpO2CyanosisThreshold_Percent,
        ZalrevelResponseTempTBlood_Celcius,
        ZalrevelResponseTempTBloodTrendMin_Celcius,
        ZalrevelResponseTempTBloodTrendMax_Celcius,
        ZalrevelResponseTempTPeri_Celcius,
        ZalrevelResponseTempTPeriTrendMin_Celcius,
        ZalrevelResponseTempTPeriTrendMax_Celcius,
        ZalrevelResponseTOFCount,
        ZalrevelResponseTOFCountTrendMin,
        ZalrevelResponseTOFCountTrendMax,
        ZalrevelResponseTOFPercent,
        ZalrevelResponseTOFPercentTrendMin,
        ZalrevelResponseTOFPercentTrendMax,
        ZalrevelResponseVocalSoundPossible,
        ZalrevelResponsePregnantContractionPhase,
        ZalrevelResponsePregnantIsDelivering,
        ZalrevelResponsePregnantPauseDelivering,
        ZalrevelResponsePregnantShoulderDystociaResolved,
        ZalrevelResponsePregnantDeliverInXContractions,
        ZalrevelResponsePregnantContinuousPushing,
        ZalrevelResponsePregnantForceFinalPush,
        ZalrevelResponsePregnantBoggyUterus,
        ZalrevelResponsePregnantUterusPressure_Percent,
        ZalrevelResponseCTGFHRPattern,
        ZalrevelResponseCTGUAPattern,
        ZalrevelResponseCTGBVPattern,
        ZalrevelResponseCTGCombinedPattern,
        ZalrevelResponseCTGFHRBaseline,
        ZalrevelResponseCTGFHRBaselineTrendMin,
        ZalrevelResponseCTGFHRBaselineTrendMax,
        ZalrevelResponseCTGFHROffset,
        ZalrevelResponseCTGFHRAcceleration,
        ZalrevelResponseCTGFHREarlyDeceleration,
        ZalrevelResponseCTGFHRLateDeceleration,
        ZalrevelResponseCTGFHRVariableDeceleration,
        ZalrevelResponseCTGFHRSynchedDeceleration,
        ZalrevelResponseCTGFHRSinusoid,
        ZalrevelResponseCTGFHRRate,
        ZalrevelResponseCTGBVLTVGain,
        ZalrevelResponseCTGBVLTVGainTrendMin,
        ZalrevelResponseCTGBVLTVGainTrendMax,
        ZalrevelResponseCTGBVLTVFreq,
        ZalrevelResponseCTGBVLTVFreqTrendMin,
        ZalrevelResponseCTGBVLTVFreqTrendMax,
        ZalrevelResponseCTGBVSTVGain,
        ZalrevelResponseCTGBVSTVGainTrendMin,
        ZalrevelResponseCTGBVSTVGainTrendMax,
        ZalrevelResponseCTGUAPressure,
        ZalrevelResponseCTGUABaseline,
        ZalrevelResponseCTGUAOffset,
        ZalrevelResponseCTGUAInterval,
        ZalrevelResponseCTGUAIntervalTrendMin,
        ZalrevelResponseCTGUAIntervalTrendMax,
        ZalrevelResponseCTGUADuration,
        ZalrevelResponseCTGUADurationTrendMin,
        ZalrevelResponseCTGUADurationTrendMax,
        ZalrevelResponseCTGUAContractionHeight,
        ZalrevelResponseConfigBirthingPosition,
        ZalrevelResponseConfigUpperPortBleeding,
        ZalrevelResponseConfigLowerPortBleeding,
        ZalrevelResponseQCPRTotalScore_Percent,
        ZalrevelResponseQCPRCompressionScore_Percent,
        ZalrevelResponseQCPRCompressionTotalHandPosOK_Percent,
        ZalrevelResponseQCPRCompressionLatestHandPosOK,
        ZalrevelResponseQCPRCompressionLatestDepth_mm,
        ZalrevelResponseQCPRCompressionLatestReleaseDepth_mm,
        ZalrevelResponseQCPRCompressionTotalAverageDepth_mm,
        ZalrevelResponseQCPRCompressionTotalAverageReleaseDepth_mm,
        ZalrevelResponseQCPRCompressionMovingAverageRate_cpm,
        ZalrevelResponseQCPRCompressionTotalAverageRate_cpm,
        ZalrevelResponseQCPRCompressionCyclesCount,
        ZalrevelResponseQCPRCompressionTotalCount,
        ZalrevelResponseQCPRCompressionTimeSinceLast_Seconds,
        ZalrevelResponseQCPRVentilationScore_Percent,
        ZalrevelResponseQCPRVentilationDuringCompression,
        ZalrevelResponseQCPRVentilationMovingAverageRate_vpm,
        ZalrevelResponseQCPRVentilationTotalAverageRate_vpm,
        ZalrevelResponseQCPRVentilationLatestVolume_ml,
        ZalrevelResponseQCPRVentilationTotalAverageVolume_ml,
        ZalrevelResponseQCPRVentilationLatestInflationTime_ms,
        ZalrevelResponseQCPRVentilationTotalAverageInflationTime_ms,
        ZalrevelResponseQCPRVentilationCyclesCount,
        ZalrevelResponseQCPRVentilationTotalCount,
        ZalrevelResponseQCPRNoFlowTotalAverageTime_Seconds,
        ZalrevelResponseQCPRNoFlowTotalFraction_Percent,
        ZalrevelResponseSimulationCompressionIsON,
        ZalrevelResponseSimulationCompressionRate_cpm,
        ZalrevelResponseSimulationCompressionDepth_mm,
        ZalrevelResponseSimulationCompressionReleaseDepth_mm,
        ZalrevelResponseSimulationCompressionHandPosOK_Percent
    }
    /// <summary>
    /// Builds a new list on each call, so a caller may change the result without affecting later
    /// calls. Entries follow the order in which EnumHelper.GetValues returns the values, one entry
    /// per member.
    /// </summary>
    public static List<string> AllResponsesEnumNames()
    {
        List<string> allValues = new List<string>();
        // GetValues returns the values as object, and the typed foreach variable casts each one
        // back to AllResponsesEnum before it is converted.
        foreach (AllResponsesEnum theEnum in EnumHelper.GetValues(typeof(AllResponsesEnum))) 
        {
            allValues.Add(AllResponsesEnumToString(theEnum));
        }
        return allValues;
    }

    /// <summary>
    /// Maps each declared member to a token spelled exactly like the member name. This is the
    /// inverse of SexEnumFromString, so a value written with this method reads back as the same
    /// member.
    /// </summary>
    public static string SexEnumToString(SexEnum enumValue)
    { 
        switch(enumValue) 
        {
             case SexEnum.MALE:
                 return "MALE";
             case SexEnum.FEMALE:
                 return "FEMALE";
             case SexEnum.OTHER:
                 return "OTHER";
             // Reached only by a value outside the declared members, such as (SexEnum)7. The
             // message then shows enumValue.ToString(), which for that value is "7" because no
             // member name exists for it.
             default:
                throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.SexEnum [" + enumValue.ToString() + "]");
         }
     }

    /// enumFromString
    /// enumValue input value
    /// return the enum for the enumValue or throw a LtInvalidValueException because the value was not found.
    public static SexEnum SexEnumFromString(string enumValue)
    { 
        // The collapsed input is matched by a case-sensitive, ordinal string switch, so "FEMALE"
        // returns SexEnum.FEMALE, while "female" or "Female" fall through to the throwing default.
        switch(WhitespaceUtils.Collapse(enumValue))
        {
        case "MALE":
            return SexEnum.MALE;
        case "FEMALE":
            return SexEnum.FEMALE;
        case "OTHER":
            return SexEnum.OTHER;
        default:
            // The message quotes the raw enumValue rather than the collapsed text, so it shows the
            // input exactly as the caller passed it.
            throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.SexEnum [" + enumValue + "]");
        } 
    }
    /// <summary>
    /// MALE is 0 and therefore the default of an unassigned field. The three members line up one to
    /// one with the three tokens handled by the two converters above.
    /// </summary>
    public enum SexEnum
    {
        MALE,
        FEMALE,
        OTHER
    }

    /// <summary>
    /// Every token in the returned list is accepted by SexEnumFromString, because each one comes
    /// from SexEnumToString applied to a declared member. A member added to SexEnum without a case
    /// in SexEnumToString would make this method throw.
    /// </summary>
    public static List<string> SexEnumNames()
    {
        List<string> allValues = new List<string>();
        foreach (SexEnum theEnum in EnumHelper.GetValues(typeof(SexEnum))) 
        {
            allValues.Add(SexEnumToString(theEnum));
        }
        return allValues;
    }

    /// <summary>
    /// Same pattern as SexEnumToString: the token equals the member name. Only an out-of-range cast
    /// such as (WeightUnitEnum)2 reaches the default, and it throws with "2" in the message.
    /// </summary>
    public static string WeightUnitEnumToString(WeightUnitEnum enumValue)
    { 
        switch(enumValue) 
        {
             case WeightUnitEnum.KG:
                 return "KG";
             case WeightUnitEnum.LBS:
                 return "LBS";
             default:
                throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.WeightUnitEnum [" + enumValue.ToString() + "]");
         }
     }

    /// enumFromString
    /// enumValue input value
    /// return the enum for the enumValue or throw a LtInvalidValueException because the value was not found.
    public static WeightUnitEnum WeightUnitEnumFromString(string enumValue)
    { 
        // Exact, case-sensitive match on the collapsed text, so "LBS" is accepted but "lbs" or
        // "Lbs" throw below.
        switch(WhitespaceUtils.Collapse(enumValue))
        {
        case "KG":
            return WeightUnitEnum.KG;
        case "LBS":
            return WeightUnitEnum.LBS;
        default:
            throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.WeightUnitEnum [" + enumValue + "]");
        } 
    }
    /// <summary>
    /// KG is value 0 and so the default of an unassigned weight unit. LBS is 1.
    /// </summary>
    public enum WeightUnitEnum
    {
        KG,
        LBS
    }

    /// <summary>
    /// Returns "KG" and "LBS" in the order GetValues yields them. The result holds the exact
    /// strings that WeightUnitEnumFromString accepts.
    /// </summary>
    public static List<string> WeightUnitEnumNames()
    {
        List<string> allValues = new List<string>();
        foreach (WeightUnitEnum theEnum in EnumHelper.GetValues(typeof(WeightUnitEnum))) 
        {
            allValues.Add(WeightUnitEnumToString(theEnum));
        }
        return allValues;
    }

    /// <summary>
    /// Converts ARM and HEAD to tokens identical to their names. A value cast from any integer
    /// other than 0 or 1 has no case and throws.
    /// </summary>
    public static string AntennaEnumToString(AntennaEnum enumValue)
    { 
        switch(enumValue) 
        {
             case AntennaEnum.ARM:
                 return "ARM";
             case AntennaEnum.HEAD:
                 return "HEAD";
             default:
                throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AntennaEnum [" + enumValue.ToString() + "]");
         }
     }

    /// enumFromString
    /// enumValue input value
    /// return the enum for the enumValue or throw a LtInvalidValueException because the value was not found.
    public static AntennaEnum AntennaEnumFromString(string enumValue)
    { 
        // Only the collapsed strings "ARM" and "HEAD" match. Any other spelling or letter case
        // throws, with the original input in the message.
        switch(WhitespaceUtils.Collapse(enumValue))
        {
        case "ARM":
            return AntennaEnum.ARM;
        case "HEAD":
            return AntennaEnum.HEAD;
        default:
            throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AntennaEnum [" + enumValue + "]");
        } 
    }
    /// <summary>
    /// ARM is 0 and so the default. HEAD is 1.
    /// </summary>
    public enum AntennaEnum
    {
        ARM,
        HEAD
    }

    /// <summary>
    /// Lists the two antenna tokens by sending each reflected value through AntennaEnumToString.
    /// The list is rebuilt on every call.
    /// </summary>
    public static List<string> AntennaEnumNames()
    {
        List<string> allValues = new List<string>();
        foreach (AntennaEnum theEnum in EnumHelper.GetValues(typeof(AntennaEnum))) 
        {
            allValues.Add(AntennaEnumToString(theEnum));
        }
        return allValues;
    }

    /// <summary>
    /// Values are implicit from SINUS as 0, and VT2 is last. Appending a member keeps all earlier
    /// numbers, while inserting one shifts the numbers of everything after it.
    /// </summary>
    public enum BasicRhythmEnum
    {
        SINUS,
            SINUS_ISCHAEMIA,
            SINUS_POST_ISCHAEMIA,
            SINUS_AMI_INFERIOR,
            SINUS_AMI_ANTERIOR,
            SINUS_AMI_ANTERIOR_LATE,
            SINUS_LBBB,
            SINUS_RBBB,
            SINUS_HYPERTROPHIA,
            HYPER_KALEMIA,
            SINUS_WPW,
            SINUS_RIGHT_HYPERTROPHIA,
            SINUS_RIGHT_HYPERTROPHIA_STRESSED,
            SINUS_PROLONGED_QT,
            AV_BLOCK1,
            AV_BLOCK2I,
            AV_BLOCK2II,
            AV_BLOCK3,
            VENTRICULAR_STANDSTILL,
            SVT,
            WANDERING_PACEMAKER,
            A_FLUTTER,
            A_FIB,
            JUNCTIONAL_RHYTHM,
            ASYSTOLE_IDIOVENTRICULAR,
            VT,
            TORSADE_DE_POINT,
            VF,
            ASYSTOLE,
            PACER_VVI,
            PACER_DDD,
            PACER_VVI_MALE_FUNCTION,
            SINUS_60_YEARS,
            VT2,
    }

    /// <summary>
    /// Maps the four CTG pattern members to tokens equal to their names. It is the inverse of
    /// CtgPatternEnumFromString for those four, and any other cast value throws.
    /// </summary>
    public static string CtgPatternEnumToString(CtgPatternEnum enumValue)
    { 
        switch(enumValue) 
        {
             case CtgPatternEnum.FHR:
                 return "FHR";
             case CtgPatternEnum.BV:
                 return "BV";
             case CtgPatternEnum.UA:
                 return "UA";
             case CtgPatternEnum.COMBINED:
                 return "COMBINED";
             default:
                throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CtgPatternEnum [" + enumValue.ToString() + "]");
         }
     }

    /// enumFromString
    /// enumValue input value
    /// return the enum for the enumValue or throw a LtInvalidValueException because the value was not found.
    public static CtgPatternEnum CtgPatternEnumFromString(string enumValue)
    { 
        // Case-sensitive match on the collapsed input. For example, "COMBINED" returns
        // CtgPatternEnum.COMBINED, but "Combined" throws.
        switch(WhitespaceUtils.Collapse(enumValue))
        {
        case "FHR":
            return CtgPatternEnum.FHR;
        case "BV":
            return CtgPatternEnum.BV;
        case "UA":
            return CtgPatternEnum.UA;
        case "COMBINED":
            return CtgPatternEnum.COMBINED;
        default:
            throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CtgPatternEnum [" + enumValue + "]");
        } 
    }
    /// <summary>
    /// FHR is 0 and so the default of an unassigned field. COMBINED is 3.
    /// </summary>
    public enum CtgPatternEnum
    {
        FHR,
        BV,
        UA,
        COMBINED
    }

    /// <summary>
    /// Returns the four tokens "FHR", "BV", "UA" and "COMBINED" in reflection order. Each one
    /// round-trips through CtgPatternEnumFromString.
    /// </summary>
    public static List<string> CtgPatternEnumNames()
    {
        List<string> allValues = new List<string>();
        foreach (CtgPatternEnum theEnum in EnumHelper.GetValues(typeof(CtgPatternEnum))) 
        {
            allValues.Add(CtgPatternEnumToString(theEnum));
        }
        return allValues;
    }

    /// <summary>
    /// UNSET is value 0, so a field of this type that was never assigned reads as UNSET and not as
    /// NO_POSITION. That keeps "no value given" apart from an explicit choice of no position.
    /// </summary>
    public enum BirthingPositionEnum
    {
        UNSET,
        NO_POSITION,
        OCCIPUT_ANTERIOR,
        OCCIPUT_POSTERIOR,
        BREECH,
        SHOULDER_DYSTOCIA
    }
    /// <summary>
    /// As with the birthing position, UNSET takes value 0 and is the default. NO_BLEEDING is then a
    /// deliberate setting distinct from an unassigned one.
    /// </summary>
    public enum BleedingConfigurationEnum
    {
        UNSET,
        NO_BLEEDING,
        BLEEDING
    }
    /// <summary>
    /// VENOUS is 0 and therefore the default, so an unassigned bleeding type reads as venous.
    /// </summary>
    public enum BleedingTypeEnum
    {
        VENOUS,
        ARTERIAL
    }
    /// <summary>
    /// ATONIC is 0 and so the default. HOLD is 1 and TONIC is 2.
    /// </summary>
    public enum BoggyUterusEnum
    {
        ATONIC,
        HOLD,
        TONIC
    }
    /// <summary>
    /// NORMAL is 0 and the default. NO_SOUND is last, so appending after it leaves every existing
    /// number unchanged.
    /// </summary>
    public enum BowelSoundEnum
    {
        NORMAL,
        NORMAL_BOWEL_20_YEARS_OLD,
        NORMAL_BOWEL_60_YEARS_OLD,
        BORBORYGMUS,
        CROHNS_DISEASE,
        DIARRHEA,
        HYPERACTIVE,
        HYPERACTIVE_BOWEL_16_YEARS_OLD,
        HYPOACTIVE,
        HYPOACTIVE_BOWEL_CODEINE,
        HYPOACTIVE_BOWEL_POSTOP,
        HYPOACTIVE_BOWEL_PREOP,
        IRRITABLE_BOWEL_SYNDROME,
        ULCERATIVE_COLITIS,
        HYPOACTIVE_50_Sec,
        FETAL_NORMAL_140_BPM,
        FETAL_TACHY_200_BPM,
        FETAL_BRADY_100_BPM,
        FETAL_HEART,
        NO_SOUND
    }
    /// <summary>
    /// NORMAL is 0 and so the default. RETRACTION is 1 and SEESAW is 2.
    /// </summary>
    public enum BreathingPatternEnum
    {
        NORMAL,
        RETRACTION,
        SEESAW
    }
    /// <summary>
    /// OFF is 0, so an unassigned chest rise reads as OFF. The rest follow in declaration order up
    /// to IRREGULAR as 4.
    /// </summary>
    public enum ChestRiseEnum
    {
        OFF,
        SHALLOW,
        NORMAL,
        DEEP,
        IRREGULAR
    }

    /// <summary>
    /// Static helper used by every Names method above. It returns the values as plain objects, so
    /// each caller casts them back to its own enum type in its foreach.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Works by reflection over the public fields of the given Type. It therefore accepts any
        /// Type and checks at run time that it is an enum, rather than enforcing that at compile
        /// time.
        /// </summary>
        public static object[] GetValues(Type enumType)
        {
            // Guard: a non-enum type such as typeof(string) throws ArgumentException, and the
            // message names the type, here "String".
            if (!enumType.IsEnum)
                throw new ArgumentException(String.Format("Type '{0}' is not an enum.", enumType.Name));

            // Collects the values in the order the field loop visits them, which is also the order
            // of the Names lists.
            List<object> values = new List<object>();
            // An enum type exposes its members as static literal fields, alongside an instance
            // field that holds the underlying value. The IsLiteral test keeps only the members, so
            // for WeightUnitEnum this yields exactly KG and LBS.
            foreach (var field in enumType.GetFields())
                if (field.IsLiteral)
                {
                    // The field is static, so the object argument plays no part in reading it. The
                    // result is the member's value, boxed.
                    object value = field.GetValue(enumType);
                    values.Add(value);
                }
            // One array entry per member. An enum with no members gives an empty array, and the
            // matching Names method would then return an empty list.
            return values.ToArray();
        }    
    }
}

}
