/*
 * Binds one XML element, named PresetType unless another name is passed in, to typed properties.
 * It has three attributes that are always readable (MyType, PresetName, TypeIndex) and nineteen
 * string-and-int pairs of heart, lung-lobe and bowel settings. Each of those 38 optional values
 * has a bool flag beside it: its getter throws LtInvalidStateException while the flag is false,
 * its setter stores the value and raises the flag, and the matching IsValid setter changes the
 * flag by calling the value setter with "" or 0. Every value setter passes its value and a fixed
 * index, 0 to 40 in declaration order, to CheckAttributeRestriction, then stores the value and
 * calls NotifyPropertyChanged with the C# property name. Both constructors run Init, which sets
 * every field back to "", 0 or false, and Clone rebuilds the object by copying fields directly.
 */
#pragma warning disable 1591

namespace Zalrevel.ScenarioFileLib
{
    using LiquidTechnologies.Runtime.Net40;
    using static LiquidTechnologies.Runtime.Net40.Conversions;
    
    /// <summary>
    /// The element name and namespace in this attribute are the same literals used by the default
    /// constructor and by the Namespace and TargetNamespace overrides. A change to one of them has
    /// to be made to all of them.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "PresetType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.type_none, null, false)]
    public class PresetType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// Backing value for myType. This field and the next two have no validity flag, so their
        /// getters never throw and simply return what Init or a setter last stored.
        /// </summary>
        protected string m_MyType;
        protected string m_PresetName;
        /// <summary>
        /// Starts at 0 after Init. With no flag beside it, an index that was never set reads the
        /// same as an explicit 0.
        /// </summary>
        protected int m_TypeIndex;
        /// <summary>
        /// From here on, each value field follows its m_IsValid flag. The flag alone decides
        /// whether the getter throws: after Init, m_HeartWholeArea already holds "", yet reading
        /// HeartWholeArea throws until this flag is true.
        /// </summary>
        protected bool m_IsValidHeartWholeArea;
        protected string m_HeartWholeArea;
        protected bool m_IsValidHeartWholeVolume;
        /// <summary>
        /// The int members of the pairs reset to 0 and the string members to "". In both cases the
        /// getter cannot return the stored default until the flag is raised.
        /// </summary>
        protected int m_HeartWholeVolume;
        /// <summary>
        /// The aortic, pulmonary, tricuspid and mitral pairs repeat the heart-whole layout and take
        /// restriction indices 5 to 12, area before volume.
        /// </summary>
        protected bool m_IsValidAorticArea;
        protected string m_AorticArea;
        protected bool m_IsValidAorticVolume;
        protected int m_AorticVolume;
        protected bool m_IsValidPulmonaryArea;
        protected string m_PulmonaryArea;
        protected bool m_IsValidPulmonaryVolume;
        protected int m_PulmonaryVolume;
        protected bool m_IsValidTricuspidArea;
        protected string m_TricuspidArea;
        protected bool m_IsValidTricuspidVolume;
        protected int m_TricuspidVolume;
        protected bool m_IsValidMitralArea;
        protected string m_MitralArea;
        protected bool m_IsValidMitralVolume;
        protected int m_MitralVolume;
        /// <summary>
        /// Nine lung-lobe pairs follow: four for the left side and five for the right, with no
        /// posterior pair for the right middle lobe. Their restriction indices run from 13 to 30 in
        /// exactly this field order.
        /// </summary>
        protected bool m_IsValidLeftUpperLobeAnteriorPresetLungsAudio;
        protected string m_LeftUpperLobeAnteriorPresetLungsAudio;
        protected bool m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio;
        protected int m_LeftUpperLobeAnteriorPresetVolumeLungsAudio;
        protected bool m_IsValidLeftLowerLobeAnteriorPresetLungsAudio;
        protected string m_LeftLowerLobeAnteriorPresetLungsAudio;
        protected bool m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio;
        protected int m_LeftLowerLobeAnteriorPresetVolumeLungsAudio;
        protected bool m_IsValidLeftUpperLobePosteriorPresetLungsAudio;
        protected string m_LeftUpperLobePosteriorPresetLungsAudio;
        protected bool m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio;
        protected int m_LeftUpperLobePosteriorPresetVolumeLungsAudio;
        protected bool m_IsValidLeftLowerLobePosteriorPresetLungsAudio;
        protected string m_LeftLowerLobePosteriorPresetLungsAudio;
        protected bool m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio;
        protected int m_LeftLowerLobePosteriorPresetVolumeLungsAudio;
        protected bool m_IsValidRightUpperLobeAnteriorPresetLungsAudio;
        protected string m_RightUpperLobeAnteriorPresetLungsAudio;
        protected bool m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio;
        protected int m_RightUpperLobeAnteriorPresetVolumeLungsAudio;
        protected bool m_IsValidRightMiddleLobeAnteriorPresetLungsAudio;
        protected string m_RightMiddleLobeAnteriorPresetLungsAudio;
        protected bool m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio;
        protected int m_RightMiddleLobeAnteriorPresetVolumeLungsAudio;
        protected bool m_IsValidRightLowerLobeAnteriorPresetLungsAudio;
        protected string m_RightLowerLobeAnteriorPresetLungsAudio;
        protected bool m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio;
        protected int m_RightLowerLobeAnteriorPresetVolumeLungsAudio;
        protected bool m_IsValidRightUpperLobePosteriorPresetLungsAudio;
        protected string m_RightUpperLobePosteriorPresetLungsAudio;
        protected bool m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio;
        protected int m_RightUpperLobePosteriorPresetVolumeLungsAudio;
        protected bool m_IsValidRightLowerLobePosteriorPresetLungsAudio;
        protected string m_RightLowerLobePosteriorPresetLungsAudio;
        protected bool m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio;
        protected int m_RightLowerLobePosteriorPresetVolumeLungsAudio;
        /// <summary>
        /// Five bowel pairs close the list: a whole-bowel pair and four quadrant pairs, holding
        /// indices 31 to 40. In every one of the nineteen pairs the string takes the odd index and
        /// the int takes the even index right after it.
        /// </summary>
        protected bool m_IsValidBowel;
        protected string m_Bowel;
        protected bool m_IsValidBowelVolume;
        protected int m_BowelVolume;
        protected bool m_IsValidBowelLowerLeft;
        protected string m_BowelLowerLeft;
        protected bool m_IsValidBowelLowerLeftVolume;
        protected int m_BowelLowerLeftVolume;
        protected bool m_IsValidBowelLowerRight;
        protected string m_BowelLowerRight;
        protected bool m_IsValidBowelLowerRightVolume;
        protected int m_BowelLowerRightVolume;
        protected bool m_IsValidBowelUpperLeft;
        protected string m_BowelUpperLeft;
        protected bool m_IsValidBowelUpperLeftVolume;
        protected int m_BowelUpperLeftVolume;
        protected bool m_IsValidBowelUpperRight;
        protected string m_BowelUpperRight;
        protected bool m_IsValidBowelUpperRightVolume;
        protected int m_BowelUpperRightVolume;
        
        /// <summary>
        /// Uses the element name from the XmlObjectInfo attribute. _elementName is set before Init
        /// runs, and Init does not touch it, so the name survives the reset.
        /// </summary>
        public PresetType()
        {
            _elementName = "PresetType";
            Init();
        }
        
