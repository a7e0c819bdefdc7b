/*
 * Defines the enumerations and XML data-binding classes for scenario documents: alarm limits,
 * alarm definitions, lists of allowed string values, and an AND condition built from two
 * sub-conditions. Each class derives from XmlCommonBase, and LiquidTechnologies runtime attributes
 * describe it: element names, sequence order, value conversions, and whether each item is
 * mandatory or optional. Constructors fix the element name, then call Init, which resets the
 * fields to their defaults. Clone builds a fresh instance under the same element name and copies
 * each field, cloning child objects instead of sharing them. Property setters run restriction
 * checks where present, store the value and then raise a change notification carrying the property
 * name.
 */
namespace Zalrevel.ScenarioFileLib
{
    public partial class Enumerations
    {
        /// <summary>
        /// None of these enums assigns explicit values, so members number from zero in declaration
        /// order: CHECKBOX is 0 and PREDEFINED is 3. Inserting or reordering members changes the
        /// integer behind every later member.
        /// </summary>
        public enum CompositeTypeEnum : int {
            CHECKBOX,
            CHECKBOX_NONE_ALLOWED,
            RADIOBUTTON,
            PREDEFINED
        }
        /// <summary>
        /// Six comparison operators, numbered 0 (EQUAL) to 5 (GREATER_EQUAL).
        /// </summary>
        public enum ConditionOperatorEnum : int {
            EQUAL,
            NOT_EQUAL,
            LESS,
            LESS_EQUAL,
            GREATER,
            GREATER_EQUAL
        }
        public enum ContractionPhaseEnum : int {
            RELAXED,
            CONTRACTING,
            CONTRACTED,
            RELAXING
        }
        public enum ConvulsionTypeEnum : int {
            OFF,
            CLONIC,
            TONIC_CLONIC,
            ON
        }
        public enum CorrectnessEnum : int {
            NOT_APPLICABLE,
            CORRECT,
            WRONG
        }
        /// <summary>
        /// The four members pair dividend and divisor, each with a plain form and a
        /// per-patient-weight form.
        /// </summary>
        public enum DoseAdjustEnum : int {
            ADJUST_DIVIDEND,
            ADJUST_DIVISOR,
            ADJUST_DIVIDEND_PER_PATIENT_WEIGHT,
            ADJUST_DIVISOR_PER_PATIENT_WEIGHT
        }
        public enum ExtraSystoleEnum : int {
            NONE,
            UNIFOCAL_PVC,
            COUPLED_PVC,
            PVC_R_ON_T,
            PAC_PJC
        }
        public enum EyeBlinkRateEnum : int {
            OFF,
            INFREQUENTLY,
            NORMAL,
            FREQUENTLY,
            ONE_LEFT,
            ONE_RIGHT,
            ONE_BOTH,
            EXTREMELY_FAST
        }
        public enum EyeLightSensitivityEnum : int {
            NONE,
            NORMAL,
            SLOW,
            RIGHT_DIRECT_ONLY_LEFT_NONE,
            RIGHT_NONE_LEFT_DIRECT_ONLY
        }
        public enum EyePupilSizeEnum : int {
            SMALL,
            NORMAL,
            LARGE
        }
        public enum EyelidStatusEnum : int {
            CLOSED,
            HALF_OPEN,
            WIDE_OPEN,
            RIGHT_OPEN_LEFT_CLOSED,
            RIGHT_CLOSED_LEFT_OPEN,
            RIGHT_OPEN_LEFT_HALF_OPEN,
            RIGHT_HALF_OPEN_LEFT_OPEN
        }
        /// <summary>
        /// LOG_AND_POPUP is the third member, so its integer value is 2, not a bitwise combination
        /// of the two members before it.
        /// </summary>
        public enum FeedbackEnum : int {
            LOG_ONLY,
            POPUP_ONLY,
            LOG_AND_POPUP
        }
        public enum HeartSoundEnum : int {
            NORMAL,
            AORTIC_STENOSIS,
            AUSTIN_FLINT_MURMUR,
            FRICTION_RUB,
            MITRAL_VALVE_PROLAPSE,
            SYSTOLIC_MURMUR,
            DIASTOLIC_MURMUR,
            OS70,
            STILLS_MURMUR,
            VENTRICULAR_SEPTAL_DEFECT,
            ATRIAL_SEPTAL_DEFECT,
            PULMONARY_STENOSIS,
            HOLOSYSTOLIC_MURMUR,
            EARLY_SYSTOLIC_MURMUR,
            GALLOP,
            CONTINOUS_MURMUR,
            NO_SOUND
        }

