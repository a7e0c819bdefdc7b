/*
 * Four XML-bound data classes built on the XmlCommonBase runtime base: a log-item condition, a
 * max-points entry, a metric description, and an order item that holds one of several condition
 * kinds. Each constructor stores the element name and then calls Init, which resets every field to
 * its schema default. Attribute setters store values only after passing them through
 * CheckAttributeRestriction, and string attributes also through WhitespaceUtils.Preserve. Optional
 * attributes pair a value with an IsValid flag, and their getters throw LtInvalidStateException
 * while that flag is false. OrderItemType keeps at most one condition set at a time through
 * ClearChoice, and its Clone deep-copies whichever child is present.
 */
namespace Zalrevel.ScoreFileLib
{
    using global::System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using LiquidTechnologies.Runtime.Net40;

    /// <summary>
    /// Condition that refers to a log item by id, with a timeout, a test mode and an optional
    /// Nth-occurrence count; OrderItemType exposes it through the ILogItemConditionType interface
    /// as EventCondition.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XsdObject, XmlObjectBase.XmlElementType.Object, "LogItemConditionType", "", true, true, Conversions.ConversionType.Unknown, null, false)]
    public class LogItemConditionType : XmlCommonBase, ILogItemConditionType
    {
        // Fields
        protected string m_LogItemId;
        /// <summary>
        /// TrueWhen and TypeOfTimeout are required enum attributes; the enum-to-string conversion
        /// is named in their attributes, so these fields hold enum values, never text.
        /// </summary>
        protected Enumerations.TrueWhenEnum m_TrueWhen;
        protected uint m_Timeout_Seconds;
        protected Enumerations.TimeTestEnum m_TypeOfTimeout;
        /// <summary>
        /// Each IsValid flag records whether its optional attribute is present; the matching getter
        /// refuses to return a value while its flag is false.
        /// </summary>
        protected bool m_IsValidNthOccurrence;
        protected uint m_NthOccurrence;
        protected bool m_IsValidNthIsRelativePhase;
        protected bool m_NthIsRelativePhase;

        // Constructors
        public LogItemConditionType()
        {
            // The parameterless constructor uses the type name as the element name; the other
            // constructor lets a parent give the element a different name.
            this._elementName = "LogItemConditionType";
            // Init runs after the element name is set, so every new object starts from the same
            // defaults whichever constructor built it.
            this.Init();
        }