        /// <summary>
        /// Lets the same attribute set be read or written under another element name; Clone uses it
        /// to keep the source's name. The name is stored exactly as passed, and this code does not
        /// check it.
        /// </summary>
        public PresetType(string elementName)
        {
            _elementName = elementName;
            Init();
        }
        
        /// <summary>
        /// Puts the object into its empty state: all 41 value fields hold "" or 0 and all 38 flags
        /// are false. Every optional getter then throws, and the required ones read "", "" and 0.
        /// Fields are written directly instead of through the setters, so no restriction check or
        /// change notification runs. The reset therefore cannot stop part way on a value that a
        /// restriction rejects.
        /// </summary>
        protected override void Init()
        {
            // Writes 0 to a static member of Registration rather than to this instance. Each
            // construction, including the one inside Clone, writes it again for the whole process.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // The three required attributes get their defaults first. Because no flag hides them,
            // these empty values are what a new object reports.
            m_MyType = "";
            m_PresetName = "";
            m_TypeIndex = 0;
            // Each optional pair is reset value first, then flag. The order is free here because
            // the fields are assigned directly and nothing reads them in between. In the IsValid
            // setters, by contrast, the order of steps does matter.
            m_HeartWholeArea = "";
            m_IsValidHeartWholeArea = false;
            m_HeartWholeVolume = 0;
            m_IsValidHeartWholeVolume = false;
            m_AorticArea = "";
            m_IsValidAorticArea = false;
            m_AorticVolume = 0;
            m_IsValidAorticVolume = false;
            m_PulmonaryArea = "";
            m_IsValidPulmonaryArea = false;
            m_PulmonaryVolume = 0;
            m_IsValidPulmonaryVolume = false;
            m_TricuspidArea = "";
            m_IsValidTricuspidArea = false;
            m_TricuspidVolume = 0;
            m_IsValidTricuspidVolume = false;
            m_MitralArea = "";
            m_IsValidMitralArea = false;
            m_MitralVolume = 0;
            m_IsValidMitralVolume = false;
            m_LeftUpperLobeAnteriorPresetLungsAudio = "";
            m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = false;
            m_LeftUpperLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = false;
            m_LeftLowerLobeAnteriorPresetLungsAudio = "";
            m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = false;
            m_LeftLowerLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = false;
            m_LeftUpperLobePosteriorPresetLungsAudio = "";
            m_IsValidLeftUpperLobePosteriorPresetLungsAudio = false;
            m_LeftUpperLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = false;
            m_LeftLowerLobePosteriorPresetLungsAudio = "";
            m_IsValidLeftLowerLobePosteriorPresetLungsAudio = false;
            m_LeftLowerLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = false;
            m_RightUpperLobeAnteriorPresetLungsAudio = "";
            m_IsValidRightUpperLobeAnteriorPresetLungsAudio = false;
            m_RightUpperLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = false;
            m_RightMiddleLobeAnteriorPresetLungsAudio = "";
            m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = false;
            m_RightMiddleLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = false;
            m_RightLowerLobeAnteriorPresetLungsAudio = "";
            m_IsValidRightLowerLobeAnteriorPresetLungsAudio = false;
            m_RightLowerLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = false;
            m_RightUpperLobePosteriorPresetLungsAudio = "";
            m_IsValidRightUpperLobePosteriorPresetLungsAudio = false;
            m_RightUpperLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = false;
            m_RightLowerLobePosteriorPresetLungsAudio = "";
            m_IsValidRightLowerLobePosteriorPresetLungsAudio = false;
            m_RightLowerLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = false;
            // The bowel pairs reset like the lung and valve pairs. Any pair added to the class
            // needs lines here and in Clone, plus its own restriction index, or it will not be
            // reset, copied and checked.
            m_Bowel = "";
            m_IsValidBowel = false;
            m_BowelVolume = 0;
            m_IsValidBowelVolume = false;
            m_BowelLowerLeft = "";
            m_IsValidBowelLowerLeft = false;
            m_BowelLowerLeftVolume = 0;
            m_IsValidBowelLowerLeftVolume = false;
            m_BowelLowerRight = "";
            m_IsValidBowelLowerRight = false;
            m_BowelLowerRightVolume = 0;
            m_IsValidBowelLowerRightVolume = false;
            m_BowelUpperLeft = "";
            m_IsValidBowelUpperLeft = false;
            m_BowelUpperLeftVolume = 0;
            m_IsValidBowelUpperLeftVolume = false;
            m_BowelUpperRight = "";
            m_IsValidBowelUpperRight = false;
            m_BowelUpperRightVolume = 0;
            m_IsValidBowelUpperRightVolume = false;
        }
        
