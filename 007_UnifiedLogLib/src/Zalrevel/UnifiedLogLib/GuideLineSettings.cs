/*
 * Holds a set of CPR guideline settings as a tree of XML element objects on top of the XML
 * runtime's XmlCommonBase, with one child object per setting. Both constructors store the element
 * name and then run Init, which gives each mandatory setting a fresh child object and leaves each
 * optional one null. The properties return the stored child objects directly. Mandatory setters
 * pass the value through Throw_IfPropertyIsNull, while optional setters accept null to clear the
 * element; both kinds rename a non-null value to its fixed tag with SetElementName. Clone builds a
 * new instance and fills it with the clones of each child, and keeps a null child null.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.UnifiedLogLib
{
    //-------------------------------------------------------------------------
    // GuideLineSettings
    //-------------------------------------------------------------------------
    /// <summary>The PC saves which settings that were loaded into the manikin (from guidelines in use or set manually)</summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.All, XmlObjectBase.XmlElementType.Element, "GuideLineSettings", "", true, false, ConversionType.type_none, null, false)]
    public class GuideLineSettings : XmlCommonBase
    {
        #region Property Members
        /// <summary>
        /// Each field holds a child element object rather than a raw number or flag. The fields are
        /// declared in the same order that Init, Clone and the property list use, so the four
        /// sections can be compared line by line when a setting is added or removed.
        /// </summary>
        protected GuidelinesID m_GuidelinesID;
        /// <summary>
        /// This field is mandatory, like every field from m_GuidelinesID through
        /// m_VentilationVolumeMax. Init assigns a new instance to each of them, so none of these
        /// reads back null on a freshly built object.
        /// </summary>
        protected UsingDefaultValues m_UsingDefaultValues;
        protected UseAbsoluteDepth m_UseAbsoluteDepth;
        protected IsOfficial m_IsOfficial;
        protected CompressionDetectDepth m_CompressionDetectDepth;
        protected CompressionDetectForce m_CompressionDetectForce;
        /// <summary>
        /// m_CompressionDepthMin and m_CompressionDepthMax are stored as separate objects, and this
        /// class never compares them. Keeping the minimum at or below the maximum is left to
        /// whoever fills them.
        /// </summary>
        protected CompressionDepthMin m_CompressionDepthMin;
        protected CompressionDepthMax m_CompressionDepthMax;
        protected CompressionAcceptableReleaseDepth m_CompressionAcceptableReleaseDepth;
        protected CompressionAcceptableReleaseForce m_CompressionAcceptableReleaseForce;
        /// <summary>
        /// The minimum, maximum and target rates are three independent objects with no cross-check.
        /// A target outside the minimum to maximum range is stored, returned and cloned exactly as
        /// given.
        /// </summary>
        protected CompressionRateMin m_CompressionRateMin;
        protected CompressionRateMax m_CompressionRateMax;
        protected CompressionRateTarget m_CompressionRateTarget;
        /// <summary>
        /// The level-0 timeout has two fields, one for ventilations-only and one for CPR, while
        /// levels 1 to 3 have one field each. Code that picks a timeout by level and mode has to
        /// choose between the two level-0 fields itself.
        /// </summary>
        protected CompressionInactivityLevel0TimeoutVentilationsOnly m_CompressionInactivityLevel0TimeoutVentilationsOnly;
        protected CompressionInactivityLevel0TimeoutCPR m_CompressionInactivityLevel0TimeoutCPR;
        protected CompressionInactivityLevel1Timeout m_CompressionInactivityLevel1Timeout;
        protected CompressionInactivityLevel2Timeout m_CompressionInactivityLevel2Timeout;
        protected CompressionInactivityLevel3Timeout m_CompressionInactivityLevel3Timeout;
        /// <summary>
        /// There are three flow-time percentages, one per mode, and each is a separate mandatory
        /// child. Nothing in this class checks that the value lies in a percentage range.
        /// </summary>
        protected MinimumAcceptedFlowtimePercentageCompressionsOnly m_MinimumAcceptedFlowtimePercentageCompressionsOnly;
        protected MinimumAcceptedFlowtimePercentageSingleRescuerCPR m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR;
        protected MinimumAcceptedFlowtimePercentageTwoRescuerCPR m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR;
        protected VentilationDetectVolume m_VentilationDetectVolume;
        protected VentilationVolumeMin m_VentilationVolumeMin;
        protected VentilationVolumeMax m_VentilationVolumeMax;
        /// <summary>
        /// This field and the next eight hold the ventilation-rate triples. All nine are optional,
        /// so Init sets them to null, and they stay null until a setter or a load assigns them.
        /// </summary>
        protected VentilationRateMinDuringCPR m_VentilationRateMinDuringCPR;
        protected VentilationRateMaxDuringCPR m_VentilationRateMaxDuringCPR;
        protected VentilationRateTargetDuringCPR m_VentilationRateTargetDuringCPR;
        protected VentilationRateMinDuringTwoRescuerCPR m_VentilationRateMinDuringTwoRescuerCPR;
        protected VentilationRateMaxDuringTwoRescuerCPR m_VentilationRateMaxDuringTwoRescuerCPR;
        protected VentilationRateTargetDuringTwoRescuerCPR m_VentilationRateTargetDuringTwoRescuerCPR;
        protected VentilationRateMinForVentilationsOnly m_VentilationRateMinForVentilationsOnly;
        protected VentilationRateMaxForVentilationsOnly m_VentilationRateMaxForVentilationsOnly;
        protected VentilationRateTargetForVentilationsOnly m_VentilationRateTargetForVentilationsOnly;
        /// <summary>
        /// Mandatory fields start again here, from m_VentilationInflationTimeMin through
        /// m_UsingHandPosForScore, and Init gives each of them a fresh instance.
        /// </summary>
        protected VentilationInflationTimeMin m_VentilationInflationTimeMin;
        protected VentilationInflationTimeMax m_VentilationInflationTimeMax;
        protected VentilationInactivityTimeout m_VentilationInactivityTimeout;
        /// <summary>
        /// The single-rescuer and two-rescuer ratios are both mandatory fields. Every instance
        /// therefore carries both, whichever mode the guidelines target.
        /// </summary>
        protected CompressionsBetweenVentilations m_CompressionsBetweenVentilations;
        protected CompressionsBetweenVentilationsTwoRescuer m_CompressionsBetweenVentilationsTwoRescuer;
        protected VentilationsBetweenCompressions m_VentilationsBetweenCompressions;
        protected UsingHandPosForScore m_UsingHandPosForScore;
        /// <summary>
        /// Every field from here to the end of the list is optional. Init sets each one to null,
        /// and Clone keeps it null in a copy whenever the source has no value.
        /// </summary>
        protected AedTimeFirstCompression m_AedTimeFirstCompression;
        protected AedTimePads m_AedTimePads;
        protected AedTimeShock m_AedTimeShock;
        protected AedEvaluationType m_AedEvaluationType;
        protected EvaluationType m_EvaluationType;
        /// <summary>
        /// NumPreVentilations, PreVentilationsMax and PreVentilationsMin are separate optional
        /// children. Each one can be null on its own, whatever PreVentilationsUsage holds.
        /// </summary>
        protected NumPreVentilations m_NumPreVentilations;
        protected CompressionTooDeepIsValid m_CompressionTooDeepIsValid;
        protected PreVentilationsUsage m_PreVentilationsUsage;
        protected PreVentilationsMax m_PreVentilationsMax;
        protected PreVentilationsMin m_PreVentilationsMin;
        protected CompressionTooDeepSetting m_CompressionTooDeepSetting;
        #endregion

        #region Constructor
        /// <summary>
        /// This constructor uses the same tag that the class's XmlObjectInfo attribute declares, so
        /// a default-built object carries that tag.
        /// </summary>
        public GuideLineSettings()
        {
            // The name is stored before Init runs. Init never touches _elementName, so the name
            // set here is the one the object keeps after construction.
            _elementName = "GuideLineSettings";

            Init();
        }

        /// <summary>
        /// This overload lets the same type sit under another tag. Clone calls it with the source's
        /// _elementName, so a copy keeps the source's name, including a custom one.
        /// </summary>
        public GuideLineSettings(string elementName)
        {
            _elementName = elementName;

            // Init runs after the name is set in both constructors, so either constructor yields
            // the same set of children and differs only in the element name.
            Init();
        }


        /// <summary>
        /// Init rebuilds the whole child set and reassigns every field. Calling it on a populated
        /// object drops all current children, and any reference a caller kept to an old child is no
        /// longer the one this object holds.
        /// </summary>
        protected override void Init()
        {
            // Set up all the Element Registration Information

            Registration.iRegistrationIndicator = 0;

            // Initialize the Child Members of the Complex Type(s)
            // as well any child simple members that is a struct

            m_GuidelinesID = new GuidelinesID("GuidelinesID");
            // Each mandatory child is constructed with the same string that its property passes to
            // SetElementName and that its ElementInfo attribute names. Renaming a setting means
            // changing all three; otherwise a child built here and one assigned through the setter
            // carry different tags.
            m_UsingDefaultValues = new UsingDefaultValues("UsingDefaultValues");
            m_UseAbsoluteDepth = new UseAbsoluteDepth("UseAbsoluteDepth");
            m_IsOfficial = new IsOfficial("IsOfficial");
            // For example, new GuideLineSettings() returns the object built here from its
            // CompressionDetectDepth property, tagged CompressionDetectDepth. A Clone of that
            // settings object holds a clone of it in its place, not this same instance.
            m_CompressionDetectDepth = new CompressionDetectDepth("CompressionDetectDepth");
            m_CompressionDetectForce = new CompressionDetectForce("CompressionDetectForce");
            m_CompressionDepthMin = new CompressionDepthMin("CompressionDepthMin");
            m_CompressionDepthMax = new CompressionDepthMax("CompressionDepthMax");
            m_CompressionAcceptableReleaseDepth = new CompressionAcceptableReleaseDepth("CompressionAcceptableReleaseDepth");
            m_CompressionAcceptableReleaseForce = new CompressionAcceptableReleaseForce("CompressionAcceptableReleaseForce");
            m_CompressionRateMin = new CompressionRateMin("CompressionRateMin");
            m_CompressionRateMax = new CompressionRateMax("CompressionRateMax");
            m_CompressionRateTarget = new CompressionRateTarget("CompressionRateTarget");
            // The two level-0 timeout children are created as separate objects, so a later change
            // to one never shows through the other.
            m_CompressionInactivityLevel0TimeoutVentilationsOnly = new CompressionInactivityLevel0TimeoutVentilationsOnly("CompressionInactivityLevel0TimeoutVentilationsOnly");
            m_CompressionInactivityLevel0TimeoutCPR = new CompressionInactivityLevel0TimeoutCPR("CompressionInactivityLevel0TimeoutCPR");
            m_CompressionInactivityLevel1Timeout = new CompressionInactivityLevel1Timeout("CompressionInactivityLevel1Timeout");
            m_CompressionInactivityLevel2Timeout = new CompressionInactivityLevel2Timeout("CompressionInactivityLevel2Timeout");
            m_CompressionInactivityLevel3Timeout = new CompressionInactivityLevel3Timeout("CompressionInactivityLevel3Timeout");
            m_MinimumAcceptedFlowtimePercentageCompressionsOnly = new MinimumAcceptedFlowtimePercentageCompressionsOnly("MinimumAcceptedFlowtimePercentageCompressionsOnly");
            m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = new MinimumAcceptedFlowtimePercentageSingleRescuerCPR("MinimumAcceptedFlowtimePercentageSingleRescuerCPR");
            m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = new MinimumAcceptedFlowtimePercentageTwoRescuerCPR("MinimumAcceptedFlowtimePercentageTwoRescuerCPR");
            m_VentilationDetectVolume = new VentilationDetectVolume("VentilationDetectVolume");
            m_VentilationVolumeMin = new VentilationVolumeMin("VentilationVolumeMin");
            m_VentilationVolumeMax = new VentilationVolumeMax("VentilationVolumeMax");
            // Optional children start as null rather than as empty objects, so a new instance has
            // no value for any of these nine rate settings. Anyone who reads these getters has to
            // handle null.
            m_VentilationRateMinDuringCPR = null;
            m_VentilationRateMaxDuringCPR = null;
            m_VentilationRateTargetDuringCPR = null;
            m_VentilationRateMinDuringTwoRescuerCPR = null;
            m_VentilationRateMaxDuringTwoRescuerCPR = null;
            m_VentilationRateTargetDuringTwoRescuerCPR = null;
            m_VentilationRateMinForVentilationsOnly = null;
            m_VentilationRateMaxForVentilationsOnly = null;
            m_VentilationRateTargetForVentilationsOnly = null;
            // Mandatory again: the inflation times, the inactivity timeout, the two compression
            // ratios, the ventilation ratio and the hand-position flag all get fresh instances.
            // Unlike the rate fields above, they are therefore non-null on a new object.
            m_VentilationInflationTimeMin = new VentilationInflationTimeMin("VentilationInflationTimeMin");
            m_VentilationInflationTimeMax = new VentilationInflationTimeMax("VentilationInflationTimeMax");
            m_VentilationInactivityTimeout = new VentilationInactivityTimeout("VentilationInactivityTimeout");
            m_CompressionsBetweenVentilations = new CompressionsBetweenVentilations("CompressionsBetweenVentilations");
            m_CompressionsBetweenVentilationsTwoRescuer = new CompressionsBetweenVentilationsTwoRescuer("CompressionsBetweenVentilationsTwoRescuer");
            m_VentilationsBetweenCompressions = new VentilationsBetweenCompressions("VentilationsBetweenCompressions");
            m_UsingHandPosForScore = new UsingHandPosForScore("UsingHandPosForScore");
            // Every assignment from here to the end of Init stores null, because all of these
            // settings are optional.
            m_AedTimeFirstCompression = null;
            m_AedTimePads = null;
            m_AedTimeShock = null;
            m_AedEvaluationType = null;
            m_EvaluationType = null;
            m_NumPreVentilations = null;
            m_CompressionTooDeepIsValid = null;
            m_PreVentilationsUsage = null;
            m_PreVentilationsMax = null;
            m_PreVentilationsMin = null;
            // This is the last assignment. A field added to the class also needs a line here and a
            // block in Clone; otherwise it keeps the runtime default of null and is never copied.
            m_CompressionTooDeepSetting = null;
        }


        /// <summary>Shallow copy of all of the element's member fields (including registrations etc) into a new Object of the same type and return it</summary>
        /// <remarks>For most elements this shallow copy will clone (ie separate) all of the element's children to avoid corruption issues</remarks>
        /// <returns>an Object whose type is derived from XmlObjectBase</returns>
        public override object Clone()
        {
            // The copy is built through the named constructor so it carries the same element name.
            // Its own Init runs first, so the mandatory fields already hold fresh default
            // children, which the blocks below either replace or null out.
            GuideLineSettings cloneOf_GuideLineSettings = new GuideLineSettings(_elementName);

            // Clone all of the Default and Simple Type members that get initialized in the class constructor
            cloneOf_GuideLineSettings.m_GuidelinesID = null;
            // Each field is nulled first and cloned only when the source is non-null. Without the
            // null assignment, a null field in the source would leave the default instance that
            // Init put in the copy, so the copy would not match the source.
            if (m_GuidelinesID != null)
                cloneOf_GuideLineSettings.m_GuidelinesID = (GuidelinesID)m_GuidelinesID.Clone();

            cloneOf_GuideLineSettings.m_UsingDefaultValues = null;
            // The field is filled from the result of the child's own Clone, cast back to its
            // concrete type, and not from m_UsingDefaultValues itself. The cast assumes the
            // child's Clone returns its own type; any other type raises InvalidCastException.
            if (m_UsingDefaultValues != null)
                cloneOf_GuideLineSettings.m_UsingDefaultValues = (UsingDefaultValues)m_UsingDefaultValues.Clone();

            cloneOf_GuideLineSettings.m_UseAbsoluteDepth = null;
            // Clone writes the fields directly and bypasses the property setters. That means no
            // Throw_IfPropertyIsNull call and no SetElementName call for the copies, and each
            // copied child keeps whatever name its own Clone gave it.
            if (m_UseAbsoluteDepth != null)
                cloneOf_GuideLineSettings.m_UseAbsoluteDepth = (UseAbsoluteDepth)m_UseAbsoluteDepth.Clone();

            cloneOf_GuideLineSettings.m_IsOfficial = null;
            if (m_IsOfficial != null)
                cloneOf_GuideLineSettings.m_IsOfficial = (IsOfficial)m_IsOfficial.Clone();

            cloneOf_GuideLineSettings.m_CompressionDetectDepth = null;
            // For example, if this object still holds the CompressionDetectDepth built by Init,
            // the copy receives that child's Clone. The separate instance that the copy's own Init
            // created is discarded by the null assignment just above.
            if (m_CompressionDetectDepth != null)
                cloneOf_GuideLineSettings.m_CompressionDetectDepth = (CompressionDetectDepth)m_CompressionDetectDepth.Clone();

            cloneOf_GuideLineSettings.m_CompressionDetectForce = null;
            if (m_CompressionDetectForce != null)
                cloneOf_GuideLineSettings.m_CompressionDetectForce = (CompressionDetectForce)m_CompressionDetectForce.Clone();

            cloneOf_GuideLineSettings.m_CompressionDepthMin = null;
            if (m_CompressionDepthMin != null)
                cloneOf_GuideLineSettings.m_CompressionDepthMin = (CompressionDepthMin)m_CompressionDepthMin.Clone();

            cloneOf_GuideLineSettings.m_CompressionDepthMax = null;
            if (m_CompressionDepthMax != null)
                cloneOf_GuideLineSettings.m_CompressionDepthMax = (CompressionDepthMax)m_CompressionDepthMax.Clone();

            cloneOf_GuideLineSettings.m_CompressionAcceptableReleaseDepth = null;
            if (m_CompressionAcceptableReleaseDepth != null)
                cloneOf_GuideLineSettings.m_CompressionAcceptableReleaseDepth = (CompressionAcceptableReleaseDepth)m_CompressionAcceptableReleaseDepth.Clone();

            cloneOf_GuideLineSettings.m_CompressionAcceptableReleaseForce = null;
            if (m_CompressionAcceptableReleaseForce != null)
                cloneOf_GuideLineSettings.m_CompressionAcceptableReleaseForce = (CompressionAcceptableReleaseForce)m_CompressionAcceptableReleaseForce.Clone();

            cloneOf_GuideLineSettings.m_CompressionRateMin = null;
            if (m_CompressionRateMin != null)
                cloneOf_GuideLineSettings.m_CompressionRateMin = (CompressionRateMin)m_CompressionRateMin.Clone();

            cloneOf_GuideLineSettings.m_CompressionRateMax = null;
            if (m_CompressionRateMax != null)
                cloneOf_GuideLineSettings.m_CompressionRateMax = (CompressionRateMax)m_CompressionRateMax.Clone();

            cloneOf_GuideLineSettings.m_CompressionRateTarget = null;
            if (m_CompressionRateTarget != null)
                cloneOf_GuideLineSettings.m_CompressionRateTarget = (CompressionRateTarget)m_CompressionRateTarget.Clone();

            cloneOf_GuideLineSettings.m_CompressionInactivityLevel0TimeoutVentilationsOnly = null;
            if (m_CompressionInactivityLevel0TimeoutVentilationsOnly != null)
                cloneOf_GuideLineSettings.m_CompressionInactivityLevel0TimeoutVentilationsOnly = (CompressionInactivityLevel0TimeoutVentilationsOnly)m_CompressionInactivityLevel0TimeoutVentilationsOnly.Clone();

            cloneOf_GuideLineSettings.m_CompressionInactivityLevel0TimeoutCPR = null;
            if (m_CompressionInactivityLevel0TimeoutCPR != null)
                cloneOf_GuideLineSettings.m_CompressionInactivityLevel0TimeoutCPR = (CompressionInactivityLevel0TimeoutCPR)m_CompressionInactivityLevel0TimeoutCPR.Clone();

            cloneOf_GuideLineSettings.m_CompressionInactivityLevel1Timeout = null;
            if (m_CompressionInactivityLevel1Timeout != null)
                cloneOf_GuideLineSettings.m_CompressionInactivityLevel1Timeout = (CompressionInactivityLevel1Timeout)m_CompressionInactivityLevel1Timeout.Clone();

            cloneOf_GuideLineSettings.m_CompressionInactivityLevel2Timeout = null;
            if (m_CompressionInactivityLevel2Timeout != null)
                cloneOf_GuideLineSettings.m_CompressionInactivityLevel2Timeout = (CompressionInactivityLevel2Timeout)m_CompressionInactivityLevel2Timeout.Clone();

            cloneOf_GuideLineSettings.m_CompressionInactivityLevel3Timeout = null;
            if (m_CompressionInactivityLevel3Timeout != null)
                cloneOf_GuideLineSettings.m_CompressionInactivityLevel3Timeout = (CompressionInactivityLevel3Timeout)m_CompressionInactivityLevel3Timeout.Clone();

            cloneOf_GuideLineSettings.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = null;
            if (m_MinimumAcceptedFlowtimePercentageCompressionsOnly != null)
                cloneOf_GuideLineSettings.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = (MinimumAcceptedFlowtimePercentageCompressionsOnly)m_MinimumAcceptedFlowtimePercentageCompressionsOnly.Clone();

            cloneOf_GuideLineSettings.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = null;
            if (m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR != null)
                cloneOf_GuideLineSettings.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = (MinimumAcceptedFlowtimePercentageSingleRescuerCPR)m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR.Clone();

            cloneOf_GuideLineSettings.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = null;
            if (m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR != null)
                cloneOf_GuideLineSettings.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = (MinimumAcceptedFlowtimePercentageTwoRescuerCPR)m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR.Clone();

            cloneOf_GuideLineSettings.m_VentilationDetectVolume = null;
            if (m_VentilationDetectVolume != null)
                cloneOf_GuideLineSettings.m_VentilationDetectVolume = (VentilationDetectVolume)m_VentilationDetectVolume.Clone();

            cloneOf_GuideLineSettings.m_VentilationVolumeMin = null;
            if (m_VentilationVolumeMin != null)
                cloneOf_GuideLineSettings.m_VentilationVolumeMin = (VentilationVolumeMin)m_VentilationVolumeMin.Clone();

            cloneOf_GuideLineSettings.m_VentilationVolumeMax = null;
            if (m_VentilationVolumeMax != null)
                cloneOf_GuideLineSettings.m_VentilationVolumeMax = (VentilationVolumeMax)m_VentilationVolumeMax.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateMinDuringCPR = null;
            // The null guard matters most for optional fields. If m_VentilationRateMinDuringCPR is
            // null, the copy's field stays null, whereas calling Clone on a null reference would
            // throw NullReferenceException.
            if (m_VentilationRateMinDuringCPR != null)
                cloneOf_GuideLineSettings.m_VentilationRateMinDuringCPR = (VentilationRateMinDuringCPR)m_VentilationRateMinDuringCPR.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateMaxDuringCPR = null;
            if (m_VentilationRateMaxDuringCPR != null)
                cloneOf_GuideLineSettings.m_VentilationRateMaxDuringCPR = (VentilationRateMaxDuringCPR)m_VentilationRateMaxDuringCPR.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateTargetDuringCPR = null;
            if (m_VentilationRateTargetDuringCPR != null)
                cloneOf_GuideLineSettings.m_VentilationRateTargetDuringCPR = (VentilationRateTargetDuringCPR)m_VentilationRateTargetDuringCPR.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateMinDuringTwoRescuerCPR = null;
            if (m_VentilationRateMinDuringTwoRescuerCPR != null)
                cloneOf_GuideLineSettings.m_VentilationRateMinDuringTwoRescuerCPR = (VentilationRateMinDuringTwoRescuerCPR)m_VentilationRateMinDuringTwoRescuerCPR.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateMaxDuringTwoRescuerCPR = null;
            if (m_VentilationRateMaxDuringTwoRescuerCPR != null)
                cloneOf_GuideLineSettings.m_VentilationRateMaxDuringTwoRescuerCPR = (VentilationRateMaxDuringTwoRescuerCPR)m_VentilationRateMaxDuringTwoRescuerCPR.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateTargetDuringTwoRescuerCPR = null;
            if (m_VentilationRateTargetDuringTwoRescuerCPR != null)
                cloneOf_GuideLineSettings.m_VentilationRateTargetDuringTwoRescuerCPR = (VentilationRateTargetDuringTwoRescuerCPR)m_VentilationRateTargetDuringTwoRescuerCPR.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateMinForVentilationsOnly = null;
            if (m_VentilationRateMinForVentilationsOnly != null)
                cloneOf_GuideLineSettings.m_VentilationRateMinForVentilationsOnly = (VentilationRateMinForVentilationsOnly)m_VentilationRateMinForVentilationsOnly.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateMaxForVentilationsOnly = null;
            if (m_VentilationRateMaxForVentilationsOnly != null)
                cloneOf_GuideLineSettings.m_VentilationRateMaxForVentilationsOnly = (VentilationRateMaxForVentilationsOnly)m_VentilationRateMaxForVentilationsOnly.Clone();

            cloneOf_GuideLineSettings.m_VentilationRateTargetForVentilationsOnly = null;
            if (m_VentilationRateTargetForVentilationsOnly != null)
                cloneOf_GuideLineSettings.m_VentilationRateTargetForVentilationsOnly = (VentilationRateTargetForVentilationsOnly)m_VentilationRateTargetForVentilationsOnly.Clone();

            cloneOf_GuideLineSettings.m_VentilationInflationTimeMin = null;
            if (m_VentilationInflationTimeMin != null)
                cloneOf_GuideLineSettings.m_VentilationInflationTimeMin = (VentilationInflationTimeMin)m_VentilationInflationTimeMin.Clone();

            cloneOf_GuideLineSettings.m_VentilationInflationTimeMax = null;
            if (m_VentilationInflationTimeMax != null)
                cloneOf_GuideLineSettings.m_VentilationInflationTimeMax = (VentilationInflationTimeMax)m_VentilationInflationTimeMax.Clone();

            cloneOf_GuideLineSettings.m_VentilationInactivityTimeout = null;
            if (m_VentilationInactivityTimeout != null)
                cloneOf_GuideLineSettings.m_VentilationInactivityTimeout = (VentilationInactivityTimeout)m_VentilationInactivityTimeout.Clone();

            cloneOf_GuideLineSettings.m_CompressionsBetweenVentilations = null;
            if (m_CompressionsBetweenVentilations != null)
                cloneOf_GuideLineSettings.m_CompressionsBetweenVentilations = (CompressionsBetweenVentilations)m_CompressionsBetweenVentilations.Clone();

            cloneOf_GuideLineSettings.m_CompressionsBetweenVentilationsTwoRescuer = null;
            if (m_CompressionsBetweenVentilationsTwoRescuer != null)
                cloneOf_GuideLineSettings.m_CompressionsBetweenVentilationsTwoRescuer = (CompressionsBetweenVentilationsTwoRescuer)m_CompressionsBetweenVentilationsTwoRescuer.Clone();

            cloneOf_GuideLineSettings.m_VentilationsBetweenCompressions = null;
            if (m_VentilationsBetweenCompressions != null)
                cloneOf_GuideLineSettings.m_VentilationsBetweenCompressions = (VentilationsBetweenCompressions)m_VentilationsBetweenCompressions.Clone();

            cloneOf_GuideLineSettings.m_UsingHandPosForScore = null;
            if (m_UsingHandPosForScore != null)
                cloneOf_GuideLineSettings.m_UsingHandPosForScore = (UsingHandPosForScore)m_UsingHandPosForScore.Clone();

            cloneOf_GuideLineSettings.m_AedTimeFirstCompression = null;
            // The AED fields follow the same optional pattern. A source with only AedTimePads set
            // yields a copy in which AedTimeFirstCompression and AedTimeShock are null and
            // AedTimePads comes from that child's Clone.
            if (m_AedTimeFirstCompression != null)
                cloneOf_GuideLineSettings.m_AedTimeFirstCompression = (AedTimeFirstCompression)m_AedTimeFirstCompression.Clone();

            cloneOf_GuideLineSettings.m_AedTimePads = null;
            if (m_AedTimePads != null)
                cloneOf_GuideLineSettings.m_AedTimePads = (AedTimePads)m_AedTimePads.Clone();

            cloneOf_GuideLineSettings.m_AedTimeShock = null;
            if (m_AedTimeShock != null)
                cloneOf_GuideLineSettings.m_AedTimeShock = (AedTimeShock)m_AedTimeShock.Clone();

            cloneOf_GuideLineSettings.m_AedEvaluationType = null;
            if (m_AedEvaluationType != null)
                cloneOf_GuideLineSettings.m_AedEvaluationType = (AedEvaluationType)m_AedEvaluationType.Clone();

            cloneOf_GuideLineSettings.m_EvaluationType = null;
            if (m_EvaluationType != null)
                cloneOf_GuideLineSettings.m_EvaluationType = (EvaluationType)m_EvaluationType.Clone();

            cloneOf_GuideLineSettings.m_NumPreVentilations = null;
            if (m_NumPreVentilations != null)
                cloneOf_GuideLineSettings.m_NumPreVentilations = (NumPreVentilations)m_NumPreVentilations.Clone();

            cloneOf_GuideLineSettings.m_CompressionTooDeepIsValid = null;
            // A missing CompressionTooDeepIsValid in the source stays missing in the copy rather
            // than being turned into a default object.
            if (m_CompressionTooDeepIsValid != null)
                cloneOf_GuideLineSettings.m_CompressionTooDeepIsValid = (CompressionTooDeepIsValid)m_CompressionTooDeepIsValid.Clone();

            cloneOf_GuideLineSettings.m_PreVentilationsUsage = null;
            if (m_PreVentilationsUsage != null)
                cloneOf_GuideLineSettings.m_PreVentilationsUsage = (PreVentilationsUsage)m_PreVentilationsUsage.Clone();

            cloneOf_GuideLineSettings.m_PreVentilationsMax = null;
            if (m_PreVentilationsMax != null)
                cloneOf_GuideLineSettings.m_PreVentilationsMax = (PreVentilationsMax)m_PreVentilationsMax.Clone();

            cloneOf_GuideLineSettings.m_PreVentilationsMin = null;
            if (m_PreVentilationsMin != null)
                cloneOf_GuideLineSettings.m_PreVentilationsMin = (PreVentilationsMin)m_PreVentilationsMin.Clone();

            cloneOf_GuideLineSettings.m_CompressionTooDeepSetting = null;
            // This is the last child handled. A field left out of this sequence would keep its
            // Init value in the copy, a fresh default for mandatory fields and null for optional
            // ones, rather than the source's value.
            if (m_CompressionTooDeepSetting != null)
                cloneOf_GuideLineSettings.m_CompressionTooDeepSetting = (CompressionTooDeepSetting)m_CompressionTooDeepSetting.Clone();

            // The copy is returned as object because of the override's signature, so callers cast
            // it back to GuideLineSettings.
            return cloneOf_GuideLineSettings;
        }
        #endregion // Constructor

        #region Namespace
        /// <summary>
        /// This returns the same literal that Namespace below returns and that the class and
        /// element attributes pass as their namespace argument. Keep these together when changing
        /// any of them.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }
        #endregion

        #region Property Accessors
        /// <summary>Either the ID of guidelines the user has loaded to manikin or "manual" if none are loaded</summary>
        [ElementInfoAllClsMnd("GuidelinesID", "", XmlElementType.Element, typeof(GuidelinesID), false)]
        public GuidelinesID GuidelinesID
        {
            // The getter returns the stored child itself, not a copy, so changes made through the
            // returned object apply to this settings object.
            get { return m_GuidelinesID; }
            // The setter hands the value to Throw_IfPropertyIsNull first, then renames a non-null
            // value to GuidelinesID and stores it by reference. The caller's object is the one
            // kept, so later changes through the caller's own reference show up here.
            set { Throw_IfPropertyIsNull(value, "GuidelinesID"); if (value != null) SetElementName(value, "GuidelinesID"); m_GuidelinesID = value; }
        }

        /// <summary>Shows if the user has used default values or not</summary>
        /// <remarks>True: Means that all default values were used and that no manual override was made.
        /// False: Means that a manual override was made. 
        /// When 'Manual' is selected for loading guidelines this value is set to false
        /// </remarks>
        [ElementInfoAllClsMnd("UsingDefaultValues", "", XmlElementType.Element, typeof(UsingDefaultValues), false)]
        public UsingDefaultValues UsingDefaultValues
        {
            get { return m_UsingDefaultValues; }
            // The value's previous tag does not matter, because SetElementName overwrites it. An
            // instance built as new UsingDefaultValues("Other") ends up tagged UsingDefaultValues
            // once it is assigned here.
            set { Throw_IfPropertyIsNull(value, "UsingDefaultValues"); if (value != null) SetElementName(value, "UsingDefaultValues"); m_UsingDefaultValues = value; }
        }

        /// <summary>Shows if the user has used absolute or relative depth in all graphs</summary>
        [ElementInfoAllClsMnd("UseAbsoluteDepth", "", XmlElementType.Element, typeof(UseAbsoluteDepth), false)]
        public UseAbsoluteDepth UseAbsoluteDepth
        {
            get { return m_UseAbsoluteDepth; }
            set { Throw_IfPropertyIsNull(value, "UseAbsoluteDepth"); if (value != null) SetElementName(value, "UseAbsoluteDepth"); m_UseAbsoluteDepth = value; }
        }

        /// <summary>Shows if the guidelines are an official guidelines or not</summary>
        [ElementInfoAllClsMnd("IsOfficial", "", XmlElementType.Element, typeof(IsOfficial), false)]
        public IsOfficial IsOfficial
        {
            get { return m_IsOfficial; }
            set { Throw_IfPropertyIsNull(value, "IsOfficial"); if (value != null) SetElementName(value, "IsOfficial"); m_IsOfficial = value; }
        }

        /// <summary>min compression detection depth</summary>
        [ElementInfoAllClsMnd("CompressionDetectDepth", "", XmlElementType.Element, typeof(CompressionDetectDepth), false)]
        public CompressionDetectDepth CompressionDetectDepth
        {
            get { return m_CompressionDetectDepth; }
            // No range or unit check happens in this setter. The child object is stored as given,
            // and its content is whatever the caller put into it.
            set { Throw_IfPropertyIsNull(value, "CompressionDetectDepth"); if (value != null) SetElementName(value, "CompressionDetectDepth"); m_CompressionDetectDepth = value; }
        }

        /// <summary>min compression detection force</summary>
        [ElementInfoAllClsMnd("CompressionDetectForce", "", XmlElementType.Element, typeof(CompressionDetectForce), false)]
        public CompressionDetectForce CompressionDetectForce
        {
            get { return m_CompressionDetectForce; }
            set { Throw_IfPropertyIsNull(value, "CompressionDetectForce"); if (value != null) SetElementName(value, "CompressionDetectForce"); m_CompressionDetectForce = value; }
        }

        /// <summary>min compression depth</summary>
        [ElementInfoAllClsMnd("CompressionDepthMin", "", XmlElementType.Element, typeof(CompressionDepthMin), false)]
        public CompressionDepthMin CompressionDepthMin
        {
            get { return m_CompressionDepthMin; }
            // Setting CompressionDepthMin leaves CompressionDepthMax untouched, because this
            // object keeps no link between them. To move the whole depth window, assign both.
            set { Throw_IfPropertyIsNull(value, "CompressionDepthMin"); if (value != null) SetElementName(value, "CompressionDepthMin"); m_CompressionDepthMin = value; }
        }

        /// <summary>max compression depth</summary>
        [ElementInfoAllClsMnd("CompressionDepthMax", "", XmlElementType.Element, typeof(CompressionDepthMax), false)]
        public CompressionDepthMax CompressionDepthMax
        {
            get { return m_CompressionDepthMax; }
            set { Throw_IfPropertyIsNull(value, "CompressionDepthMax"); if (value != null) SetElementName(value, "CompressionDepthMax"); m_CompressionDepthMax = value; }
        }

        /// <summary>min compression release depth</summary>
        [ElementInfoAllClsMnd("CompressionAcceptableReleaseDepth", "", XmlElementType.Element, typeof(CompressionAcceptableReleaseDepth), false)]
        public CompressionAcceptableReleaseDepth CompressionAcceptableReleaseDepth
        {
            get { return m_CompressionAcceptableReleaseDepth; }
            set { Throw_IfPropertyIsNull(value, "CompressionAcceptableReleaseDepth"); if (value != null) SetElementName(value, "CompressionAcceptableReleaseDepth"); m_CompressionAcceptableReleaseDepth = value; }
        }

        /// <summary>min compression release force</summary>
        [ElementInfoAllClsMnd("CompressionAcceptableReleaseForce", "", XmlElementType.Element, typeof(CompressionAcceptableReleaseForce), false)]
        public CompressionAcceptableReleaseForce CompressionAcceptableReleaseForce
        {
            get { return m_CompressionAcceptableReleaseForce; }
            set { Throw_IfPropertyIsNull(value, "CompressionAcceptableReleaseForce"); if (value != null) SetElementName(value, "CompressionAcceptableReleaseForce"); m_CompressionAcceptableReleaseForce = value; }
        }

        /// <summary>min compression rate</summary>
        [ElementInfoAllClsMnd("CompressionRateMin", "", XmlElementType.Element, typeof(CompressionRateMin), false)]
        public CompressionRateMin CompressionRateMin
        {
            get { return m_CompressionRateMin; }
            set { Throw_IfPropertyIsNull(value, "CompressionRateMin"); if (value != null) SetElementName(value, "CompressionRateMin"); m_CompressionRateMin = value; }
        }

        /// <summary>max compression rate</summary>
        [ElementInfoAllClsMnd("CompressionRateMax", "", XmlElementType.Element, typeof(CompressionRateMax), false)]
        public CompressionRateMax CompressionRateMax
        {
            get { return m_CompressionRateMax; }
            set { Throw_IfPropertyIsNull(value, "CompressionRateMax"); if (value != null) SetElementName(value, "CompressionRateMax"); m_CompressionRateMax = value; }
        }

        /// <summary>target compression rate</summary>
        [ElementInfoAllClsMnd("CompressionRateTarget", "", XmlElementType.Element, typeof(CompressionRateTarget), false)]
        public CompressionRateTarget CompressionRateTarget
        {
            get { return m_CompressionRateTarget; }
            set { Throw_IfPropertyIsNull(value, "CompressionRateTarget"); if (value != null) SetElementName(value, "CompressionRateTarget"); m_CompressionRateTarget = value; }
        }

        /// <summary>no compression inactivity level0 timeout</summary>
        [ElementInfoAllClsMnd("CompressionInactivityLevel0TimeoutVentilationsOnly", "", XmlElementType.Element, typeof(CompressionInactivityLevel0TimeoutVentilationsOnly), false)]
        public CompressionInactivityLevel0TimeoutVentilationsOnly CompressionInactivityLevel0TimeoutVentilationsOnly
        {
            get { return m_CompressionInactivityLevel0TimeoutVentilationsOnly; }
            // This setter and the CompressionInactivityLevel0TimeoutCPR setter write different
            // fields. Assigning one level-0 timeout leaves the other mode's timeout as it was.
            set { Throw_IfPropertyIsNull(value, "CompressionInactivityLevel0TimeoutVentilationsOnly"); if (value != null) SetElementName(value, "CompressionInactivityLevel0TimeoutVentilationsOnly"); m_CompressionInactivityLevel0TimeoutVentilationsOnly = value; }
        }

        /// <summary>no compression inactivity level0 CPR timeout</summary>
        [ElementInfoAllClsMnd("CompressionInactivityLevel0TimeoutCPR", "", XmlElementType.Element, typeof(CompressionInactivityLevel0TimeoutCPR), false)]
        public CompressionInactivityLevel0TimeoutCPR CompressionInactivityLevel0TimeoutCPR
        {
            get { return m_CompressionInactivityLevel0TimeoutCPR; }
            set { Throw_IfPropertyIsNull(value, "CompressionInactivityLevel0TimeoutCPR"); if (value != null) SetElementName(value, "CompressionInactivityLevel0TimeoutCPR"); m_CompressionInactivityLevel0TimeoutCPR = value; }
        }

        /// <summary>no compression inactivity level1 timeout</summary>
        [ElementInfoAllClsMnd("CompressionInactivityLevel1Timeout", "", XmlElementType.Element, typeof(CompressionInactivityLevel1Timeout), false)]
        public CompressionInactivityLevel1Timeout CompressionInactivityLevel1Timeout
        {
            get { return m_CompressionInactivityLevel1Timeout; }
            set { Throw_IfPropertyIsNull(value, "CompressionInactivityLevel1Timeout"); if (value != null) SetElementName(value, "CompressionInactivityLevel1Timeout"); m_CompressionInactivityLevel1Timeout = value; }
        }

        /// <summary>no compression inactivity level2 timeout</summary>
        [ElementInfoAllClsMnd("CompressionInactivityLevel2Timeout", "", XmlElementType.Element, typeof(CompressionInactivityLevel2Timeout), false)]
        public CompressionInactivityLevel2Timeout CompressionInactivityLevel2Timeout
        {
            get { return m_CompressionInactivityLevel2Timeout; }
            set { Throw_IfPropertyIsNull(value, "CompressionInactivityLevel2Timeout"); if (value != null) SetElementName(value, "CompressionInactivityLevel2Timeout"); m_CompressionInactivityLevel2Timeout = value; }
        }

        /// <summary>no compression inactivity level3 timeout</summary>
        [ElementInfoAllClsMnd("CompressionInactivityLevel3Timeout", "", XmlElementType.Element, typeof(CompressionInactivityLevel3Timeout), false)]
        public CompressionInactivityLevel3Timeout CompressionInactivityLevel3Timeout
        {
            get { return m_CompressionInactivityLevel3Timeout; }
            set { Throw_IfPropertyIsNull(value, "CompressionInactivityLevel3Timeout"); if (value != null) SetElementName(value, "CompressionInactivityLevel3Timeout"); m_CompressionInactivityLevel3Timeout = value; }
        }

        /// <summary>minimum accepted flowtime percentage for CO</summary>
        [ElementInfoAllClsMnd("MinimumAcceptedFlowtimePercentageCompressionsOnly", "", XmlElementType.Element, typeof(MinimumAcceptedFlowtimePercentageCompressionsOnly), false)]
        public MinimumAcceptedFlowtimePercentageCompressionsOnly MinimumAcceptedFlowtimePercentageCompressionsOnly
        {
            get { return m_MinimumAcceptedFlowtimePercentageCompressionsOnly; }
            set { Throw_IfPropertyIsNull(value, "MinimumAcceptedFlowtimePercentageCompressionsOnly"); if (value != null) SetElementName(value, "MinimumAcceptedFlowtimePercentageCompressionsOnly"); m_MinimumAcceptedFlowtimePercentageCompressionsOnly = value; }
        }

        /// <summary>minimum accepted flowtime percentage for single rescuer CPR</summary>
        [ElementInfoAllClsMnd("MinimumAcceptedFlowtimePercentageSingleRescuerCPR", "", XmlElementType.Element, typeof(MinimumAcceptedFlowtimePercentageSingleRescuerCPR), false)]
        public MinimumAcceptedFlowtimePercentageSingleRescuerCPR MinimumAcceptedFlowtimePercentageSingleRescuerCPR
        {
            get { return m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR; }
            set { Throw_IfPropertyIsNull(value, "MinimumAcceptedFlowtimePercentageSingleRescuerCPR"); if (value != null) SetElementName(value, "MinimumAcceptedFlowtimePercentageSingleRescuerCPR"); m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = value; }
        }

        /// <summary>minimum accepted flowtime percentage for two rescuer CPR</summary>
        [ElementInfoAllClsMnd("MinimumAcceptedFlowtimePercentageTwoRescuerCPR", "", XmlElementType.Element, typeof(MinimumAcceptedFlowtimePercentageTwoRescuerCPR), false)]
        public MinimumAcceptedFlowtimePercentageTwoRescuerCPR MinimumAcceptedFlowtimePercentageTwoRescuerCPR
        {
            get { return m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR; }
            set { Throw_IfPropertyIsNull(value, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR"); if (value != null) SetElementName(value, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR"); m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = value; }
        }

        /// <summary>changed to mL, min ventilation detect volume</summary>
        [ElementInfoAllClsMnd("VentilationDetectVolume", "", XmlElementType.Element, typeof(VentilationDetectVolume), false)]
        public VentilationDetectVolume VentilationDetectVolume
        {
            get { return m_VentilationDetectVolume; }
            set { Throw_IfPropertyIsNull(value, "VentilationDetectVolume"); if (value != null) SetElementName(value, "VentilationDetectVolume"); m_VentilationDetectVolume = value; }
        }

        /// <summary>min ventilation volume (changed to mL)</summary>
        [ElementInfoAllClsMnd("VentilationVolumeMin", "", XmlElementType.Element, typeof(VentilationVolumeMin), false)]
        public VentilationVolumeMin VentilationVolumeMin
        {
            get { return m_VentilationVolumeMin; }
            set { Throw_IfPropertyIsNull(value, "VentilationVolumeMin"); if (value != null) SetElementName(value, "VentilationVolumeMin"); m_VentilationVolumeMin = value; }
        }

        /// <summary>Max ventilation volume (changed to mL)</summary>
        [ElementInfoAllClsMnd("VentilationVolumeMax", "", XmlElementType.Element, typeof(VentilationVolumeMax), false)]
        public VentilationVolumeMax VentilationVolumeMax
        {
            get { return m_VentilationVolumeMax; }
            set { Throw_IfPropertyIsNull(value, "VentilationVolumeMax"); if (value != null) SetElementName(value, "VentilationVolumeMax"); m_VentilationVolumeMax = value; }
        }

        /// <summary>min ventilation rate during CPR (not required for two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateMinDuringCPR", "", XmlElementType.Element, typeof(VentilationRateMinDuringCPR))]
        public VentilationRateMinDuringCPR VentilationRateMinDuringCPR
        {
            get { return m_VentilationRateMinDuringCPR; }
            // Optional setters follow a different pattern: a null value clears the element by
            // storing null, without calling Throw_IfPropertyIsNull. A non-null value is renamed
            // and stored by reference, the same way as in the mandatory properties.
            set { if (value == null) m_VentilationRateMinDuringCPR = null; else { SetElementName(value, "VentilationRateMinDuringCPR"); m_VentilationRateMinDuringCPR = value; } }
        }

        /// <summary>max ventilation rate during CPR (not required for two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateMaxDuringCPR", "", XmlElementType.Element, typeof(VentilationRateMaxDuringCPR))]
        public VentilationRateMaxDuringCPR VentilationRateMaxDuringCPR
        {
            get { return m_VentilationRateMaxDuringCPR; }
            // After null is assigned here, the getter returns null, and Clone then leaves the
            // copy's field null as well.
            set { if (value == null) m_VentilationRateMaxDuringCPR = null; else { SetElementName(value, "VentilationRateMaxDuringCPR"); m_VentilationRateMaxDuringCPR = value; } }
        }

        /// <summary>target ventilation rate during CPR (not required for two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateTargetDuringCPR", "", XmlElementType.Element, typeof(VentilationRateTargetDuringCPR))]
        public VentilationRateTargetDuringCPR VentilationRateTargetDuringCPR
        {
            get { return m_VentilationRateTargetDuringCPR; }
            set { if (value == null) m_VentilationRateTargetDuringCPR = null; else { SetElementName(value, "VentilationRateTargetDuringCPR"); m_VentilationRateTargetDuringCPR = value; } }
        }

        /// <summary>min ventilation rate during two rescuer CPR (required for two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateMinDuringTwoRescuerCPR", "", XmlElementType.Element, typeof(VentilationRateMinDuringTwoRescuerCPR))]
        public VentilationRateMinDuringTwoRescuerCPR VentilationRateMinDuringTwoRescuerCPR
        {
            get { return m_VentilationRateMinDuringTwoRescuerCPR; }
            // The two-rescuer triple is stored apart from the plain CPR triple. Setting one leaves
            // the other untouched, so both triples can be present at the same time.
            set { if (value == null) m_VentilationRateMinDuringTwoRescuerCPR = null; else { SetElementName(value, "VentilationRateMinDuringTwoRescuerCPR"); m_VentilationRateMinDuringTwoRescuerCPR = value; } }
        }

        /// <summary>max ventilation rate during two rescuer CPR (required for two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateMaxDuringTwoRescuerCPR", "", XmlElementType.Element, typeof(VentilationRateMaxDuringTwoRescuerCPR))]
        public VentilationRateMaxDuringTwoRescuerCPR VentilationRateMaxDuringTwoRescuerCPR
        {
            get { return m_VentilationRateMaxDuringTwoRescuerCPR; }
            set { if (value == null) m_VentilationRateMaxDuringTwoRescuerCPR = null; else { SetElementName(value, "VentilationRateMaxDuringTwoRescuerCPR"); m_VentilationRateMaxDuringTwoRescuerCPR = value; } }
        }

        /// <summary>target ventilation rate during two rescuer CPR (required for two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateTargetDuringTwoRescuerCPR", "", XmlElementType.Element, typeof(VentilationRateTargetDuringTwoRescuerCPR))]
        public VentilationRateTargetDuringTwoRescuerCPR VentilationRateTargetDuringTwoRescuerCPR
        {
            get { return m_VentilationRateTargetDuringTwoRescuerCPR; }
            set { if (value == null) m_VentilationRateTargetDuringTwoRescuerCPR = null; else { SetElementName(value, "VentilationRateTargetDuringTwoRescuerCPR"); m_VentilationRateTargetDuringTwoRescuerCPR = value; } }
        }

        /// <summary>min ventilation rate for ventilations only (not needed for CPR or two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateMinForVentilationsOnly", "", XmlElementType.Element, typeof(VentilationRateMinForVentilationsOnly))]
        public VentilationRateMinForVentilationsOnly VentilationRateMinForVentilationsOnly
        {
            get { return m_VentilationRateMinForVentilationsOnly; }
            set { if (value == null) m_VentilationRateMinForVentilationsOnly = null; else { SetElementName(value, "VentilationRateMinForVentilationsOnly"); m_VentilationRateMinForVentilationsOnly = value; } }
        }

        /// <summary>max ventilation rate for ventilations only (not needed for CPR or two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateMaxForVentilationsOnly", "", XmlElementType.Element, typeof(VentilationRateMaxForVentilationsOnly))]
        public VentilationRateMaxForVentilationsOnly VentilationRateMaxForVentilationsOnly
        {
            get { return m_VentilationRateMaxForVentilationsOnly; }
            set { if (value == null) m_VentilationRateMaxForVentilationsOnly = null; else { SetElementName(value, "VentilationRateMaxForVentilationsOnly"); m_VentilationRateMaxForVentilationsOnly = value; } }
        }

        /// <summary>target ventilation rate for ventilations only (not needed for CPR or two rescuer CPR)</summary>
        [ElementInfoAllClsOpt("VentilationRateTargetForVentilationsOnly", "", XmlElementType.Element, typeof(VentilationRateTargetForVentilationsOnly))]
        public VentilationRateTargetForVentilationsOnly VentilationRateTargetForVentilationsOnly
        {
            get { return m_VentilationRateTargetForVentilationsOnly; }
            set { if (value == null) m_VentilationRateTargetForVentilationsOnly = null; else { SetElementName(value, "VentilationRateTargetForVentilationsOnly"); m_VentilationRateTargetForVentilationsOnly = value; } }
        }

        /// <summary>min ventilation inflation time</summary>
        [ElementInfoAllClsMnd("VentilationInflationTimeMin", "", XmlElementType.Element, typeof(VentilationInflationTimeMin), false)]
        public VentilationInflationTimeMin VentilationInflationTimeMin
        {
            get { return m_VentilationInflationTimeMin; }
            // This property is mandatory again, so unlike the ventilation-rate properties above,
            // its setter passes every value, null included, to Throw_IfPropertyIsNull before
            // storing it.
            set { Throw_IfPropertyIsNull(value, "VentilationInflationTimeMin"); if (value != null) SetElementName(value, "VentilationInflationTimeMin"); m_VentilationInflationTimeMin = value; }
        }

        /// <summary>max ventilation inflation time</summary>
        [ElementInfoAllClsMnd("VentilationInflationTimeMax", "", XmlElementType.Element, typeof(VentilationInflationTimeMax), false)]
        public VentilationInflationTimeMax VentilationInflationTimeMax
        {
            get { return m_VentilationInflationTimeMax; }
            set { Throw_IfPropertyIsNull(value, "VentilationInflationTimeMax"); if (value != null) SetElementName(value, "VentilationInflationTimeMax"); m_VentilationInflationTimeMax = value; }
        }

        /// <summary>no ventilation inactivity timeout</summary>
        [ElementInfoAllClsMnd("VentilationInactivityTimeout", "", XmlElementType.Element, typeof(VentilationInactivityTimeout), false)]
        public VentilationInactivityTimeout VentilationInactivityTimeout
        {
            get { return m_VentilationInactivityTimeout; }
            set { Throw_IfPropertyIsNull(value, "VentilationInactivityTimeout"); if (value != null) SetElementName(value, "VentilationInactivityTimeout"); m_VentilationInactivityTimeout = value; }
        }

        /// <summary>compressions between ventilations</summary>
        [ElementInfoAllClsMnd("CompressionsBetweenVentilations", "", XmlElementType.Element, typeof(CompressionsBetweenVentilations), false)]
        public CompressionsBetweenVentilations CompressionsBetweenVentilations
        {
            get { return m_CompressionsBetweenVentilations; }
            // CompressionsBetweenVentilations and CompressionsBetweenVentilationsTwoRescuer use
            // separate fields and separate tags, so a change to one ratio never alters the other.
            set { Throw_IfPropertyIsNull(value, "CompressionsBetweenVentilations"); if (value != null) SetElementName(value, "CompressionsBetweenVentilations"); m_CompressionsBetweenVentilations = value; }
        }

        /// <summary>compressions between ventilations (two rescuer mode)</summary>
        [ElementInfoAllClsMnd("CompressionsBetweenVentilationsTwoRescuer", "", XmlElementType.Element, typeof(CompressionsBetweenVentilationsTwoRescuer), false)]
        public CompressionsBetweenVentilationsTwoRescuer CompressionsBetweenVentilationsTwoRescuer
        {
            get { return m_CompressionsBetweenVentilationsTwoRescuer; }
            set { Throw_IfPropertyIsNull(value, "CompressionsBetweenVentilationsTwoRescuer"); if (value != null) SetElementName(value, "CompressionsBetweenVentilationsTwoRescuer"); m_CompressionsBetweenVentilationsTwoRescuer = value; }
        }

        /// <summary>ventilations between compressions (only for ventilations only guidelines)</summary>
        [ElementInfoAllClsMnd("VentilationsBetweenCompressions", "", XmlElementType.Element, typeof(VentilationsBetweenCompressions), false)]
        public VentilationsBetweenCompressions VentilationsBetweenCompressions
        {
            get { return m_VentilationsBetweenCompressions; }
            set { Throw_IfPropertyIsNull(value, "VentilationsBetweenCompressions"); if (value != null) SetElementName(value, "VentilationsBetweenCompressions"); m_VentilationsBetweenCompressions = value; }
        }

        /// <summary>hand pos for score used</summary>
        [ElementInfoAllClsMnd("UsingHandPosForScore", "", XmlElementType.Element, typeof(UsingHandPosForScore), false)]
        public UsingHandPosForScore UsingHandPosForScore
        {
            get { return m_UsingHandPosForScore; }
            set { Throw_IfPropertyIsNull(value, "UsingHandPosForScore"); if (value != null) SetElementName(value, "UsingHandPosForScore"); m_UsingHandPosForScore = value; }
        }

        /// <summary>AED time to first compression. Note this value is not set in the manikin, it is only used in the PC and associated tools (if supported)</summary>
        [ElementInfoAllClsOpt("AedTimeFirstCompression", "", XmlElementType.Element, typeof(AedTimeFirstCompression))]
        public AedTimeFirstCompression AedTimeFirstCompression
        {
            get { return m_AedTimeFirstCompression; }
            // This property is optional like the rate fields, so a fresh object returns null here
            // until a value is assigned or loaded.
            set { if (value == null) m_AedTimeFirstCompression = null; else { SetElementName(value, "AedTimeFirstCompression"); m_AedTimeFirstCompression = value; } }
        }

        /// <summary>AED checked pads time limit. Note this value is not set in the manikin, it is only used in the PC and associated tools (if supported)</summary>
        [ElementInfoAllClsOpt("AedTimePads", "", XmlElementType.Element, typeof(AedTimePads))]
        public AedTimePads AedTimePads
        {
            get { return m_AedTimePads; }
            set { if (value == null) m_AedTimePads = null; else { SetElementName(value, "AedTimePads"); m_AedTimePads = value; } }
        }

        /// <summary>AED shock time limit. Note this value is not set in the manikin, it is only used in the PC and associated tools (if supported)</summary>
        [ElementInfoAllClsOpt("AedTimeShock", "", XmlElementType.Element, typeof(AedTimeShock))]
        public AedTimeShock AedTimeShock
        {
            get { return m_AedTimeShock; }
            set { if (value == null) m_AedTimeShock = null; else { SetElementName(value, "AedTimeShock"); m_AedTimeShock = value; } }
        }

        /// <summary>The type of evaluation last used by the AED. Note this value is not set in the manikin, it is only used in the PC and associated tools (if supported)</summary>
        [ElementInfoAllClsOpt("AedEvaluationType", "", XmlElementType.Element, typeof(AedEvaluationType))]
        public AedEvaluationType AedEvaluationType
        {
            get { return m_AedEvaluationType; }
            set { if (value == null) m_AedEvaluationType = null; else { SetElementName(value, "AedEvaluationType"); m_AedEvaluationType = value; } }
        }

        /// <summary>Evaluation type for ERC guidelines</summary>
        [ElementInfoAllClsOpt("EvaluationType", "", XmlElementType.Element, typeof(EvaluationType))]
        public EvaluationType EvaluationType
        {
            get { return m_EvaluationType; }
            set { if (value == null) m_EvaluationType = null; else { SetElementName(value, "EvaluationType"); m_EvaluationType = value; } }
        }

        /// <summary>Number of preventilations for ERC guidelines</summary>
        [ElementInfoAllClsOpt("NumPreVentilations", "", XmlElementType.Element, typeof(NumPreVentilations))]
        public NumPreVentilations NumPreVentilations
        {
            get { return m_NumPreVentilations; }
            // NumPreVentilations is stored independently of PreVentilationsUsage,
            // PreVentilationsMax and PreVentilationsMin. This class never derives any one of them
            // from the others.
            set { if (value == null) m_NumPreVentilations = null; else { SetElementName(value, "NumPreVentilations"); m_NumPreVentilations = value; } }
        }

        /// <summary>Is compression too deep valid if only half of one compression is deep. True: It is counted as 1 good compressions. False: The whole compression is counted as 1 good compression</summary>
        [ElementInfoAllClsOpt("CompressionTooDeepIsValid", "", XmlElementType.Element, typeof(CompressionTooDeepIsValid))]
        public CompressionTooDeepIsValid CompressionTooDeepIsValid
        {
            get { return m_CompressionTooDeepIsValid; }
            set { if (value == null) m_CompressionTooDeepIsValid = null; else { SetElementName(value, "CompressionTooDeepIsValid"); m_CompressionTooDeepIsValid = value; } }
        }

        /// <summary>Preventilations are decided by guideline (General), only use one preventilation sequence (Limited), the max number of preventilaitons are set upon prompt (Max), the min number of preventilaitons are set upon prompt</summary>
        [ElementInfoAllClsOpt("PreVentilationsUsage", "", XmlElementType.Element, typeof(PreVentilationsUsage))]
        public PreVentilationsUsage PreVentilationsUsage
        {
            get { return m_PreVentilationsUsage; }
            set { if (value == null) m_PreVentilationsUsage = null; else { SetElementName(value, "PreVentilationsUsage"); m_PreVentilationsUsage = value; } }
        }

        /// <summary>The max number of preventilaitons that will be given (unless using the 'Max' option in prevent usage)</summary>
        [ElementInfoAllClsOpt("PreVentilationsMax", "", XmlElementType.Element, typeof(PreVentilationsMax))]
        public PreVentilationsMax PreVentilationsMax
        {
            get { return m_PreVentilationsMax; }
            // PreVentilationsMax and PreVentilationsMin are independent optional children. Nothing
            // here keeps Min at or below Max, or requires either of them when PreVentilationsUsage
            // is set.
            set { if (value == null) m_PreVentilationsMax = null; else { SetElementName(value, "PreVentilationsMax"); m_PreVentilationsMax = value; } }
        }

        /// <summary>The min number of preventilaitons that will be given (unless using the 'Min option in prevent usage). If the user ventilates more than the 'Min' value the scenario will be paused until they stop ventilating.</summary>
        [ElementInfoAllClsOpt("PreVentilationsMin", "", XmlElementType.Element, typeof(PreVentilationsMin))]
        public PreVentilationsMin PreVentilationsMin
        {
            get { return m_PreVentilationsMin; }
            set { if (value == null) m_PreVentilationsMin = null; else { SetElementName(value, "PreVentilationsMin"); m_PreVentilationsMin = value; } }
        }

        /// <summary>The setting of the too deep compression during a scenario</summary>
        [ElementInfoAllClsOpt("CompressionTooDeepSetting", "", XmlElementType.Element, typeof(CompressionTooDeepSetting))]
        public CompressionTooDeepSetting CompressionTooDeepSetting
        {
            get { return m_CompressionTooDeepSetting; }
            // This is the last property. A new setting needs a field, an Init line, a Clone block
            // and a property, all with matching tag strings and placed in the same relative order
            // used throughout.
            set { if (value == null) m_CompressionTooDeepSetting = null; else { SetElementName(value, "CompressionTooDeepSetting"); m_CompressionTooDeepSetting = value; } }
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Namespace returns the same literal as TargetNamespace above, so the two overrides agree.
        /// A change to one without the other would make them report different namespaces.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        #endregion

        #region New for Core 3

        /// <summary>
        /// GetBase returns this same instance, upcast to XmlObjectBase, not a copy. Changes made
        /// through the returned reference change this object.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return (XmlObjectBase)this;
        }
        #endregion
    }
}