        public LogItemConditionType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }
        // Methods

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_LogItemId = "";
            // Required attributes get concrete defaults here, so their getters never throw even
            // before anything is assigned.
            this.m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
            this.m_Timeout_Seconds = 0;
            this.m_TypeOfTimeout = Enumerations.TimeTestEnum.RELATIVE_SCENARIO;
            // NthOccurrence starts absent: its flag is false, so reading NthOccurrence on a fresh
            // object throws until a value is assigned.
            this.m_NthOccurrence = 0;
            this.m_IsValidNthOccurrence = false;
            this.m_NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidNthIsRelativePhase = true;
        }
        
        /// <summary>
        /// Builds a new instance with the same element name, whose constructor runs Init, and then
        /// overwrites every field with this object's values. The IsValid flags are copied directly,
        /// so an absent optional attribute stays absent in the copy.
        /// </summary>
        public override object Clone()
        {
            // Passing _elementName keeps the copy's name, for example "EventCondition" when the
            // original sits under an OrderItemType.
            LogItemConditionType tli = new LogItemConditionType(this._elementName);
            tli.m_LogItemId = this.m_LogItemId;
            tli.m_TrueWhen = this.m_TrueWhen;
            tli.m_Timeout_Seconds = this.m_Timeout_Seconds;
            tli.m_TypeOfTimeout = this.m_TypeOfTimeout;
            tli.m_NthOccurrence = this.m_NthOccurrence;
            tli.m_IsValidNthOccurrence = this.m_IsValidNthOccurrence;
            tli.m_NthIsRelativePhase = this.m_NthIsRelativePhase;
            tli.m_IsValidNthIsRelativePhase = this.m_IsValidNthIsRelativePhase;
            
            return tli;
        }

        // Properties
        protected override string TargetNamespace
        {
            get
            {
                // An empty namespace means these elements are written and read without an XML
                // namespace.
                return "";
            }
        }

        /// <summary>
        /// The first argument of CheckAttributeRestriction in each setter follows the attribute's
        /// position in the class: LogItemId 0, TrueWhen 1, Timeout_Seconds 2, TypeOfTimeout 3,
        /// NthOccurrence 4 and NthIsRelativePhase 5.
        /// </summary>
        [AttributeInfoPrimitive("LogItemId", "", Conversions.ConversionType.Token, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string LogItemId
        {
            get
            {
                return this.m_LogItemId;
            }
            set
            {
                // Whitespace is handled before the restriction check, so the check sees the same
                // string that gets stored.
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(0, value);
                this.m_LogItemId = value;
            }
        }

        [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
        public Enumerations.TrueWhenEnum TrueWhen
        {
            get
            {
                return this.m_TrueWhen;
            }
            set
            {
                // The enum setters skip CheckAttributeRestriction, which is why indexes 1 and 3
                // appear in no setter call.
                this.m_TrueWhen = value;
            }
        }

        [AttributeInfoPrimitive("Timeout_Seconds", "", Conversions.ConversionType.UnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Timeout_Seconds
        {
            get
            {
                return this.m_Timeout_Seconds;
            }
            set
            {
                // The field is a uint, so a negative timeout cannot be stored; the restriction
                // check runs before the field changes.
                this.CheckAttributeRestriction(2, value);
                this.m_Timeout_Seconds = value;
            }
        }

        [AttributeInfoEnum("TypeOfTimeout", "", typeof(Enumerations), "TimeTestEnumFromString", "TimeTestEnumToString", null)]
        public Enumerations.TimeTestEnum TypeOfTimeout
        {
            get
            {
                return this.m_TypeOfTimeout;
            }
            set
            {
                this.m_TypeOfTimeout = value;
            }
        }

        /// <summary>
        /// The third attribute argument, "IsValidNthOccurrence", names the flag property that marks
        /// this optional attribute as present.
        /// </summary>
        [AttributeInfoPrimitive("NthOccurrence", "", "IsValidNthOccurrence", Conversions.ConversionType.UnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint NthOccurrence
        {
            get
            {
                // This guards against reading a number that was never set or was cleared through
                // IsValidNthOccurrence.
                if (!this.m_IsValidNthOccurrence)
                {
                    throw new LtInvalidStateException("The Property NthOccurrence is not valid. Set NthOccurrenceValid = true");
                }
                return this.m_NthOccurrence;
            }
            set
            {
                // If the restriction check throws, neither the flag nor the value has changed yet.
                this.CheckAttributeRestriction(4, value);
                // Assigning a value also marks the attribute present, so callers never need to set
                // IsValidNthOccurrence = true first.
                this.m_IsValidNthOccurrence = true;
                this.m_NthOccurrence = value;
            }
        }
        /// <summary>
        /// Assigning this flag resets the value to 0. Setting it to the value it already has
        /// changes nothing and keeps the current number.
        /// </summary>
        public bool IsValidNthOccurrence
        {
            get
            {
                return this.m_IsValidNthOccurrence;
            }
            set
            {
                // Example from a fresh object: setting true runs NthOccurrence = 0, which passes
                // the check, sets the flag and stores 0, and then the flag is set to true, so the
                // getter returns 0. Setting false later stores 0 again and then clears the flag,
                // so the getter throws.
                if (value != this.m_IsValidNthOccurrence)
                {
                    this.NthOccurrence = 0;
                    this.m_IsValidNthOccurrence = value;
                }
            }
        }
        
        /// <summary>
        /// The attribute carries the schema default "false", the same text that Init and the
        /// IsValidNthIsRelativePhase setter parse.
        /// </summary>
        [AttributeInfoPrimitive("NthIsRelativePhase", "", "IsValidNthIsRelativePhase", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool NthIsRelativePhase
        {
            get
            {
                if (!this.m_IsValidNthIsRelativePhase)
                {
                    throw new LtInvalidStateException("The Property NthIsRelativePhase is not valid. Set NthIsRelativePhaseValid = true");
                }
                return this.m_NthIsRelativePhase;
            }
            set
            {
                // Same ordering as NthOccurrence: check first, then mark present, then store.
                this.CheckAttributeRestriction(5, value);
                this.m_IsValidNthIsRelativePhase = true;
                this.m_NthIsRelativePhase = value;
            }
        }
        /// <summary>
        /// Toggling this flag resets the value to the parsed default false before the flag is
        /// updated, so a re-enabled attribute reads false, not an earlier value.
        /// </summary>
        public bool IsValidNthIsRelativePhase
        {
            get
            {
                return this.m_IsValidNthIsRelativePhase;
            }
            set
            {
                if (value != this.m_IsValidNthIsRelativePhase)
                {
                    this.NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidNthIsRelativePhase = value;
                }
            }
        }

        /// <summary>
        /// Matches TargetNamespace: instances of every class in this namespace report no XML
        /// namespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Returning itself lets holders that see only an interface, such as OrderItemType's
        /// EventCondition setter, reach the XmlObjectBase it needs for SetElementName.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
		
    }

    /// <summary>
    /// Plain pair of a score-category tag and a point count, with no optional attributes and no
    /// interface of its own.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XsdObject, XmlObjectBase.XmlElementType.Object, "MaxPointsType", "", true, false, Conversions.ConversionType.Unknown, null, false)]
    public class MaxPointsType : XmlCommonBase
    {
        // Fields
        protected string m_ScoreCategoryTag;
        protected int m_Points;

        // Constructors
        public MaxPointsType()
        {
            this._elementName = "MaxPointsType";
            this.Init();
        }

        public MaxPointsType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        // Methods
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_ScoreCategoryTag = "";
            this.m_Points = 0;
        }

        /// <summary>
        /// Both fields are a string and an int, so a field-by-field copy gives an independent
        /// object.
        /// </summary>
        public override object Clone()
        {
            MaxPointsType tmp = new MaxPointsType(this._elementName);
            tmp.m_ScoreCategoryTag = this.m_ScoreCategoryTag;
            tmp.m_Points = this.m_Points;
            return tmp;
        }

        // Properties
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// ScoreCategoryTag uses restriction index 0 and Points uses index 1, following their order
        /// in the class.
        /// </summary>
        [AttributeInfoPrimitive("ScoreCategoryTag", "", Conversions.ConversionType.Token, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string ScoreCategoryTag
        {
            get
            {
                return this.m_ScoreCategoryTag;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(0, value);
                this.m_ScoreCategoryTag = value;
            }
        }

        /// <summary>
        /// Points is a signed int, so negative values pass this type.
        /// </summary>
        [AttributeInfoPrimitive("Points", "", Conversions.ConversionType.Int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int Points
        {
            get
            {
                return this.m_Points;
            }
            set
            {
                this.CheckAttributeRestriction(1, value);
                this.m_Points = value;
            }
        }

        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        public override XmlObjectBase GetBase()
        {
            return this;
        }
		
    }

    /// <summary>
    /// Describes a metric by tag, display name and unit, with two optional string attributes,
    /// InvalidValue and Comment, each tracked by its own IsValid flag.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XsdObject, XmlObjectBase.XmlElementType.Object, "MetricPerformanceType", "", true, true, Conversions.ConversionType.Unknown, null, false)]
    public class MetricPerformanceType : XmlCommonBase, IMetricPerformanceType
    {
        // Fields
        protected string m_Tag;
        protected string m_DisplayName;
        /// <summary>
        /// Both flags start false in Init, so reading InvalidValue or Comment on a fresh object
        /// throws until a value is assigned.
        /// </summary>
        protected bool m_IsValidInvalidValue;
        protected string m_InvalidValue;
        protected string m_Unit;
        protected bool m_IsValidComment;
        protected string m_Comment;
        

        // Constructors
        public MetricPerformanceType()
        {
            this._elementName = "MetricPerformanceType";
            this.Init();
        }

        public MetricPerformanceType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        // Methods
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_Tag = "";
            this.m_DisplayName = "";
            this.m_InvalidValue = "";
            this.m_IsValidInvalidValue = false;
            this.m_Unit = "";
            this.m_Comment = "";
            this.m_IsValidComment = false;
        }

        /// <summary>
        /// Copies the values and the IsValid flags together, so an absent InvalidValue or Comment
        /// stays absent in the clone.
        /// </summary>
        public override object Clone()
        {
            MetricPerformanceType tmp = new MetricPerformanceType(this._elementName);
            tmp.m_Tag = this.m_Tag;
            tmp.m_DisplayName = this.m_DisplayName;
            tmp.m_InvalidValue = this.m_InvalidValue;
            tmp.m_IsValidInvalidValue = this.m_IsValidInvalidValue;
            tmp.m_Unit = this.m_Unit;
            tmp.m_Comment = this.m_Comment;
            tmp.m_IsValidComment = this.m_IsValidComment;
            
            return tmp;
        }

        // Properties
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        [AttributeInfoPrimitive("Tag", "", Conversions.ConversionType.Token, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Tag
        {
            get
            {
                return this.m_Tag;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(0, value);
                this.m_Tag = value;
            }
        }

        [AttributeInfoPrimitive("DisplayName", "", Conversions.ConversionType.Token, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string DisplayName
        {
            get
            {
                return this.m_DisplayName;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(1, value);
                this.m_DisplayName = value;
            }
        }

        /// <summary>
        /// Restriction index 2 places InvalidValue between DisplayName (1) and Unit (3).
        /// </summary>
        [AttributeInfoPrimitive("InvalidValue", "", "IsValidInvalidValue", Conversions.ConversionType.Token, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string InvalidValue
        {
            get
            {
                // An empty string and an absent attribute stay distinct: "" with the flag set is a
                // value, while a false flag makes this getter throw.
                if (!this.m_IsValidInvalidValue)
                {
                    throw new LtInvalidStateException("The Property InvalidValue is not valid. Set InvalidValueValid = true");
                }
                return this.m_InvalidValue;
            }
            set
            {
                // In these two optional string setters the restriction check sees the value before
                // WhitespaceUtils.Preserve runs.
                this.CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidInvalidValue = true;
                this.m_InvalidValue = value;
            }
        }
        public bool IsValidInvalidValue
        {
            get
            {
                return this.m_IsValidInvalidValue;
            }
            set
            {
                // Example: starting absent, setting true stores "" through the setter and leaves
                // the flag true, so the getter returns an empty string. Setting false stores ""
                // and then clears the flag.
                if (value != this.m_IsValidInvalidValue)
                {
                    this.InvalidValue = "";
                    this.m_IsValidInvalidValue = value;
                }
            }
        }

        [AttributeInfoPrimitive("Unit", "", Conversions.ConversionType.Token, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Unit
        {
            get
            {
                return this.m_Unit;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(3, value);
                this.m_Unit = value;
            }
        }

        /// <summary>
        /// Restriction index 4, the last of this class's attributes; behaves like InvalidValue,
        /// with its own flag and reset-to-empty rule.
        /// </summary>
        [AttributeInfoPrimitive("Comment", "", "IsValidComment", Conversions.ConversionType.Token, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Comment
        {
            get
            {
                if (!this.m_IsValidComment)
                {
                    throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
                }
                return this.m_Comment;
            }
            set
            {
                this.CheckAttributeRestriction(4, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidComment = true;
                this.m_Comment = value;
            }
        }
        public bool IsValidComment
        {
            get
            {
                return this.m_IsValidComment;
            }
            set
            {
                if (value != this.m_IsValidComment)
                {
                    // Same two-step reset as IsValidInvalidValue: the setter stores "" and marks
                    // present, then the flag takes the requested value.
                    this.Comment = "";
                    this.m_IsValidComment = value;
                }
            }
        }

        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        public override XmlObjectBase GetBase()
        {
            return this;
        }
		
    }

    /// <summary>
    /// Sequence element with a TimeAfterPrevious_Seconds attribute and one choice slot filled by at
    /// most one condition element. _validElement names the slot in use, or is empty when none is.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XsdSequence, XmlObjectBase.XmlElementType.Object, "OrderItemType", "", true, false, Conversions.ConversionType.Unknown, null, false)]
    public class OrderItemType : XmlCommonBase
    {
        // Constructors
        public OrderItemType()
        {
            this._elementName = "OrderItemType";
            this.Init();
        }

        public OrderItemType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }
        // Methods

        protected override void Init()
        {
            // All choice fields start null and _validElement starts empty, so
            // ChoiceSelectedElement is "" until a condition is assigned.
            Registration.iRegistrationIndicator = 0;
            this.m_TimeAfterPrevious_Seconds = 0;
            this.m_EventCondition = null;
            this.m_EventCountCondition = null;
            this.m_EventValueCondition = null;
            this.m_EventValueSetCondition = null;
            this.m_ParamValueCondition = null;
            this.m_DrugAmountCondition = null;
            this.m_DrugInfusionCondition = null;
            this.m_AndCondition = null;
            this.m_OrCondition = null;
            
            this._validElement = "";
        }

        /// <summary>
        /// Nulls every choice field and records the new selection name. Each choice setter calls
        /// this before storing its own value, so assigning one condition drops any other that was
        /// set.
        /// </summary>
        protected void ClearChoice(string selectedElement)
        {
            this.m_EventCondition = null;
            this.m_EventCountCondition = null;
            this.m_EventValueCondition = null;
            this.m_EventValueSetCondition = null;
            this.m_ParamValueCondition = null;
            this.m_DrugAmountCondition = null;
            this.m_DrugInfusionCondition = null;
            this.m_AndCondition = null;
            this.m_OrCondition = null;
            
            // When a setter receives null, selectedElement is "", so clearing any choice property
            // leaves nothing selected, even if a different condition had been chosen.
            this._validElement = selectedElement;
        }
        
        public override object Clone()
        {
            OrderItemType tmp = new OrderItemType(this._elementName);
            tmp.m_TimeAfterPrevious_Seconds = this.m_TimeAfterPrevious_Seconds;
            // Each child is cloned only when present; at most one is non-null after the setters
            // run, so the copy normally gets a single deep-copied condition.
            tmp.m_EventCondition = null;
            if (this.m_EventCondition != null)
            {
                // The interface-typed children are cloned through ICloneable, and the concrete
                // children through XmlObjectBase.Clone. For LogItemConditionType, that Clone keeps
                // the element name the child already had.
                tmp.m_EventCondition =  (ILogItemConditionType)((ICloneable)this.m_EventCondition).Clone();
            }
            tmp.m_EventCountCondition = null;
            if (this.m_EventCountCondition != null)
            {
                tmp.m_EventCountCondition =  (EventCountConditionType)((XmlObjectBase)this.m_EventCountCondition).Clone();
            }
            tmp.m_EventValueCondition = null;
            if (this.m_EventValueCondition != null)
            {
                tmp.m_EventValueCondition =  (IValueConditionType)((ICloneable)this.m_EventValueCondition).Clone();
            }
            tmp.m_EventValueSetCondition = null;
            if (this.m_EventValueSetCondition != null)
            {
                tmp.m_EventValueSetCondition =  (ValueSetConditionType)((XmlObjectBase)this.m_EventValueSetCondition).Clone();
            }
            tmp.m_ParamValueCondition = null;
            if (this.m_ParamValueCondition != null)
            {
                tmp.m_ParamValueCondition =  (ParamValueConditionType)((XmlObjectBase)this.m_ParamValueCondition).Clone();
            }
            tmp.m_DrugAmountCondition = null;
            if (this.m_DrugAmountCondition != null)
            {
                tmp.m_DrugAmountCondition =  (DrugAmountConditionType)((XmlObjectBase)this.m_DrugAmountCondition).Clone();
            }
            tmp.m_DrugInfusionCondition = null;
            if (this.m_DrugInfusionCondition != null)
            {
                tmp.m_DrugInfusionCondition =  (DrugInfusionConditionType)((XmlObjectBase)this.m_DrugInfusionCondition).Clone();
            }
            tmp.m_AndCondition = null;
            if (this.m_AndCondition != null)
            {
                tmp.m_AndCondition =  (ConditionGroupType)((XmlObjectBase)this.m_AndCondition).Clone();
            }
            tmp.m_OrCondition = null;
            if (this.m_OrCondition != null)
            {
                tmp.m_OrCondition =  (ConditionGroupType)((XmlObjectBase)this.m_OrCondition).Clone();
            }
            
            // Without this copy the clone would report no selection even while holding a
            // condition.
            tmp._validElement = this._validElement;
            return tmp;
        }

        // Properties
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Signed int, so negative offsets pass the type; this is the class's only attribute, at
        /// restriction index 0.
        /// </summary>
        [AttributeInfoPrimitive("TimeAfterPrevious_Seconds", "", Conversions.ConversionType.Int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int TimeAfterPrevious_Seconds
        {
            get
            {
                return this.m_TimeAfterPrevious_Seconds;
            }
            set
            {
                this.CheckAttributeRestriction(0, value);
                this.m_TimeAfterPrevious_Seconds = value;
            }
        }

        /// <summary>
        /// Its type is an interface, so the attribute names a ClassFactory method,
        /// ILogItemConditionTypeCreateObject, instead of a concrete class.
        /// </summary>
        [ElementInfoChoiceAbsClsOpt("EventCondition", "", XmlObjectBase.XmlElementType.Object, typeof(ClassFactory), "ILogItemConditionTypeCreateObject")]
        public ILogItemConditionType EventCondition
        {
            get
            {
                return this.m_EventCondition;
            }
            set
            {
                // ClearChoice must run before the field is assigned; if the order were swapped, it
                // would null the value just stored.
                this.ClearChoice(value == null ? "" : "EventCondition");
                // Null clears the selection entirely. Example: with AndCondition set, assigning
                // EventCondition = null leaves every condition null and ChoiceSelectedElement "".
                if( value == null )
                {
                    this.m_EventCondition = null;
                    return;
                }
                this.m_EventCondition = value;
                // The interface value is cast to XmlObjectInterface and its GetBase result is
                // renamed, so the child's element name becomes "EventCondition" whatever name it
                // was built with.
                this.SetElementName(((XmlObjectInterface)value).GetBase(), "EventCondition");
            }
        }

        /// <summary>
        /// The concrete-typed choices do the same steps, except that the element name is set on the
        /// value itself before it is stored.
        /// </summary>
        [ElementInfoChoiceClsOpt("EventCountCondition", "", XmlObjectBase.XmlElementType.Object, typeof(EventCountConditionType))]
        public EventCountConditionType EventCountCondition
        {
            get
            {
                return this.m_EventCountCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "EventCountCondition");
                if( value == null )
                {
                    this.m_EventCountCondition = null;
                    return;
                }
                // Renaming makes the child use this property's element name, so a
                // ConditionGroupType placed in AndCondition and one placed in OrCondition differ
                // only by this name.
                this.SetElementName((XmlObjectBase)value, "EventCountCondition");
                this.m_EventCountCondition = value;
            }
        }

        /// <summary>
        /// Interface-typed like EventCondition, so it also goes through the ClassFactory and
        /// GetBase when the element name is set.
        /// </summary>
        [ElementInfoChoiceAbsClsOpt("EventValueCondition", "", XmlObjectBase.XmlElementType.Object, typeof(ClassFactory), "IValueConditionTypeCreateObject")]
        public IValueConditionType EventValueCondition
        {
            get
            {
                return this.m_EventValueCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "EventValueCondition");
                if( value == null )
                {
                    this.m_EventValueCondition = null;
                    return;
                }
                this.m_EventValueCondition = value;
                this.SetElementName(((XmlObjectInterface)value).GetBase(), "EventValueCondition");
            }
        }

        [ElementInfoChoiceClsOpt("EventValueSetCondition", "", XmlObjectBase.XmlElementType.Object, typeof(ValueSetConditionType))]
        public ValueSetConditionType EventValueSetCondition
        {
            get
            {
                return this.m_EventValueSetCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "EventValueSetCondition");
                if( value == null )
                {
                    this.m_EventValueSetCondition = null;
                    return;
                }
                this.SetElementName((XmlObjectBase)value, "EventValueSetCondition");
                this.m_EventValueSetCondition = value;
            }
        }

        [ElementInfoChoiceClsOpt("ParamValueCondition", "", XmlObjectBase.XmlElementType.Object, typeof(ParamValueConditionType))]
        public ParamValueConditionType ParamValueCondition
        {
            get
            {
                return this.m_ParamValueCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "ParamValueCondition");
                if( value == null )
                {
                    this.m_ParamValueCondition = null;
                    return;
                }
                this.SetElementName((XmlObjectBase)value, "ParamValueCondition");
                this.m_ParamValueCondition = value;
            }
        }

        [ElementInfoChoiceClsOpt("DrugAmountCondition", "", XmlObjectBase.XmlElementType.Object, typeof(DrugAmountConditionType))]
        public DrugAmountConditionType DrugAmountCondition
        {
            get
            {
                return this.m_DrugAmountCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "DrugAmountCondition");
                if( value == null )
                {
                    this.m_DrugAmountCondition = null;
                    return;
                }
                this.SetElementName((XmlObjectBase)value, "DrugAmountCondition");
                this.m_DrugAmountCondition = value;
            }
        }

        [ElementInfoChoiceClsOpt("DrugInfusionCondition", "", XmlObjectBase.XmlElementType.Object, typeof(DrugInfusionConditionType))]
        public DrugInfusionConditionType DrugInfusionCondition
        {
            get
            {
                return this.m_DrugInfusionCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "DrugInfusionCondition");
                if( value == null )
                {
                    this.m_DrugInfusionCondition = null;
                    return;
                }
                this.SetElementName((XmlObjectBase)value, "DrugInfusionCondition");
                this.m_DrugInfusionCondition = value;
            }
        }

        [ElementInfoChoiceClsOpt("AndCondition", "", XmlObjectBase.XmlElementType.Object, typeof(ConditionGroupType))]
        public ConditionGroupType AndCondition
        {
            get
            {
                return this.m_AndCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "AndCondition");
                if( value == null )
                {
                    this.m_AndCondition = null;
                    return;
                }
                this.SetElementName((XmlObjectBase)value, "AndCondition");
                this.m_AndCondition = value;
            }
        }

        [ElementInfoChoiceClsOpt("OrCondition", "", XmlObjectBase.XmlElementType.Object, typeof(ConditionGroupType))]
        public ConditionGroupType OrCondition
        {
            get
            {
                return this.m_OrCondition;
            }
            set
            {
                this.ClearChoice(value == null ? "" : "OrCondition");
                if( value == null )
                {
                    this.m_OrCondition = null;
                    return;
                }
                this.SetElementName((XmlObjectBase)value, "OrCondition");
                this.m_OrCondition = value;
            }
        }
        /// <summary>
        /// Read-only; it changes only through the choice setters, through Init, or when Clone
        /// copies it.
        /// </summary>
        public string ChoiceSelectedElement
        {
            get
            {
                // Holds the property name of the condition set, such as "DrugAmountCondition", or
                // "" when no condition is set.
                return this._validElement;
            }
        }

        // Fields
        protected int m_TimeAfterPrevious_Seconds;
        /// <summary>
        /// Fields for the nine possible conditions; AndCondition and OrCondition share the type
        /// ConditionGroupType and are told apart only by element name.
        /// </summary>
        protected ILogItemConditionType m_EventCondition;
        protected EventCountConditionType m_EventCountCondition;
        protected IValueConditionType m_EventValueCondition;
        protected ValueSetConditionType m_EventValueSetCondition;
        protected ParamValueConditionType m_ParamValueCondition;
        protected DrugAmountConditionType m_DrugAmountCondition;
        protected DrugInfusionConditionType m_DrugInfusionCondition;
        protected ConditionGroupType m_AndCondition;
        protected ConditionGroupType m_OrCondition;
        /// <summary>
        /// The text stored here always matches the name passed to SetElementName by the setter that
        /// last assigned a non-null condition.
        /// </summary>
        protected string _validElement;
        
        /// <summary>
        /// Like the other classes, OrderItemType reports no XML namespace.
        /// </summary>
        public override string Namespace
		{
			get
			{
				return "";
			}
		}
		
        /// <summary>
        /// Returns itself, so code holding this object through XmlObjectInterface reaches the same
        /// instance.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
		
    }
}