        /// <summary>
        /// Builds the copy by constructing a new object with the same element name, which runs
        /// Init, and then overwriting every field in the object initializer. Because fields are
        /// copied directly, the setters are bypassed: no restriction check or change notification
        /// fires, and each flag comes across exactly as it stands. An unset value therefore stays
        /// unset instead of being made valid by a setter. Strings are immutable, so the original
        /// and the copy sharing a string reference cannot affect each other.
        /// </summary>
        public override object Clone()
        {
            // Only _elementName and the fields declared in this class are carried over here. A
            // field left out of this initializer keeps its Init default in the copy. A value
            // copied without its flag would make the copy's getter throw even though the data is
            // present.
            return new PresetType(_elementName)
            {
                m_MyType = m_MyType,
                m_PresetName = m_PresetName,
                m_TypeIndex = m_TypeIndex,
                m_HeartWholeArea = m_HeartWholeArea,
                m_IsValidHeartWholeArea = m_IsValidHeartWholeArea,
                m_HeartWholeVolume = m_HeartWholeVolume,
                m_IsValidHeartWholeVolume = m_IsValidHeartWholeVolume,
                m_AorticArea = m_AorticArea,
                m_IsValidAorticArea = m_IsValidAorticArea,
                m_AorticVolume = m_AorticVolume,
                m_IsValidAorticVolume = m_IsValidAorticVolume,
                m_PulmonaryArea = m_PulmonaryArea,
                m_IsValidPulmonaryArea = m_IsValidPulmonaryArea,
                m_PulmonaryVolume = m_PulmonaryVolume,
                m_IsValidPulmonaryVolume = m_IsValidPulmonaryVolume,
                m_TricuspidArea = m_TricuspidArea,
                m_IsValidTricuspidArea = m_IsValidTricuspidArea,
                m_TricuspidVolume = m_TricuspidVolume,
                m_IsValidTricuspidVolume = m_IsValidTricuspidVolume,
                m_MitralArea = m_MitralArea,
                m_IsValidMitralArea = m_IsValidMitralArea,
                m_MitralVolume = m_MitralVolume,
                m_IsValidMitralVolume = m_IsValidMitralVolume,
                m_LeftUpperLobeAnteriorPresetLungsAudio = m_LeftUpperLobeAnteriorPresetLungsAudio,
                m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = m_IsValidLeftUpperLobeAnteriorPresetLungsAudio,
                m_LeftUpperLobeAnteriorPresetVolumeLungsAudio = m_LeftUpperLobeAnteriorPresetVolumeLungsAudio,
                m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio,
                m_LeftLowerLobeAnteriorPresetLungsAudio = m_LeftLowerLobeAnteriorPresetLungsAudio,
                m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = m_IsValidLeftLowerLobeAnteriorPresetLungsAudio,
                m_LeftLowerLobeAnteriorPresetVolumeLungsAudio = m_LeftLowerLobeAnteriorPresetVolumeLungsAudio,
                m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio,
                m_LeftUpperLobePosteriorPresetLungsAudio = m_LeftUpperLobePosteriorPresetLungsAudio,
                m_IsValidLeftUpperLobePosteriorPresetLungsAudio = m_IsValidLeftUpperLobePosteriorPresetLungsAudio,
                m_LeftUpperLobePosteriorPresetVolumeLungsAudio = m_LeftUpperLobePosteriorPresetVolumeLungsAudio,
                m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio,
                m_LeftLowerLobePosteriorPresetLungsAudio = m_LeftLowerLobePosteriorPresetLungsAudio,
                m_IsValidLeftLowerLobePosteriorPresetLungsAudio = m_IsValidLeftLowerLobePosteriorPresetLungsAudio,
                m_LeftLowerLobePosteriorPresetVolumeLungsAudio = m_LeftLowerLobePosteriorPresetVolumeLungsAudio,
                m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio,
                m_RightUpperLobeAnteriorPresetLungsAudio = m_RightUpperLobeAnteriorPresetLungsAudio,
                m_IsValidRightUpperLobeAnteriorPresetLungsAudio = m_IsValidRightUpperLobeAnteriorPresetLungsAudio,
                m_RightUpperLobeAnteriorPresetVolumeLungsAudio = m_RightUpperLobeAnteriorPresetVolumeLungsAudio,
                m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio,
                m_RightMiddleLobeAnteriorPresetLungsAudio = m_RightMiddleLobeAnteriorPresetLungsAudio,
                m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = m_IsValidRightMiddleLobeAnteriorPresetLungsAudio,
                m_RightMiddleLobeAnteriorPresetVolumeLungsAudio = m_RightMiddleLobeAnteriorPresetVolumeLungsAudio,
                m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio,
                m_RightLowerLobeAnteriorPresetLungsAudio = m_RightLowerLobeAnteriorPresetLungsAudio,
                m_IsValidRightLowerLobeAnteriorPresetLungsAudio = m_IsValidRightLowerLobeAnteriorPresetLungsAudio,
                m_RightLowerLobeAnteriorPresetVolumeLungsAudio = m_RightLowerLobeAnteriorPresetVolumeLungsAudio,
                m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio,
                m_RightUpperLobePosteriorPresetLungsAudio = m_RightUpperLobePosteriorPresetLungsAudio,
                m_IsValidRightUpperLobePosteriorPresetLungsAudio = m_IsValidRightUpperLobePosteriorPresetLungsAudio,
                m_RightUpperLobePosteriorPresetVolumeLungsAudio = m_RightUpperLobePosteriorPresetVolumeLungsAudio,
                m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio,
                m_RightLowerLobePosteriorPresetLungsAudio = m_RightLowerLobePosteriorPresetLungsAudio,
                m_IsValidRightLowerLobePosteriorPresetLungsAudio = m_IsValidRightLowerLobePosteriorPresetLungsAudio,
                m_RightLowerLobePosteriorPresetVolumeLungsAudio = m_RightLowerLobePosteriorPresetVolumeLungsAudio,
                m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio,
                m_Bowel = m_Bowel,
                m_IsValidBowel = m_IsValidBowel,
                m_BowelVolume = m_BowelVolume,
                m_IsValidBowelVolume = m_IsValidBowelVolume,
                m_BowelLowerLeft = m_BowelLowerLeft,
                m_IsValidBowelLowerLeft = m_IsValidBowelLowerLeft,
                m_BowelLowerLeftVolume = m_BowelLowerLeftVolume,
                m_IsValidBowelLowerLeftVolume = m_IsValidBowelLowerLeftVolume,
                m_BowelLowerRight = m_BowelLowerRight,
                m_IsValidBowelLowerRight = m_IsValidBowelLowerRight,
                m_BowelLowerRightVolume = m_BowelLowerRightVolume,
                m_IsValidBowelLowerRightVolume = m_IsValidBowelLowerRightVolume,
                m_BowelUpperLeft = m_BowelUpperLeft,
                m_IsValidBowelUpperLeft = m_IsValidBowelUpperLeft,
                m_BowelUpperLeftVolume = m_BowelUpperLeftVolume,
                m_IsValidBowelUpperLeftVolume = m_IsValidBowelUpperLeftVolume,
                m_BowelUpperRight = m_BowelUpperRight,
                m_IsValidBowelUpperRight = m_IsValidBowelUpperRight,
                m_BowelUpperRightVolume = m_BowelUpperRightVolume,
                m_IsValidBowelUpperRightVolume = m_IsValidBowelUpperRightVolume
            };
        }
        