        /// <summary>
        /// Only two units exist, CM as 0 and INCH as 1, so a defaulted field of this type is CM.
        /// </summary>
        public enum HeightUnitEnum : int {
            CM,
            INCH
        }
        public enum LungSoundEnum : int {
            NORMAL,
            COARSE_CRACKLES,
            MEDIUM_CRACKLES,
            FINE_CRACKLES,
            PLEURAL_RUB,
            PNEUMONIA,
            GURGLING_RHONCHI,
            RHONCHI,
            STRIDOR,
            WHEEZES,
            NO_SOUND
        }
        public enum MediaSizeEnum : int {
            HIDDEN,
            CONTROLS_ONLY,
            NORMAL,
            FIT_TO_SCREEN,
            FULL_SCREEN
        }
        public enum MediaTypeEnum : int {
            LAB,
            RADIOLOGY,
            OTHER
        }
        public enum MuscleToneTypeEnum : int {
            LIMP,
            TONE,
            MOTION,
            SEIZURE,
            SEIZURE_LEFT_ARM,
            SEIZURE_RIGHT_ARM
        }
        /// <summary>
        /// ON is declared first, so ON is 0 and OFF is 1, and a field of this type left at its
        /// default value reads as ON, not OFF.
        /// </summary>
        public enum OnOffEnum : int {
            ON,
            OFF
        }
        public enum PneumothoraxEnum : int {
            OFF,
            SIMPLE,
            TENSION
        }
        /// <summary>
        /// STRONG is 0, so the default value of an uninitialised PulseEnum field is STRONG.
        /// </summary>
        public enum PulseEnum : int {
            STRONG,
            NORMAL,
            WEAK,
            ABSENT
        }
        public enum ScenarioControlEnum : int {
            PAUSE,
            FAST_FORWARD,
            END,
            START
        }
        /// <summary>
        /// SET_ABSOLUTE comes first and is therefore the zero value; the other four are named after
        /// arithmetic operations.
        /// </summary>
        public enum SetTypeEnum : int {
            SET_ABSOLUTE,
            SET_ADD,
            SET_SUB,
            SET_MUL,
            SET_DIV
        }
        public enum ShowHideEnum : int {
            NONE,
            SHOW,
            HIDE
        }
        public enum StomachDistentionEnum : int {
            DISABLED,
            ENABLED,
            INFLATED
        }
        /// <summary>
        /// NONE is 0; the remaining members each name a different reference point for a timeout.
        /// </summary>
        public enum TimeoutEnum : int {
            NONE,
            RELATIVE_SCENARIO,
            RELATIVE_HANDLER,
            RELATIVE_EXECUTION_ELEMENT,
            RELATIVE_VIEW,
            RELATIVE_TIMER
        }
        /// <summary>
        /// Only two operators are offered here, unlike the six in ConditionOperatorEnum.
        /// </summary>
        public enum TimeoutOperatorEnum : int {
            LESS_EQUAL,
            GREATER_EQUAL
        }
        /// <summary>
        /// START is 0, so a defaulted TimerStatusEnum is START rather than UNCHANGED.
        /// </summary>
        public enum TimerStatusEnum : int {
            START,
            STOP,
            UNCHANGED
        }
        public enum TransitionEnum : int {
            NONE,
            MAIN_PATH,
            SIDE_TRACK
        }
        public enum TrendCurveEnum : int {
            LINEAR,
            SINUS,
            EXPONENTIAL,
            INVERSE_EXPONENTIAL
        }
        /// <summary>
        /// WHEN_TRUE is 0 and is what a defaulted field of this type holds.
        /// </summary>
        public enum TrueWhenEnum : int {
            WHEN_TRUE,
            WHEN_TRUE_BEFORE_TIME,
            WHEN_NOT_TRUE_BEFORE_TIME,
            WHEN_TRUE_AFTER_TIME,
            WHEN_NEVER_TRUE
        }
        public enum UrineFlowEnum : int {
            OFF,
            NORMAL,
            POLYURIA,
            MICTURITION
        }
        public enum UsageEnum : int {
            USE_LEGACY,
            DONT_USE,
            USE_NEW
        }
        /// <summary>
        /// Member names carry a trailing underscore where they match C# keywords; the underscore is
        /// part of the identifier and must be kept.
        /// </summary>
        public enum VariableTypeEnum : int {
            int_,
            double_,
            bool_,
            enum_,
            string_,
            TIMER_UP,
            TIMER_DOWN,
            DYNAMIC
        }
        public enum YesNoMaybeEnum : int {
            YES,
            NO,
            MAYBE
        }
    }
    /// <summary>
    /// The attribute registers the class with the LiquidTechnologies runtime as a sequence-type
    /// element named AlarmLimitType. The four doubles below are mandatory primitive elements
    /// (ElementInfoSeqPrimMnd), so they have no IsValid flags.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo( LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element,"AlarmLimitType","http://www.zalrevel.com/Scenario",true,false,LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None,null,false)]
    public class AlarmLimitType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// Each of these fields backs one mandatory element and starts at 0.0 after Init.
        /// </summary>
        protected  double m_MaxValue;
        protected  double m_MinValue;
        protected  double m_StepSize;
        protected  double m_DefaultAlarmLimit;

        /// <summary>
        /// The parameterless constructor names the element after the type. The other constructor
        /// lets a parent class store the same type under a different element name, such as
        /// HighAlarm.
        /// </summary>
        public AlarmLimitType() {
            _elementName = "AlarmLimitType";
            Init();
        }
        public AlarmLimitType(string elementName) {
            _elementName = elementName;
            Init();
        }
        /// <summary>
        /// Init also writes 0 to the static Registration.iRegistrationIndicator. Every Init in this
        /// file does the same, so that value is state shared across all instances.
        /// </summary>
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            m_MaxValue = 0.0;
            m_MinValue = 0.0;
            m_StepSize = 0.0;
            m_DefaultAlarmLimit = 0.0;
        }
        /// <summary>
        /// Clone passes the current _elementName to the constructor, so a copy of a HighAlarm child
        /// stays named HighAlarm. It then copies all four doubles.
        /// </summary>
        public override System.Object Clone() {
            AlarmLimitType clone = new AlarmLimitType(_elementName);
            clone.m_MaxValue = m_MaxValue;
            clone.m_MinValue = m_MinValue;
            clone.m_StepSize = m_StepSize;
            clone.m_DefaultAlarmLimit = m_DefaultAlarmLimit;
            return clone;
        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMnd("MaxValue", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Double, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,"","-1","-1","","","","","-1","-1","-1")]
        public double MaxValue 
        {
            get {  return m_MaxValue; }
            set {
                // The first argument is the element's position in the class's sequence: MaxValue
                // is 0, MinValue 1, StepSize 2 and DefaultAlarmLimit 3. The check runs before the
                // field is assigned, so a value it rejects is never stored.
                CheckElementRestriction(0, value);
                m_MaxValue = value;
                NotifyPropertyChanged("MaxValue");
            }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMnd("MinValue", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Double, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,"","-1","-1","","","","","-1","-1","-1")]
        public double MinValue 
        {
            get {  return m_MinValue; }
            set {
                CheckElementRestriction(1, value);
                m_MinValue = value;
                NotifyPropertyChanged("MinValue");
            }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMnd("StepSize", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Double, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,"","-1","-1","","","","","-1","-1","-1")]
        public double StepSize 
        {
            get {  return m_StepSize; }
            set {
                CheckElementRestriction(2, value);
                m_StepSize = value;
                NotifyPropertyChanged("StepSize");
            }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMnd("DefaultAlarmLimit", "", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Double, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,"","-1","-1","","","","","-1","-1","-1")]
        public double DefaultAlarmLimit 
        {
            get {  return m_DefaultAlarmLimit; }
            set {
                CheckElementRestriction(3, value);
                m_DefaultAlarmLimit = value;
                NotifyPropertyChanged("DefaultAlarmLimit");
            }
        }

        public override string Namespace { get{ return "http://www.zalrevel.com/Scenario"; } }
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()  { return this; }
    }
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo( LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element,"AlarmType","http://www.zalrevel.com/Scenario",true,false,LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None,null,false)]
    public class AlarmType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// Two optional child elements, both null after Init until a limit object is assigned.
        /// </summary>
        protected  AlarmLimitType m_HighAlarm;
        protected  AlarmLimitType m_LowAlarm;
        /// <summary>
        /// Each optional primitive pairs a value field with an IsValid flag. The flag, not the
        /// value, tells whether the element is present.
        /// </summary>
        protected  bool m_IsValidAlarmsAreSevere;
        protected  bool m_AlarmsAreSevere;
        protected  bool m_IsValidAlarmText;
        protected  string m_AlarmText;

        public AlarmType() {
            _elementName = "AlarmType";
            Init();
        }
        public AlarmType(string elementName) {
            _elementName = elementName;
            Init();
        }
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            m_HighAlarm = null;
            m_LowAlarm = null;
            // Both optional primitives start with their flags false, so reading AlarmsAreSevere or
            // AlarmText on a fresh object throws until a value is set.
            m_AlarmsAreSevere = false; m_IsValidAlarmsAreSevere = false;
            m_AlarmText = ""; m_IsValidAlarmText = false;
        }
        /// <summary>
        /// Child limits are cloned and the copies attached, so changing a limit on the clone leaves
        /// the original alone. A null child stays null.
        /// </summary>
        public override System.Object Clone() {
            AlarmType clone = new AlarmType(_elementName);
            clone.m_HighAlarm = null;
            if (m_HighAlarm != null) clone.m_HighAlarm = (AlarmLimitType)m_HighAlarm.Clone();
            clone.m_LowAlarm = null;
            if (m_LowAlarm != null) clone.m_LowAlarm = (AlarmLimitType)m_LowAlarm.Clone();
            clone.m_AlarmsAreSevere = m_AlarmsAreSevere; clone.m_IsValidAlarmsAreSevere = m_IsValidAlarmsAreSevere;
            clone.m_AlarmText = m_AlarmText; clone.m_IsValidAlarmText = m_IsValidAlarmText;
            return clone;
        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOpt("HighAlarm", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(AlarmLimitType))]
        public AlarmLimitType HighAlarm
        {
            get {  return m_HighAlarm; }
            // Assigning null removes the optional child. Any other value is renamed through
            // SetElementName, so the object passed in is changed, not copied, and serialises as
            // HighAlarm whatever name it was built with.
            set {
                if (value == null) {
                    m_HighAlarm = null;
                }
                else {
                    SetElementName(value, "HighAlarm");
                    m_HighAlarm = value;
                }
                NotifyPropertyChanged("HighAlarm");
            }
        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOpt("LowAlarm", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(AlarmLimitType))]
        public AlarmLimitType LowAlarm
        {
            get {  return m_LowAlarm; }
            // Same pattern as HighAlarm, except the assigned object is renamed to LowAlarm.
            set {
                if (value == null) {
                    m_LowAlarm = null;
                }
                else {
                    SetElementName(value, "LowAlarm");
                    m_LowAlarm = value;
                }
                NotifyPropertyChanged("LowAlarm");
            }
        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt("AlarmsAreSevere", "", "IsValidAlarmsAreSevere", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,"","-1","-1","","","","","-1","-1","-1")]
        public bool AlarmsAreSevere 
        {
            get { 
                // The getter throws LtInvalidStateException rather than returning the stored false
                // when the element is absent.
                if (!m_IsValidAlarmsAreSevere) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property AlarmsAreSevere is not valid. Set AlarmsAreSevereValid = true"); 
                return m_AlarmsAreSevere; 
            }
            set {
                // Index 2 counts the class-typed elements too: HighAlarm is 0 and LowAlarm 1, so
                // AlarmsAreSevere is 2. The setter marks the value present before storing it.
                CheckElementRestriction(2, value);
                m_IsValidAlarmsAreSevere = true;
                m_AlarmsAreSevere = value;
                NotifyPropertyChanged("AlarmsAreSevere");
            }
        }
        /// <summary>
        /// The flag setter acts only when the flag changes. It first calls the AlarmsAreSevere
        /// setter with false, which sets the flag true and raises a notification, then assigns the
        /// requested flag. Turning the flag off therefore also resets the value to false, and
        /// turning it on yields a present value of false. Setting the flag to its current state
        /// changes nothing.
        /// </summary>
        public bool IsValidAlarmsAreSevere { get { return m_IsValidAlarmsAreSevere; } set { if (value != m_IsValidAlarmsAreSevere) { AlarmsAreSevere = false; m_IsValidAlarmsAreSevere = value; } } }


        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt("AlarmText", "", "IsValidAlarmText", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PreserveWhitespace,"","-1","-1","","","","","-1","-1","-1")]
        public string AlarmText 
        {
            get { 
                // As with AlarmsAreSevere, an absent AlarmText throws on read instead of returning
                // the empty string kept in the field.
                if (!m_IsValidAlarmText) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property AlarmText is not valid. Set AlarmTextValid = true"); 
                return m_AlarmText; 
            }
            set {
                // The restriction check sees the raw string; WhitespaceUtils.Preserve is applied
                // only afterwards, to the value that is stored.
                CheckElementRestriction(3, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                m_IsValidAlarmText = true;
                m_AlarmText = value;
                NotifyPropertyChanged("AlarmText");
            }
        }
        /// <summary>
        /// Changing the flag clears the text to an empty string via the AlarmText setter, then
        /// applies the requested flag. Clearing the flag thus drops whatever text was held.
        /// </summary>
        public bool IsValidAlarmText { get { return m_IsValidAlarmText; } set { if (value != m_IsValidAlarmText) { AlarmText = ""; m_IsValidAlarmText = value; } } }


        public override string Namespace { get{ return "http://www.zalrevel.com/Scenario"; } }
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()  { return this; }
    }
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo( LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element,"AllowedValuesType","http://www.zalrevel.com/Scenario",true,false,LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None,null,false)]
    public class AllowedValuesType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// Backing list for the repeated AllowedValue element. It has no setter, so callers edit
        /// its contents in place.
        /// </summary>
        protected  Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_AllowedValueCol;

        public AllowedValuesType() {
            _elementName = "AllowedValuesType";
            Init();
        }
        public AllowedValuesType(string elementName) {
            _elementName = elementName;
            Init();
        }
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // A new collection is created on every Init, so each instance owns its own list. The
            // collection takes the child element name, string conversion, whitespace-preserving
            // rule and primitive restrictions that apply to each item.
            m_AllowedValueCol = new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("AllowedValue", "",LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, 1,-1,null,LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PreserveWhitespace, new LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions("","-1","-1","","","","","-1","-1","-1"));

        }
        /// <summary>
        /// Clone adds each string to the clone's freshly created collection. The two lists are
        /// separate afterwards, and the strings themselves are immutable, so adding to or removing
        /// from one list leaves the other unchanged.
        /// </summary>
        public override System.Object Clone() {
            AllowedValuesType clone = new AllowedValuesType(_elementName);
            foreach (string child in this.m_AllowedValueCol) clone.m_AllowedValueCol.Add(child);
            return clone;
        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimCol("AllowedValue", "")]
        public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> AllowedValueCol { get { return m_AllowedValueCol; } }


        public override string Namespace { get{ return "http://www.zalrevel.com/Scenario"; } }
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()  { return this; }
    }
    /// <summary>
    /// Registered like the other classes as a sequence element, and also implements IConditionType,
    /// so it can be used wherever that interface is expected. Transition and
    /// NextExecutionElementStorageId are XML attributes; the rest are child elements.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo( LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element,"AndConditionType","http://www.zalrevel.com/Scenario",true,true,LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None,null,false)]
    public class AndConditionType : Zalrevel.ScenarioFile.XmlCommonBase, IConditionType, LiquidTechnologies.Runtime.Net40.XmlObjectInterface, System.ICloneable
    {
        /// <summary>
        /// Unlike the optional values in AlarmType, both attribute flags start true in Init, so a
        /// new condition already reports Transition NONE and a storage id of 0 as present.
        /// </summary>
        protected  Enumerations.TransitionEnum m_Transition;
        protected  bool m_IsValidTransition;
        protected  bool m_IsValidNextExecutionElementStorageId;
        protected  uint m_NextExecutionElementStorageId;
        protected  TranslatableStringType m_Description;
        protected  ResponseGroupType m_Response;
        protected  AnyConditionType m_LeftTerm;
        protected  AnyConditionType m_RightTerm;

        public AndConditionType() {
            _elementName = "AndConditionType";
            Init();
        }
        public AndConditionType(string elementName) {
            _elementName = elementName;
            Init();
        }
        /// <summary>
        /// Init gives the optional Description and Response no object, but always creates both
        /// terms. A new condition therefore satisfies the mandatory LeftTerm and RightTerm elements
        /// without further setup.
        /// </summary>
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            m_Transition = Enumerations.TransitionEnum.NONE; m_IsValidTransition = true;
            // ui4FromString parses the text "0" with whitespace collapsed and yields the unsigned
            // value 0. This matches the "0" default declared in the attribute metadata.
            m_NextExecutionElementStorageId = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidNextExecutionElementStorageId = true;
            m_Description = null;
            m_Response = null;
            // The terms are built under the element names LeftTerm and RightTerm, the same names
            // their property setters would assign.
            m_LeftTerm = new AnyConditionType("LeftTerm");
            m_RightTerm = new AnyConditionType("RightTerm");
        }
        /// <summary>
        /// Every child object is cloned, so the new condition shares no Description, Response or
        /// term with the original. The scalar attributes and their flags are copied as values.
        /// </summary>
        public override System.Object Clone() {
            AndConditionType clone = new AndConditionType(_elementName);
            clone.m_Transition = m_Transition; clone.m_IsValidTransition = m_IsValidTransition;
            clone.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId; clone.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
            clone.m_Description = null;
            if (m_Description != null) clone.m_Description = (TranslatableStringType)m_Description.Clone();
            clone.m_Response = null;
            if (m_Response != null) clone.m_Response = (ResponseGroupType)m_Response.Clone();
            // The term is reset to null first and replaced only when the source holds one, so a
            // null term on the source stays null on the clone.
            clone.m_LeftTerm = null;
            if (m_LeftTerm != null) clone.m_LeftTerm = (AnyConditionType)m_LeftTerm.Clone();
            clone.m_RightTerm = null;
            if (m_RightTerm != null) clone.m_RightTerm = (AnyConditionType)m_RightTerm.Clone();
            return clone;
        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        /// <summary>
        /// The attribute links the property to Enumerations' TransitionEnumFromString and
        /// TransitionEnumToString for text conversion, with NONE as the default.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
        public Enumerations.TransitionEnum Transition { 
            get { 
                if (!m_IsValidTransition) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true"); 
                return m_Transition; 
            } 
            // The Transition setter performs no restriction check. It just stores the value, marks
            // it present and notifies.
            set { 
                m_Transition = value;
                m_IsValidTransition = true;
                NotifyPropertyChanged("Transition");
            }
        }
        /// <summary>
        /// Changing the flag resets Transition to NONE through its setter, then stores the
        /// requested flag, following the same sequence as the other IsValid setters.
        /// </summary>
        public bool IsValidTransition { get { return m_IsValidTransition; } set { if (value != m_IsValidTransition) { Transition = Enumerations.TransitionEnum.NONE; m_IsValidTransition = value; } } }


        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UInt32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,"0","","-1","-1","","","","","-1","-1","-1")]
        public uint NextExecutionElementStorageId { 
            get { 
                if (!m_IsValidNextExecutionElementStorageId) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true"); 
                return m_NextExecutionElementStorageId; 
            } 
            set {
                // Index 1 counts the class's attributes: Transition is attribute 0 and this id is
                // attribute 1.
                CheckAttributeRestriction(1, value);
                m_IsValidNextExecutionElementStorageId = true;
                m_NextExecutionElementStorageId = value;
                NotifyPropertyChanged("NextExecutionElementStorageId");
            }
        }
        /// <summary>
        /// A flag change resets the id to 0 (parsed from "0") before storing the new flag state.
        /// Leaving the flag unchanged keeps the current id.
        /// </summary>
        public bool IsValidNextExecutionElementStorageId { get { return m_IsValidNextExecutionElementStorageId; } set { if (value != m_IsValidNextExecutionElementStorageId) { NextExecutionElementStorageId = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidNextExecutionElementStorageId = value; } } }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOpt("Description", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType Description
        {
            get {  return m_Description; }
            set {
                if (value == null) {
                    m_Description = null;
                }
                else {
                    SetElementName(value, "Description");
                    m_Description = value;
                }
                NotifyPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Optional child: assigning null removes it, and any other value is renamed to Response in
        /// place.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOpt("Response", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(ResponseGroupType))]
        public ResponseGroupType Response
        {
            get {  return m_Response; }
            set {
                if (value == null) {
                    m_Response = null;
                }
                else {
                    SetElementName(value, "Response");
                    m_Response = value;
                }
                NotifyPropertyChanged("Response");
            }
        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsMnd("LeftTerm", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(AnyConditionType), false)]
        public AnyConditionType LeftTerm
        {
            get {  return m_LeftTerm; }
            set {
                // Throw_IfPropertyIsNull is called before anything is stored, with the value and
                // the property name. The setter then renames a non-null value to LeftTerm, assigns
                // it and raises the notification.
                Throw_IfPropertyIsNull(value, "LeftTerm");
                if (value != null) SetElementName(value, "LeftTerm");
                m_LeftTerm = value;
                NotifyPropertyChanged("LeftTerm");
            }
        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsMnd("RightTerm", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(AnyConditionType), false)]
        public AnyConditionType RightTerm
        {
            get {  return m_RightTerm; }
            set {
                // RightTerm follows the same steps as LeftTerm, renaming the assigned object to
                // RightTerm.
                Throw_IfPropertyIsNull(value, "RightTerm");
                if (value != null) SetElementName(value, "RightTerm");
                m_RightTerm = value;
                NotifyPropertyChanged("RightTerm");
            }
        }

        /// <summary>
        /// Namespace returns the same scenario namespace string as TargetNamespace, as in every
        /// class in this file.
        /// </summary>
        public override string Namespace { get{ return "http://www.zalrevel.com/Scenario"; } }
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()  { return this; }
    }
}