        /// <summary>
        /// Returns the same namespace literal as Namespace and the XmlObjectInfo attribute. The
        /// three are separate strings and must be kept identical by hand.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Required attribute at restriction index 0. Its getter never throws and returns "" until
        /// set. The setter runs WhitespaceUtils.Preserve first and checks the result. The optional
        /// string setters do the reverse: they check the raw value and preserve it afterwards.
        /// </summary>
        [AttributeInfoPrimitive("myType", "", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string MyType
        {
            get
            {
                return m_MyType;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                // If this check throws, nothing below it runs, so the stored value and any
                // listeners see no change.
                CheckAttributeRestriction(0, value);
                m_MyType = value;
                // The event carries the C# property name "MyType", not the XML attribute name
                // "myType", so listeners must match on the former.
                NotifyPropertyChanged("MyType");
            }
        }
        
        
        /// <summary>
        /// Same shape as MyType, with index 1. The indices are literals, not derived from position,
        /// so moving or inserting a property does not renumber them. Each new attribute needs its
        /// own index chosen by hand.
        /// </summary>
        [AttributeInfoPrimitive("presetName", "", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string PresetName
        {
            get
            {
                return m_PresetName;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(1, value);
                m_PresetName = value;
                NotifyPropertyChanged("PresetName");
            }
        }
        
        
        /// <summary>
        /// Required int attribute at index 2. The metadata lists the Collapse whitespace rule for
        /// its text form, but the setter receives an int and so makes no whitespace call.
        /// </summary>
        [AttributeInfoPrimitive("typeIndex", "", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int TypeIndex
        {
            get
            {
                return m_TypeIndex;
            }
            set
            {
                CheckAttributeRestriction(2, value);
                // Any int is stored once the check passes, because this setter adds no range of
                // its own. Negative values reach the field unless CheckAttributeRestriction
                // rejects them.
                m_TypeIndex = value;
                NotifyPropertyChanged("TypeIndex");
            }
        }
        
        
        /// <summary>
        /// First optional attribute, index 3. The third string in its metadata names
        /// IsValidHeartWholeArea, which ties the attribute to that flag. Reading the value while
        /// the flag is false throws instead of returning the stored "", so callers should test the
        /// flag first.
        /// </summary>
        [AttributeInfoPrimitive("heartWholeArea", "", "IsValidHeartWholeArea", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string HeartWholeArea
        {
            get
            {
                // The guard reads only the flag, so a stored "" with the flag true is returned
                // normally. A "" set on purpose and a value never set differ only by this flag.
                if (!m_IsValidHeartWholeArea)
                {
                    throw new LtInvalidStateException("The Property heartWholeArea is not valid. Set heartWholeAreaValid = true");
                }
                return m_HeartWholeArea;
            }
            set
            {
                // The check here sees the value as passed in, before Preserve runs. If it throws,
                // the flag, the field and any listeners all keep their previous state.
                CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                // Raising the flag inside the value setter is what makes IsValidHeartWholeArea =
                // true work, because that setter calls this one with "".
                m_IsValidHeartWholeArea = true;
                m_HeartWholeArea = value;
                // NotifyPropertyChanged comes last, so a handler that reads HeartWholeArea sees
                // the new text with the flag already true, not an exception.
                NotifyPropertyChanged("HeartWholeArea");
            }
        }
        
        /// <summary>
        /// Changes the flag through the HeartWholeArea setter. Going from false to true:
        /// HeartWholeArea = "" checks index 3 with "", raises the flag, stores "" and notifies; the
        /// flag is then set to true again, so the getter returns "". Going from true to false, the
        /// same call wipes the old text before the flag drops to false.
        /// </summary>
        public bool IsValidHeartWholeArea
        {
            get
            {
                return m_IsValidHeartWholeArea;
            }
            set
            {
                // Assigning the value the flag already holds does nothing, so
                // IsValidHeartWholeArea = true on a valid area keeps its text.
                if (value != m_IsValidHeartWholeArea)
                {
                    // A handler notified during this call reads "" while the flag is still true.
                    // The next assignment lowers the flag without raising any event, and no event
                    // is ever raised under the IsValid property's name.
                    HeartWholeArea = "";
                    m_IsValidHeartWholeArea = value;
                }
            }
        }
        
        
        /// <summary>
        /// Int partner of HeartWholeArea, at index 4. Its getter guard and flag work the same way,
        /// and its setter has no whitespace step because the value is already an int.
        /// </summary>
        [AttributeInfoPrimitive("heartWholeVolume", "", "IsValidHeartWholeVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int HeartWholeVolume
        {
            get
            {
                if (!m_IsValidHeartWholeVolume)
                {
                    throw new LtInvalidStateException("The Property heartWholeVolume is not valid. Set heartWholeVolumeValid = true");
                }
                return m_HeartWholeVolume;
            }
            set
            {
                CheckAttributeRestriction(4, value);
                m_IsValidHeartWholeVolume = true;
                m_HeartWholeVolume = value;
                NotifyPropertyChanged("HeartWholeVolume");
            }
        }
        
        /// <summary>
        /// Resets through HeartWholeVolume = 0. After the flag is set to false and then true, the
        /// volume reads 0, not its earlier number, so a caller that needs the old number must read
        /// it before clearing the flag.
        /// </summary>
        public bool IsValidHeartWholeVolume
        {
            get
            {
                return m_IsValidHeartWholeVolume;
            }
            set
            {
                if (value != m_IsValidHeartWholeVolume)
                {
                    // Going through the public setter means CheckAttributeRestriction(4, 0) runs
                    // here. If that check threw, the flag would keep its old value.
                    HeartWholeVolume = 0;
                    m_IsValidHeartWholeVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 5. On a fresh object, AorticArea = "a" runs CheckAttributeRestriction(5, "a"),
        /// sets the flag, stores "a" and notifies "AorticArea". The getter then returns "a", and
        /// IsValidAorticArea reads true.
        /// </summary>
        [AttributeInfoPrimitive("aorticArea", "", "IsValidAorticArea", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string AorticArea
        {
            get
            {
                if (!m_IsValidAorticArea)
                {
                    // Thrown on every read while the value is unset, including reads a change
                    // listener might make after Init or after the flag is cleared.
                    throw new LtInvalidStateException("The Property aorticArea is not valid. Set aorticAreaValid = true");
                }
                return m_AorticArea;
            }
            set
            {
                CheckAttributeRestriction(5, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidAorticArea = true;
                m_AorticArea = value;
                NotifyPropertyChanged("AorticArea");
            }
        }
        
        /// <summary>
        /// Clearing takes two steps. AorticArea = "" first replaces the text and notifies; then the
        /// flag is forced to false, after which the getter throws again.
        /// </summary>
        public bool IsValidAorticArea
        {
            get
            {
                return m_IsValidAorticArea;
            }
            set
            {
                if (value != m_IsValidAorticArea)
                {
                    AorticArea = "";
                    m_IsValidAorticArea = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 6. Like every volume, it takes the even index right after its area's odd one (5
        /// and 6 here).
        /// </summary>
        [AttributeInfoPrimitive("aorticVolume", "", "IsValidAorticVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int AorticVolume
        {
            get
            {
                if (!m_IsValidAorticVolume)
                {
                    throw new LtInvalidStateException("The Property aorticVolume is not valid. Set aorticVolumeValid = true");
                }
                return m_AorticVolume;
            }
            set
            {
                CheckAttributeRestriction(6, value);
                m_IsValidAorticVolume = true;
                m_AorticVolume = value;
                NotifyPropertyChanged("AorticVolume");
            }
        }
        
        /// <summary>
        /// Going from true to false with a stored 120: AorticVolume = 0 checks index 6 with 0,
        /// keeps the flag true, stores 0 and notifies. The flag then drops to false, and reading
        /// AorticVolume throws; the 120 is gone for good.
        /// </summary>
        public bool IsValidAorticVolume
        {
            get
            {
                return m_IsValidAorticVolume;
            }
            set
            {
                if (value != m_IsValidAorticVolume)
                {
                    AorticVolume = 0;
                    m_IsValidAorticVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 7. A value that has been set survives Clone along with its flag, because Clone
        /// copies m_PulmonaryArea and m_IsValidPulmonaryArea together.
        /// </summary>
        [AttributeInfoPrimitive("pulmonaryArea", "", "IsValidPulmonaryArea", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string PulmonaryArea
        {
            get
            {
                if (!m_IsValidPulmonaryArea)
                {
                    throw new LtInvalidStateException("The Property pulmonaryArea is not valid. Set pulmonaryAreaValid = true");
                }
                // Returned exactly as stored; it already went through Preserve when it was set.
                return m_PulmonaryArea;
            }
            set
            {
                CheckAttributeRestriction(7, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidPulmonaryArea = true;
                m_PulmonaryArea = value;
                NotifyPropertyChanged("PulmonaryArea");
            }
        }
        
        /// <summary>
        /// A change of flag fires one notification, under "PulmonaryArea", from the inner setter
        /// call. Nothing here reports the flag change itself.
        /// </summary>
        public bool IsValidPulmonaryArea
        {
            get
            {
                return m_IsValidPulmonaryArea;
            }
            set
            {
                if (value != m_IsValidPulmonaryArea)
                {
                    PulmonaryArea = "";
                    m_IsValidPulmonaryArea = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 8. Stored as an int with no bounds of its own; any limit on the number comes only
        /// from CheckAttributeRestriction.
        /// </summary>
        [AttributeInfoPrimitive("pulmonaryVolume", "", "IsValidPulmonaryVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int PulmonaryVolume
        {
            get
            {
                if (!m_IsValidPulmonaryVolume)
                {
                    throw new LtInvalidStateException("The Property pulmonaryVolume is not valid. Set pulmonaryVolumeValid = true");
                }
                return m_PulmonaryVolume;
            }
            set
            {
                CheckAttributeRestriction(8, value);
                m_IsValidPulmonaryVolume = true;
                m_PulmonaryVolume = value;
                NotifyPropertyChanged("PulmonaryVolume");
            }
        }
        
        /// <summary>
        /// Only a real change of the flag touches PulmonaryVolume. Assigning the same flag value
        /// again does nothing and raises no event.
        /// </summary>
        public bool IsValidPulmonaryVolume
        {
            get
            {
                return m_IsValidPulmonaryVolume;
            }
            set
            {
                if (value != m_IsValidPulmonaryVolume)
                {
                    PulmonaryVolume = 0;
                    m_IsValidPulmonaryVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 9. Setting "" explicitly is not the same as leaving the value unset: the flag goes
        /// true, and the getter returns "" instead of throwing.
        /// </summary>
        [AttributeInfoPrimitive("tricuspidArea", "", "IsValidTricuspidArea", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string TricuspidArea
        {
            get
            {
                if (!m_IsValidTricuspidArea)
                {
                    throw new LtInvalidStateException("The Property tricuspidArea is not valid. Set tricuspidAreaValid = true");
                }
                return m_TricuspidArea;
            }
            set
            {
                CheckAttributeRestriction(9, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidTricuspidArea = true;
                m_TricuspidArea = value;
                NotifyPropertyChanged("TricuspidArea");
            }
        }
        
        /// <summary>
        /// Turning the flag on always yields "", never a leftover string, because the value setter
        /// is called with "" before the flag is written.
        /// </summary>
        public bool IsValidTricuspidArea
        {
            get
            {
                return m_IsValidTricuspidArea;
            }
            set
            {
                if (value != m_IsValidTricuspidArea)
                {
                    TricuspidArea = "";
                    m_IsValidTricuspidArea = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 10. The getter throws LtInvalidStateException while m_IsValidTricuspidVolume is
        /// false.
        /// </summary>
        [AttributeInfoPrimitive("tricuspidVolume", "", "IsValidTricuspidVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int TricuspidVolume
        {
            get
            {
                if (!m_IsValidTricuspidVolume)
                {
                    throw new LtInvalidStateException("The Property tricuspidVolume is not valid. Set tricuspidVolumeValid = true");
                }
                return m_TricuspidVolume;
            }
            set
            {
                CheckAttributeRestriction(10, value);
                m_IsValidTricuspidVolume = true;
                m_TricuspidVolume = value;
                NotifyPropertyChanged("TricuspidVolume");
            }
        }
        
        /// <summary>
        /// Starting from a valid value, setting the flag false and then true leaves TricuspidVolume
        /// at 0. It raises two notifications under "TricuspidVolume", one for each change.
        /// </summary>
        public bool IsValidTricuspidVolume
        {
            get
            {
                return m_IsValidTricuspidVolume;
            }
            set
            {
                if (value != m_IsValidTricuspidVolume)
                {
                    TricuspidVolume = 0;
                    m_IsValidTricuspidVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 11. Init leaves it unset, so on a newly built object the first read throws until
        /// MitralArea or IsValidMitralArea is set.
        /// </summary>
        [AttributeInfoPrimitive("mitralArea", "", "IsValidMitralArea", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string MitralArea
        {
            get
            {
                if (!m_IsValidMitralArea)
                {
                    throw new LtInvalidStateException("The Property mitralArea is not valid. Set mitralAreaValid = true");
                }
                return m_MitralArea;
            }
            set
            {
                // As in the other optional string setters, the check comes before Preserve, so it
                // sees exactly the string the caller passed.
                CheckAttributeRestriction(11, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidMitralArea = true;
                m_MitralArea = value;
                NotifyPropertyChanged("MitralArea");
            }
        }
        
        /// <summary>
        /// Apart from Init, this setter is the only way to make the value unset again; the value
        /// setter can only make it valid.
        /// </summary>
        public bool IsValidMitralArea
        {
            get
            {
                return m_IsValidMitralArea;
            }
            set
            {
                if (value != m_IsValidMitralArea)
                {
                    MitralArea = "";
                    m_IsValidMitralArea = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 12, the last of the valve pairs.
        /// </summary>
        [AttributeInfoPrimitive("mitralVolume", "", "IsValidMitralVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int MitralVolume
        {
            get
            {
                if (!m_IsValidMitralVolume)
                {
                    throw new LtInvalidStateException("The Property mitralVolume is not valid. Set mitralVolumeValid = true");
                }
                return m_MitralVolume;
            }
            set
            {
                CheckAttributeRestriction(12, value);
                m_IsValidMitralVolume = true;
                m_MitralVolume = value;
                NotifyPropertyChanged("MitralVolume");
            }
        }
        
        /// <summary>
        /// Setting the flag to true on an unset volume makes it read 0. That is the same number
        /// Init stored, but it is now visible through the getter.
        /// </summary>
        public bool IsValidMitralVolume
        {
            get
            {
                return m_IsValidMitralVolume;
            }
            set
            {
                if (value != m_IsValidMitralVolume)
                {
                    MitralVolume = 0;
                    m_IsValidMitralVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 13, the first of the lung-audio strings. The lobe pairs behave exactly like the
        /// valve pairs; only their names and indices differ.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobeAnteriorPresetLungsAudio", "", "IsValidLeftUpperLobeAnteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string LeftUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidLeftUpperLobeAnteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobeAnteriorPresetLungsAudio is not valid. Set leftUpperLobeAnteriorPresetLungsAudioValid = true");
                }
                return m_LeftUpperLobeAnteriorPresetLungsAudio;
            }
            set
            {
                // Check, preserve, raise the flag, store, notify: the same five steps, in the same
                // order, as every optional string setter.
                CheckAttributeRestriction(13, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = true;
                m_LeftUpperLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobeAnteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// Clearing this flag discards the stored string. If the flag is set again afterwards, the
        /// getter returns "".
        /// </summary>
        public bool IsValidLeftUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobeAnteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftUpperLobeAnteriorPresetLungsAudio)
                {
                    LeftUpperLobeAnteriorPresetLungsAudio = "";
                    m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 14, the int paired with the string above.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobeAnteriorPresetVolumeLungsAudio", "", "IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int LeftUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobeAnteriorPresetVolumeLungsAudio is not valid. Set leftUpperLobeAnteriorPresetVolumeLungsAudioValid = true");
                }
                return m_LeftUpperLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(14, value);
                m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = true;
                m_LeftUpperLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobeAnteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// The reset goes through LeftUpperLobeAnteriorPresetVolumeLungsAudio = 0, so the check at
        /// index 14 runs with 0 on every change of the flag.
        /// </summary>
        public bool IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio)
                {
                    LeftUpperLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 15. Reading while unset throws; IsValidLeftLowerLobeAnteriorPresetLungsAudio tells
        /// whether the value is safe to read.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobeAnteriorPresetLungsAudio", "", "IsValidLeftLowerLobeAnteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string LeftLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidLeftLowerLobeAnteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobeAnteriorPresetLungsAudio is not valid. Set leftLowerLobeAnteriorPresetLungsAudioValid = true");
                }
                return m_LeftLowerLobeAnteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(15, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = true;
                m_LeftLowerLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobeAnteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// A change of flag in either direction passes "" to CheckAttributeRestriction(15, ...).
        /// </summary>
        public bool IsValidLeftLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobeAnteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftLowerLobeAnteriorPresetLungsAudio)
                {
                    LeftLowerLobeAnteriorPresetLungsAudio = "";
                    m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 16. Callers read IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio before this
        /// value, or catch LtInvalidStateException.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobeAnteriorPresetVolumeLungsAudio", "", "IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int LeftLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobeAnteriorPresetVolumeLungsAudio is not valid. Set leftLowerLobeAnteriorPresetVolumeLungsAudioValid = true");
                }
                return m_LeftLowerLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(16, value);
                m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = true;
                m_LeftLowerLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobeAnteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// Setting the flag to the value it already has leaves the stored number untouched.
        /// </summary>
        public bool IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio)
                {
                    LeftLowerLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 17, the start of the left posterior pairs.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobePosteriorPresetLungsAudio", "", "IsValidLeftUpperLobePosteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string LeftUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidLeftUpperLobePosteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobePosteriorPresetLungsAudio is not valid. Set leftUpperLobePosteriorPresetLungsAudioValid = true");
                }
                return m_LeftUpperLobePosteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(17, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftUpperLobePosteriorPresetLungsAudio = true;
                m_LeftUpperLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobePosteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// A change from true to false first notifies the string property with the value already ""
        /// and the flag still true, then lowers the flag without an event.
        /// </summary>
        public bool IsValidLeftUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobePosteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftUpperLobePosteriorPresetLungsAudio)
                {
                    LeftUpperLobePosteriorPresetLungsAudio = "";
                    m_IsValidLeftUpperLobePosteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 18. The ints of the lobe pairs accept any value the restriction check lets
        /// through.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobePosteriorPresetVolumeLungsAudio", "", "IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int LeftUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobePosteriorPresetVolumeLungsAudio is not valid. Set leftUpperLobePosteriorPresetVolumeLungsAudioValid = true");
                }
                return m_LeftUpperLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(18, value);
                m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = true;
                m_LeftUpperLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobePosteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// As with every volume flag, a change of flag replaces the stored number with 0.
        /// </summary>
        public bool IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio)
                {
                    LeftUpperLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 19.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobePosteriorPresetLungsAudio", "", "IsValidLeftLowerLobePosteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string LeftLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidLeftLowerLobePosteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobePosteriorPresetLungsAudio is not valid. Set leftLowerLobePosteriorPresetLungsAudioValid = true");
                }
                return m_LeftLowerLobePosteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(19, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftLowerLobePosteriorPresetLungsAudio = true;
                m_LeftLowerLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobePosteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// Only a change of value acts, and the comparison is against the current flag, not against
        /// the stored string.
        /// </summary>
        public bool IsValidLeftLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobePosteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftLowerLobePosteriorPresetLungsAudio)
                {
                    LeftLowerLobePosteriorPresetLungsAudio = "";
                    m_IsValidLeftLowerLobePosteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 20, the last of the left-side pairs.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobePosteriorPresetVolumeLungsAudio", "", "IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int LeftLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobePosteriorPresetVolumeLungsAudio is not valid. Set leftLowerLobePosteriorPresetVolumeLungsAudioValid = true");
                }
                return m_LeftLowerLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(20, value);
                m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = true;
                m_LeftLowerLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobePosteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// Clearing the flag and setting it again yields 0, with two notifications under the value
        /// property's name.
        /// </summary>
        public bool IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio)
                {
                    LeftLowerLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 21, the first of the right-side pairs.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobeAnteriorPresetLungsAudio", "", "IsValidRightUpperLobeAnteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string RightUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidRightUpperLobeAnteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobeAnteriorPresetLungsAudio is not valid. Set rightUpperLobeAnteriorPresetLungsAudioValid = true");
                }
                return m_RightUpperLobeAnteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(21, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightUpperLobeAnteriorPresetLungsAudio = true;
                m_RightUpperLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobeAnteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// Turning the flag on gives a valid "" and does not bring back any earlier string.
        /// </summary>
        public bool IsValidRightUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobeAnteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightUpperLobeAnteriorPresetLungsAudio)
                {
                    RightUpperLobeAnteriorPresetLungsAudio = "";
                    m_IsValidRightUpperLobeAnteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 22.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobeAnteriorPresetVolumeLungsAudio", "", "IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int RightUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobeAnteriorPresetVolumeLungsAudio is not valid. Set rightUpperLobeAnteriorPresetVolumeLungsAudioValid = true");
                }
                return m_RightUpperLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(22, value);
                m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = true;
                m_RightUpperLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobeAnteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// Setting the volume directly already raises the flag, so this setter does not need to be
        /// called with true first.
        /// </summary>
        public bool IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio)
                {
                    RightUpperLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 23. The right middle lobe has only this anterior pair.
        /// </summary>
        [AttributeInfoPrimitive("rightMiddleLobeAnteriorPresetLungsAudio", "", "IsValidRightMiddleLobeAnteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string RightMiddleLobeAnteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidRightMiddleLobeAnteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightMiddleLobeAnteriorPresetLungsAudio is not valid. Set rightMiddleLobeAnteriorPresetLungsAudioValid = true");
                }
                return m_RightMiddleLobeAnteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(23, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = true;
                m_RightMiddleLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightMiddleLobeAnteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// The reset string goes through the same check at index 23 as any caller-supplied value.
        /// </summary>
        public bool IsValidRightMiddleLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightMiddleLobeAnteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightMiddleLobeAnteriorPresetLungsAudio)
                {
                    RightMiddleLobeAnteriorPresetLungsAudio = "";
                    m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 24.
        /// </summary>
        [AttributeInfoPrimitive("rightMiddleLobeAnteriorPresetVolumeLungsAudio", "", "IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int RightMiddleLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightMiddleLobeAnteriorPresetVolumeLungsAudio is not valid. Set rightMiddleLobeAnteriorPresetVolumeLungsAudioValid = true");
                }
                return m_RightMiddleLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(24, value);
                m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = true;
                m_RightMiddleLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightMiddleLobeAnteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// Changing the flag replaces the stored number with 0 through the public setter, which
        /// also notifies listeners.
        /// </summary>
        public bool IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio)
                {
                    RightMiddleLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 25.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobeAnteriorPresetLungsAudio", "", "IsValidRightLowerLobeAnteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string RightLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidRightLowerLobeAnteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobeAnteriorPresetLungsAudio is not valid. Set rightLowerLobeAnteriorPresetLungsAudioValid = true");
                }
                return m_RightLowerLobeAnteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(25, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightLowerLobeAnteriorPresetLungsAudio = true;
                m_RightLowerLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobeAnteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// An unchanged flag value leaves the stored string and the listeners untouched.
        /// </summary>
        public bool IsValidRightLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobeAnteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightLowerLobeAnteriorPresetLungsAudio)
                {
                    RightLowerLobeAnteriorPresetLungsAudio = "";
                    m_IsValidRightLowerLobeAnteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 26.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobeAnteriorPresetVolumeLungsAudio", "", "IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int RightLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobeAnteriorPresetVolumeLungsAudio is not valid. Set rightLowerLobeAnteriorPresetVolumeLungsAudioValid = true");
                }
                return m_RightLowerLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(26, value);
                m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = true;
                m_RightLowerLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobeAnteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// After this flag is cleared, reads of RightLowerLobeAnteriorPresetVolumeLungsAudio throw
        /// until a number is set or the flag is raised again.
        /// </summary>
        public bool IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio)
                {
                    RightLowerLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 27, the first of the right posterior pairs.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobePosteriorPresetLungsAudio", "", "IsValidRightUpperLobePosteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string RightUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidRightUpperLobePosteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobePosteriorPresetLungsAudio is not valid. Set rightUpperLobePosteriorPresetLungsAudioValid = true");
                }
                return m_RightUpperLobePosteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(27, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightUpperLobePosteriorPresetLungsAudio = true;
                m_RightUpperLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobePosteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// The inner setter call raises the flag to true before this line sets it to the requested
        /// value.
        /// </summary>
        public bool IsValidRightUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobePosteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightUpperLobePosteriorPresetLungsAudio)
                {
                    RightUpperLobePosteriorPresetLungsAudio = "";
                    m_IsValidRightUpperLobePosteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 28.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobePosteriorPresetVolumeLungsAudio", "", "IsValidRightUpperLobePosteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int RightUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobePosteriorPresetVolumeLungsAudio is not valid. Set rightUpperLobePosteriorPresetVolumeLungsAudioValid = true");
                }
                return m_RightUpperLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(28, value);
                m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = true;
                m_RightUpperLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobePosteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// The reset value 0 is checked at index 28 before it is stored.
        /// </summary>
        public bool IsValidRightUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio)
                {
                    RightUpperLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 29.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobePosteriorPresetLungsAudio", "", "IsValidRightLowerLobePosteriorPresetLungsAudio", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string RightLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                if (!m_IsValidRightLowerLobePosteriorPresetLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobePosteriorPresetLungsAudio is not valid. Set rightLowerLobePosteriorPresetLungsAudioValid = true");
                }
                return m_RightLowerLobePosteriorPresetLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(29, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightLowerLobePosteriorPresetLungsAudio = true;
                m_RightLowerLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobePosteriorPresetLungsAudio");
            }
        }
        
        /// <summary>
        /// Clearing the flag wipes the stored text, so a later read after raising the flag again
        /// returns "".
        /// </summary>
        public bool IsValidRightLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobePosteriorPresetLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightLowerLobePosteriorPresetLungsAudio)
                {
                    RightLowerLobePosteriorPresetLungsAudio = "";
                    m_IsValidRightLowerLobePosteriorPresetLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 30, the last lung pair.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobePosteriorPresetVolumeLungsAudio", "", "IsValidRightLowerLobePosteriorPresetVolumeLungsAudio", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int RightLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                if (!m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobePosteriorPresetVolumeLungsAudio is not valid. Set rightLowerLobePosteriorPresetVolumeLungsAudioValid = true");
                }
                return m_RightLowerLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                CheckAttributeRestriction(30, value);
                m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = true;
                m_RightLowerLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobePosteriorPresetVolumeLungsAudio");
            }
        }
        
        /// <summary>
        /// As with all volume flags, a change in either direction leaves the stored number at 0.
        /// </summary>
        public bool IsValidRightLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio;
            }
            set
            {
                if (value != m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio)
                {
                    RightLowerLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 31, the whole-bowel string, which comes before the four quadrant pairs.
        /// </summary>
        [AttributeInfoPrimitive("bowel", "", "IsValidBowel", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Bowel
        {
            get
            {
                if (!m_IsValidBowel)
                {
                    // The getter guards reads only; the setter can always be called, whatever the
                    // flag's state.
                    throw new LtInvalidStateException("The Property bowel is not valid. Set bowelValid = true");
                }
                return m_Bowel;
            }
            set
            {
                CheckAttributeRestriction(31, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowel = true;
                m_Bowel = value;
                NotifyPropertyChanged("Bowel");
            }
        }
        
        /// <summary>
        /// Same two-step change as the other flags: reset through Bowel = "", then write the
        /// requested flag.
        /// </summary>
        public bool IsValidBowel
        {
            get
            {
                return m_IsValidBowel;
            }
            set
            {
                if (value != m_IsValidBowel)
                {
                    Bowel = "";
                    m_IsValidBowel = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 32.
        /// </summary>
        [AttributeInfoPrimitive("bowelVolume", "", "IsValidBowelVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int BowelVolume
        {
            get
            {
                if (!m_IsValidBowelVolume)
                {
                    throw new LtInvalidStateException("The Property bowelVolume is not valid. Set bowelVolumeValid = true");
                }
                return m_BowelVolume;
            }
            set
            {
                CheckAttributeRestriction(32, value);
                m_IsValidBowelVolume = true;
                m_BowelVolume = value;
                NotifyPropertyChanged("BowelVolume");
            }
        }
        
        /// <summary>
        /// Clearing the flag drops the stored number. Because Clone copies fields, clearing it on a
        /// copy does not affect the original.
        /// </summary>
        public bool IsValidBowelVolume
        {
            get
            {
                return m_IsValidBowelVolume;
            }
            set
            {
                if (value != m_IsValidBowelVolume)
                {
                    BowelVolume = 0;
                    m_IsValidBowelVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 33, the first bowel quadrant.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerLeft", "", "IsValidBowelLowerLeft", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string BowelLowerLeft
        {
            get
            {
                if (!m_IsValidBowelLowerLeft)
                {
                    throw new LtInvalidStateException("The Property bowelLowerLeft is not valid. Set bowelLowerLeftValid = true");
                }
                return m_BowelLowerLeft;
            }
            set
            {
                CheckAttributeRestriction(33, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelLowerLeft = true;
                m_BowelLowerLeft = value;
                NotifyPropertyChanged("BowelLowerLeft");
            }
        }
        
        /// <summary>
        /// No event names this flag; listeners see the change only through the "BowelLowerLeft"
        /// notification from the inner setter.
        /// </summary>
        public bool IsValidBowelLowerLeft
        {
            get
            {
                return m_IsValidBowelLowerLeft;
            }
            set
            {
                if (value != m_IsValidBowelLowerLeft)
                {
                    BowelLowerLeft = "";
                    m_IsValidBowelLowerLeft = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 34.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerLeftVolume", "", "IsValidBowelLowerLeftVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int BowelLowerLeftVolume
        {
            get
            {
                if (!m_IsValidBowelLowerLeftVolume)
                {
                    throw new LtInvalidStateException("The Property bowelLowerLeftVolume is not valid. Set bowelLowerLeftVolumeValid = true");
                }
                return m_BowelLowerLeftVolume;
            }
            set
            {
                CheckAttributeRestriction(34, value);
                m_IsValidBowelLowerLeftVolume = true;
                m_BowelLowerLeftVolume = value;
                NotifyPropertyChanged("BowelLowerLeftVolume");
            }
        }
        
        /// <summary>
        /// An unchanged flag does not run the reset.
        /// </summary>
        public bool IsValidBowelLowerLeftVolume
        {
            get
            {
                return m_IsValidBowelLowerLeftVolume;
            }
            set
            {
                if (value != m_IsValidBowelLowerLeftVolume)
                {
                    BowelLowerLeftVolume = 0;
                    m_IsValidBowelLowerLeftVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 35.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerRight", "", "IsValidBowelLowerRight", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string BowelLowerRight
        {
            get
            {
                if (!m_IsValidBowelLowerRight)
                {
                    throw new LtInvalidStateException("The Property bowelLowerRight is not valid. Set bowelLowerRightValid = true");
                }
                return m_BowelLowerRight;
            }
            set
            {
                CheckAttributeRestriction(35, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelLowerRight = true;
                m_BowelLowerRight = value;
                NotifyPropertyChanged("BowelLowerRight");
            }
        }
        
        /// <summary>
        /// Raising the flag on an unset value makes it read "" rather than throw.
        /// </summary>
        public bool IsValidBowelLowerRight
        {
            get
            {
                return m_IsValidBowelLowerRight;
            }
            set
            {
                if (value != m_IsValidBowelLowerRight)
                {
                    BowelLowerRight = "";
                    m_IsValidBowelLowerRight = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 36.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerRightVolume", "", "IsValidBowelLowerRightVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int BowelLowerRightVolume
        {
            get
            {
                if (!m_IsValidBowelLowerRightVolume)
                {
                    throw new LtInvalidStateException("The Property bowelLowerRightVolume is not valid. Set bowelLowerRightVolumeValid = true");
                }
                return m_BowelLowerRightVolume;
            }
            set
            {
                CheckAttributeRestriction(36, value);
                m_IsValidBowelLowerRightVolume = true;
                m_BowelLowerRightVolume = value;
                NotifyPropertyChanged("BowelLowerRightVolume");
            }
        }
        
        /// <summary>
        /// The reset value 0 goes through CheckAttributeRestriction(36, 0) before it is stored.
        /// </summary>
        public bool IsValidBowelLowerRightVolume
        {
            get
            {
                return m_IsValidBowelLowerRightVolume;
            }
            set
            {
                if (value != m_IsValidBowelLowerRightVolume)
                {
                    BowelLowerRightVolume = 0;
                    m_IsValidBowelLowerRightVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 37.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperLeft", "", "IsValidBowelUpperLeft", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string BowelUpperLeft
        {
            get
            {
                if (!m_IsValidBowelUpperLeft)
                {
                    throw new LtInvalidStateException("The Property bowelUpperLeft is not valid. Set bowelUpperLeftValid = true");
                }
                return m_BowelUpperLeft;
            }
            set
            {
                CheckAttributeRestriction(37, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelUpperLeft = true;
                m_BowelUpperLeft = value;
                NotifyPropertyChanged("BowelUpperLeft");
            }
        }
        
        /// <summary>
        /// After the flag is cleared, a read throws again until a string is assigned or the flag is
        /// raised.
        /// </summary>
        public bool IsValidBowelUpperLeft
        {
            get
            {
                return m_IsValidBowelUpperLeft;
            }
            set
            {
                if (value != m_IsValidBowelUpperLeft)
                {
                    BowelUpperLeft = "";
                    m_IsValidBowelUpperLeft = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 38.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperLeftVolume", "", "IsValidBowelUpperLeftVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int BowelUpperLeftVolume
        {
            get
            {
                if (!m_IsValidBowelUpperLeftVolume)
                {
                    throw new LtInvalidStateException("The Property bowelUpperLeftVolume is not valid. Set bowelUpperLeftVolumeValid = true");
                }
                return m_BowelUpperLeftVolume;
            }
            set
            {
                CheckAttributeRestriction(38, value);
                m_IsValidBowelUpperLeftVolume = true;
                m_BowelUpperLeftVolume = value;
                NotifyPropertyChanged("BowelUpperLeftVolume");
            }
        }
        
        /// <summary>
        /// A change of flag always leaves the stored number at 0.
        /// </summary>
        public bool IsValidBowelUpperLeftVolume
        {
            get
            {
                return m_IsValidBowelUpperLeftVolume;
            }
            set
            {
                if (value != m_IsValidBowelUpperLeftVolume)
                {
                    BowelUpperLeftVolume = 0;
                    m_IsValidBowelUpperLeftVolume = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 39, the last string attribute.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperRight", "", "IsValidBowelUpperRight", ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string BowelUpperRight
        {
            get
            {
                if (!m_IsValidBowelUpperRight)
                {
                    throw new LtInvalidStateException("The Property bowelUpperRight is not valid. Set bowelUpperRightValid = true");
                }
                return m_BowelUpperRight;
            }
            set
            {
                CheckAttributeRestriction(39, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelUpperRight = true;
                m_BowelUpperRight = value;
                NotifyPropertyChanged("BowelUpperRight");
            }
        }
        
        /// <summary>
        /// Same reset-through-setter rule, with "" checked at index 39.
        /// </summary>
        public bool IsValidBowelUpperRight
        {
            get
            {
                return m_IsValidBowelUpperRight;
            }
            set
            {
                if (value != m_IsValidBowelUpperRight)
                {
                    BowelUpperRight = "";
                    m_IsValidBowelUpperRight = value;
                }
            }
        }
        
        
        /// <summary>
        /// Index 40, the highest restriction index and the last attribute this class checks.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperRightVolume", "", "IsValidBowelUpperRightVolume", ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int BowelUpperRightVolume
        {
            get
            {
                if (!m_IsValidBowelUpperRightVolume)
                {
                    throw new LtInvalidStateException("The Property bowelUpperRightVolume is not valid. Set bowelUpperRightVolumeValid = true");
                }
                return m_BowelUpperRightVolume;
            }
            set
            {
                CheckAttributeRestriction(40, value);
                m_IsValidBowelUpperRightVolume = true;
                m_BowelUpperRightVolume = value;
                NotifyPropertyChanged("BowelUpperRightVolume");
            }
        }
        
        /// <summary>
        /// The last flag in the class. Like all the others, a change of value resets the number to
        /// 0 before the flag is written.
        /// </summary>
        public bool IsValidBowelUpperRightVolume
        {
            get
            {
                return m_IsValidBowelUpperRightVolume;
            }
            set
            {
                if (value != m_IsValidBowelUpperRightVolume)
                {
                    BowelUpperRightVolume = 0;
                    m_IsValidBowelUpperRightVolume = value;
                }
            }
        }
        
        /// <summary>
        /// Returns the same literal as TargetNamespace. Both must match the namespace in the
        /// XmlObjectInfo attribute for this class to describe a single element consistently.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Returns the instance itself, so callers asking for the base view get this object with
        /// all its fields, not a copy.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
