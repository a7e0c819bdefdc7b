/*
 * Defines four data classes for an XML score file. Each derives from XmlCommonBase and carries
 * attributes that tell the Liquid Technologies runtime how each property maps to an XML attribute
 * or child element. Every class follows the same life cycle: a constructor records the element
 * name and calls Init to load defaults, setters check and normalise values, and Clone builds a
 * fresh instance under the same element name and copies the fields across. Optional attributes
 * pair a value field with an m_IsValid flag: reading the value while the flag is false throws
 * LtInvalidStateException, and assigning through the setter turns the flag on.
 * TotalScoreSettingsType owns a mandatory Grades child. The two condition classes share the same
 * log-item test attributes, and ValueSetConditionType adds TestIfContains and makes TestOperator
 * optional.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib
{
	/// <summary>
	/// Holds score settings made of an optional Title attribute and a mandatory Grades child
	/// element, which Init creates so a freshly built instance already has one.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "TotalScoreSettingsType", "", true, false, Conversions.ConversionType.None, null, false)]public class TotalScoreSettingsType : XmlCommonBase
{
    /// <summary>
    /// Presence flag for Title. False means the attribute is absent and the Title getter throws.
    /// </summary>
    protected Boolean m_IsValidTitle;
    protected String m_Title;

    /// <summary>
    /// Child element object. Clone copies it through its own Clone instead of sharing the
    /// reference.
    /// </summary>
    protected GradesType m_Grades;
    public TotalScoreSettingsType()
    {

        // The parameterless constructor uses the type name as the element name. The other overload
        // lets the owner supply a name, as Init does when it creates Grades.
        _elementName = "TotalScoreSettingsType";
        Init();
    }

    public TotalScoreSettingsType(String elementName)
    {

        _elementName = elementName;
        Init();
    }

    /// <summary>
    /// Both constructors call this after setting _elementName. It leaves Title empty and absent,
    /// and Grades as a new object named "Grades".
    /// </summary>
    protected override void Init()
    {

        Registration.iRegistrationIndicator = 0;  // To stop a compiler warning about not using iRegistrationIndicator
        m_Title = "";
        m_IsValidTitle = false;
        m_Grades = new GradesType("Grades");
    }

    public override Object Clone()
    {

        TotalScoreSettingsType newObject;
        // Going through the named constructor runs Init, so the copy first gets its own fresh
        // Grades, which the lines below replace.
        newObject = new TotalScoreSettingsType(_elementName);

        newObject.m_Title = this.m_Title;
        newObject.m_IsValidTitle = this.m_IsValidTitle;
        // Cloning Grades means editing the copy's grades leaves this object's grades unchanged. A
        // null Grades stays null in the copy.
        newObject.m_Grades = null;
        if (null != this.m_Grades)
        {
            newObject.m_Grades = (GradesType)this.m_Grades.Clone();
        }
        return newObject;
    }

    protected override String TargetNamespace
    {
        get
        {

            // An empty target namespace keeps these elements unqualified, and Namespace below
            // returns the same empty string.
            return "";
        }
    }


    /// <summary>
    /// Naming IsValidTitle here links the attribute to its presence flag. Attributes declared
    /// without such a name, like UserDefinedId, have no flag.
    /// </summary>
    [AttributeInfoPrimitive("Title", "", "IsValidTitle", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String Title
    {

        get
        {
            // Reading an absent Title is an error rather than a return of the empty default, so
            // callers test IsValidTitle first.
            if (!m_IsValidTitle)
            {
                throw new LtInvalidStateException("The Property Title is not valid. Set TitleValid = true");
            }
            return m_Title;
        }
        set
        {
            // The restriction check sees the raw value before whitespace handling. Index 0 is used
            // because Title is this class's only attribute.
            base.CheckAttributeRestriction(0, value);

            value = WhitespaceUtils.Preserve(value);
            // Any assignment, even of an empty string, marks Title as present.
            m_IsValidTitle = true;
            m_Title = value;
        }
    }

    public bool IsValidTitle
    {
        get
        {
            return m_IsValidTitle;
        }
        set
        {
            // Only a real change of state does anything. Assigning Title clears the text and
            // briefly sets the flag true, then the next line stores the requested flag. Example:
            // with Title "Final" and the flag true, setting false leaves m_Title empty and the
            // flag false. Setting true later yields "" rather than "Final".
            if (value != m_IsValidTitle)
            {
                Title = "";
                m_IsValidTitle = value;
            }
        }
    }

    //The property that represents the element "Grades"
    [ElementInfoSeqClsMnd("Grades", "", XmlObjectBase.XmlElementType.None, typeof(GradesType), true)]
    public GradesType Grades
    {
        get
        {
            return this.m_Grades;
        }
        set
        {
            // A null Grades is refused because the element is mandatory.
            Throw_IfPropertyIsNull(value, "Grades");
            if (null != value)
            {
                // The assigned object takes the element name "Grades", even if it was built under
                // another name.
                SetElementName(value, "Grades");
            }

            this.m_Grades = value;
        }
    }

    // methods to assist code generation
    public override String Namespace
    {
        get
        {

            return "";
        }
    }

    /// <summary>
    /// The object serves as its own XmlObjectBase view.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}


/// <summary>
/// Holds a user-defined id and a score category tag, with PersonToAssess as the only optional
/// attribute.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "UserDefinedMapType", "", true, false, Conversions.ConversionType.None, null, false)]public class UserDefinedMapType : XmlCommonBase
{
    /// <summary>
    /// UserDefinedId and ScoreCategoryTag have no presence flag, so their getters just return the
    /// stored text, which is empty after Init.
    /// </summary>
    protected String m_UserDefinedId;
    protected String m_ScoreCategoryTag;
    /// <summary>
    /// Presence flag for PersonToAssess. It is false after Init, so the getter throws until a value
    /// is assigned.
    /// </summary>
    protected Boolean m_IsValidPersonToAssess;
    protected String m_PersonToAssess;
    public UserDefinedMapType()
    {

        _elementName = "UserDefinedMapType";
        Init();
    }

    public UserDefinedMapType(String elementName)
    {

        _elementName = elementName;
        Init();
    }

    protected override void Init()
    {

        Registration.iRegistrationIndicator = 0;  // To stop a compiler warning about not using iRegistrationIndicator
        m_UserDefinedId = "";
        m_ScoreCategoryTag = "";
        m_PersonToAssess = "";
        m_IsValidPersonToAssess = false;
    }

    public override Object Clone()
    {

        // The constructor runs Init first, then the object initializer overwrites each default
        // with this instance's value, so all four fields carry over, presence flag included.
        return new UserDefinedMapType(_elementName)
               {
                   m_UserDefinedId = this.m_UserDefinedId, m_ScoreCategoryTag = this.m_ScoreCategoryTag, m_PersonToAssess = this.m_PersonToAssess, m_IsValidPersonToAssess = this.m_IsValidPersonToAssess
               };
    }

    protected override String TargetNamespace
    {
        get
        {

            return "";
        }
    }


    [AttributeInfoPrimitive("UserDefinedId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String UserDefinedId
    {

        get
        {
            return m_UserDefinedId;
        }
        set
        {
            // Unlike PersonToAssess, this setter normalises whitespace before the restriction
            // check, so the check sees the processed value.
            value = WhitespaceUtils.Preserve(value);

            base.CheckAttributeRestriction(0, value);
            m_UserDefinedId = value;
        }
    }

    [AttributeInfoPrimitive("ScoreCategoryTag", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String ScoreCategoryTag
    {

        get
        {
            return m_ScoreCategoryTag;
        }
        set
        {
            value = WhitespaceUtils.Preserve(value);

            // Index 1 follows this attribute's place as the second declared, after UserDefinedId
            // at 0 and before PersonToAssess at 2.
            base.CheckAttributeRestriction(1, value);
            m_ScoreCategoryTag = value;
        }
    }

    [AttributeInfoPrimitive("PersonToAssess", "", "IsValidPersonToAssess", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String PersonToAssess
    {

        get
        {
            if (!m_IsValidPersonToAssess)
            {
                throw new LtInvalidStateException("The Property PersonToAssess is not valid. Set PersonToAssessValid = true");
            }
            return m_PersonToAssess;
        }
        set
        {
            // Here the check runs on the raw value, and whitespace handling comes afterwards.
            base.CheckAttributeRestriction(2, value);

            value = WhitespaceUtils.Preserve(value);
            m_IsValidPersonToAssess = true;
            m_PersonToAssess = value;
        }
    }

    public bool IsValidPersonToAssess
    {
        get
        {
            return m_IsValidPersonToAssess;
        }
        set
        {
            // Toggling resets PersonToAssess to empty through its setter, which also runs
            // restriction check 2 on the empty string, before the new flag is stored.
            if (value != m_IsValidPersonToAssess)
            {
                PersonToAssess = "";
                m_IsValidPersonToAssess = value;
            }
        }
    }

    // methods to assist code generation
    public override String Namespace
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
/// Describes a test on a log item: its id, a TrueWhen mode, a timeout in seconds with its kind, an
/// optional occurrence number, a relative-phase flag, a string value and a test operator.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "ValueConditionType", "", true, true, Conversions.ConversionType.None, null, false)]public class ValueConditionType : XmlCommonBase, IValueConditionType
{
    protected String m_LogItemId;
    protected Enumerations.TrueWhenEnum m_TrueWhen;
    /// <summary>
    /// Stored as an unsigned count of seconds, so it cannot hold a negative value. It defaults to
    /// 0.
    /// </summary>
    protected UInt32 m_Timeout_Seconds;
    protected Enumerations.TimeTestEnum m_TypeOfTimeout;
    /// <summary>
    /// NthOccurrence starts absent. NthIsRelativePhase starts present with the value false, which
    /// matches the "false" default named in its attribute.
    /// </summary>
    protected Boolean m_IsValidNthOccurrence;
    protected UInt32 m_NthOccurrence;
    protected Boolean m_IsValidNthIsRelativePhase;
    protected Boolean m_NthIsRelativePhase;
    protected String m_StringValue;
    protected Enumerations.ConditionOperatorEnum m_TestOperator;
    public ValueConditionType()
    {

        _elementName = "ValueConditionType";
        Init();
    }

    public ValueConditionType(String elementName)
    {

        _elementName = elementName;
        Init();
    }

    protected override void Init()
    {

        // Enum properties have no presence flag here, so Init gives them fixed defaults:
        // WHEN_TRUE_BEFORE_TIME, RELATIVE_SCENARIO and EQUAL.
        Registration.iRegistrationIndicator = 0;  // To stop a compiler warning about not using iRegistrationIndicator
        m_LogItemId = "";
        m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
        m_Timeout_Seconds = 0;
        m_TypeOfTimeout = Enumerations.TimeTestEnum.RELATIVE_SCENARIO;
        m_NthOccurrence = 0;
        m_IsValidNthOccurrence = false;
        // The boolean default is parsed from the same "false" text the attribute declares, with
        // whitespace collapsed.
        m_NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
        m_IsValidNthIsRelativePhase = true;
        m_StringValue = "";
        m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
    }

    public override Object Clone()
    {

        // Copies all ten fields, both presence flags included, over the defaults that Init set on
        // the new object.
        return new ValueConditionType(_elementName)
               {
                   m_LogItemId = this.m_LogItemId, m_TrueWhen = this.m_TrueWhen, m_Timeout_Seconds = this.m_Timeout_Seconds, m_TypeOfTimeout = this.m_TypeOfTimeout, m_NthOccurrence = this.m_NthOccurrence, m_IsValidNthOccurrence = this.m_IsValidNthOccurrence, m_NthIsRelativePhase = this.m_NthIsRelativePhase, m_IsValidNthIsRelativePhase = this.m_IsValidNthIsRelativePhase, m_StringValue = this.m_StringValue, m_TestOperator = this.m_TestOperator
               };
    }

    protected override String TargetNamespace
    {
        get
        {

            return "";
        }
    }


    [AttributeInfoPrimitive("LogItemId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String LogItemId
    {

        get
        {
            return m_LogItemId;
        }
        set
        {
            value = WhitespaceUtils.Preserve(value);

            // Restriction indices match the order in which the attributes are declared: LogItemId
            // 0, TrueWhen 1, Timeout_Seconds 2, TypeOfTimeout 3, NthOccurrence 4,
            // NthIsRelativePhase 5, StringValue 6, TestOperator 7. Indices 1, 3 and 7 are not
            // passed here because the enum setters skip the check.
            base.CheckAttributeRestriction(0, value);
            m_LogItemId = value;
        }
    }

    [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
    public Enumerations.TrueWhenEnum TrueWhen
    {

        get
        {
            return m_TrueWhen;
        }
        set
        {
            // Enum setters store the value directly, with no restriction check and no whitespace
            // step.
            m_TrueWhen = value;
        }
    }

    [AttributeInfoPrimitive("Timeout_Seconds", "", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 Timeout_Seconds
    {

        get
        {
            return m_Timeout_Seconds;
        }
        set
        {
            // Numeric setters have no whitespace step, only the restriction check at index 2.
            base.CheckAttributeRestriction(2, value);
            m_Timeout_Seconds = value;
        }
    }

    [AttributeInfoEnum("TypeOfTimeout", "", typeof(Enumerations), "TimeTestEnumFromString", "TimeTestEnumToString", null)]
    public Enumerations.TimeTestEnum TypeOfTimeout
    {

        get
        {
            return m_TypeOfTimeout;
        }
        set
        {
            m_TypeOfTimeout = value;
        }
    }

    [AttributeInfoPrimitive("NthOccurrence", "", "IsValidNthOccurrence", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 NthOccurrence
    {

        get
        {
            // Absent by default, so reading it on a fresh object throws until a value is set or
            // IsValidNthOccurrence is set true.
            if (!m_IsValidNthOccurrence)
            {
                throw new LtInvalidStateException("The Property NthOccurrence is not valid. Set NthOccurrenceValid = true");
            }
            return m_NthOccurrence;
        }
        set
        {
            // Setting any value, including 0, marks the occurrence as present.
            base.CheckAttributeRestriction(4, value);

            m_IsValidNthOccurrence = true;
            m_NthOccurrence = value;
        }
    }

    public bool IsValidNthOccurrence
    {
        get
        {
            return m_IsValidNthOccurrence;
        }
        set
        {
            // Worked example. With the flag false, setting it true runs NthOccurrence = 0, which
            // passes check 4 and sets the flag, and the getter then returns 0. Setting it false
            // again resets the number to 0 and makes reads throw. Assigning the flag its current
            // value leaves the stored number untouched.
            if (value != m_IsValidNthOccurrence)
            {
                NthOccurrence = 0;
                m_IsValidNthOccurrence = value;
            }
        }
    }

    [AttributeInfoPrimitive("NthIsRelativePhase", "", "IsValidNthIsRelativePhase", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public Boolean NthIsRelativePhase
    {

        get
        {
            // Present from Init with the value false, so this throws only after
            // IsValidNthIsRelativePhase has been set false.
            if (!m_IsValidNthIsRelativePhase)
            {
                throw new LtInvalidStateException("The Property NthIsRelativePhase is not valid. Set NthIsRelativePhaseValid = true");
            }
            return m_NthIsRelativePhase;
        }
        set
        {
            base.CheckAttributeRestriction(5, value);

            m_IsValidNthIsRelativePhase = true;
            m_NthIsRelativePhase = value;
        }
    }

    public bool IsValidNthIsRelativePhase
    {
        get
        {
            return m_IsValidNthIsRelativePhase;
        }
        set
        {
            // Toggling restores the false default through the setter, running check 5, before the
            // requested flag is stored.
            if (value != m_IsValidNthIsRelativePhase)
            {
                NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
                m_IsValidNthIsRelativePhase = value;
            }
        }
    }

    [AttributeInfoPrimitive("StringValue", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String StringValue
    {

        get
        {
            return m_StringValue;
        }
        set
        {
            // Strings go through WhitespaceUtils.Preserve before the check. The numeric and
            // boolean setters in this class have no such step.
            value = WhitespaceUtils.Preserve(value);

            base.CheckAttributeRestriction(6, value);
            m_StringValue = value;
        }
    }

    [AttributeInfoEnum("TestOperator", "", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", null)]
    public Enumerations.ConditionOperatorEnum TestOperator
    {

        get
        {
            return m_TestOperator;
        }
        set
        {
            // Always present in this class. ValueSetConditionType gives the same operator a
            // presence flag.
            m_TestOperator = value;
        }
    }

    // methods to assist code generation
    public override String Namespace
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
/// Carries the same log-item test as ValueConditionType under the ILogItemConditionType interface.
/// It adds TestIfContains and turns TestOperator into an optional attribute that defaults to EQUAL.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "ValueSetConditionType", "", true, true, Conversions.ConversionType.None, null, false)]public class ValueSetConditionType : XmlCommonBase, ILogItemConditionType
{
    protected String m_LogItemId;
    protected Enumerations.TrueWhenEnum m_TrueWhen;
    protected UInt32 m_Timeout_Seconds;
    protected Enumerations.TimeTestEnum m_TypeOfTimeout;
    protected Boolean m_IsValidNthOccurrence;
    protected UInt32 m_NthOccurrence;
    protected Boolean m_IsValidNthIsRelativePhase;
    protected Boolean m_NthIsRelativePhase;
    protected String m_StringValue;
    /// <summary>
    /// Both added flags start true in Init, so TestIfContains reads true and TestOperator reads
    /// EQUAL until a flag is cleared.
    /// </summary>
    protected Boolean m_IsValidTestIfContains;
    protected Boolean m_TestIfContains;
    protected Enumerations.ConditionOperatorEnum m_TestOperator;
    protected Boolean m_IsValidTestOperator;
    public ValueSetConditionType()
    {

        _elementName = "ValueSetConditionType";
        Init();
    }

    public ValueSetConditionType(String elementName)
    {

        _elementName = elementName;
        Init();
    }

    protected override void Init()
    {

        Registration.iRegistrationIndicator = 0;  // To stop a compiler warning about not using iRegistrationIndicator
        m_LogItemId = "";
        m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
        m_Timeout_Seconds = 0;
        m_TypeOfTimeout = Enumerations.TimeTestEnum.RELATIVE_SCENARIO;
        m_NthOccurrence = 0;
        m_IsValidNthOccurrence = false;
        m_NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
        m_IsValidNthIsRelativePhase = true;
        m_StringValue = "";
        // Parsed from the "true" default that the TestIfContains attribute declares.
        m_TestIfContains = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.collapse);
        m_IsValidTestIfContains = true;
        m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
        m_IsValidTestOperator = true;
    }

    public override Object Clone()
    {

        // Copies all thirteen fields, all four presence flags included, over the defaults Init set
        // on the new object.
        return new ValueSetConditionType(_elementName)
               {
                   m_LogItemId = this.m_LogItemId, m_TrueWhen = this.m_TrueWhen, m_Timeout_Seconds = this.m_Timeout_Seconds, m_TypeOfTimeout = this.m_TypeOfTimeout, m_NthOccurrence = this.m_NthOccurrence, m_IsValidNthOccurrence = this.m_IsValidNthOccurrence, m_NthIsRelativePhase = this.m_NthIsRelativePhase, m_IsValidNthIsRelativePhase = this.m_IsValidNthIsRelativePhase, m_StringValue = this.m_StringValue, m_TestIfContains = this.m_TestIfContains, m_IsValidTestIfContains = this.m_IsValidTestIfContains, m_TestOperator = this.m_TestOperator, m_IsValidTestOperator = this.m_IsValidTestOperator
               };
    }

    protected override String TargetNamespace
    {
        get
        {

            return "";
        }
    }


    [AttributeInfoPrimitive("LogItemId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String LogItemId
    {

        get
        {
            return m_LogItemId;
        }
        set
        {
            value = WhitespaceUtils.Preserve(value);

            // Indices 0 to 6 mean the same attributes as in ValueConditionType.
            base.CheckAttributeRestriction(0, value);
            m_LogItemId = value;
        }
    }

    [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
    public Enumerations.TrueWhenEnum TrueWhen
    {

        get
        {
            return m_TrueWhen;
        }
        set
        {
            m_TrueWhen = value;
        }
    }

    [AttributeInfoPrimitive("Timeout_Seconds", "", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 Timeout_Seconds
    {

        get
        {
            return m_Timeout_Seconds;
        }
        set
        {
            base.CheckAttributeRestriction(2, value);
            m_Timeout_Seconds = value;
        }
    }

    [AttributeInfoEnum("TypeOfTimeout", "", typeof(Enumerations), "TimeTestEnumFromString", "TimeTestEnumToString", null)]
    public Enumerations.TimeTestEnum TypeOfTimeout
    {

        get
        {
            return m_TypeOfTimeout;
        }
        set
        {
            m_TypeOfTimeout = value;
        }
    }

    [AttributeInfoPrimitive("NthOccurrence", "", "IsValidNthOccurrence", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 NthOccurrence
    {

        get
        {
            if (!m_IsValidNthOccurrence)
            {
                throw new LtInvalidStateException("The Property NthOccurrence is not valid. Set NthOccurrenceValid = true");
            }
            return m_NthOccurrence;
        }
        set
        {
            // As in ValueConditionType, any assignment, 0 included, marks the occurrence present.
            base.CheckAttributeRestriction(4, value);

            m_IsValidNthOccurrence = true;
            m_NthOccurrence = value;
        }
    }

    public bool IsValidNthOccurrence
    {
        get
        {
            return m_IsValidNthOccurrence;
        }
        set
        {
            if (value != m_IsValidNthOccurrence)
            {
                NthOccurrence = 0;
                m_IsValidNthOccurrence = value;
            }
        }
    }

    [AttributeInfoPrimitive("NthIsRelativePhase", "", "IsValidNthIsRelativePhase", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public Boolean NthIsRelativePhase
    {

        get
        {
            if (!m_IsValidNthIsRelativePhase)
            {
                throw new LtInvalidStateException("The Property NthIsRelativePhase is not valid. Set NthIsRelativePhaseValid = true");
            }
            return m_NthIsRelativePhase;
        }
        set
        {
            base.CheckAttributeRestriction(5, value);

            m_IsValidNthIsRelativePhase = true;
            m_NthIsRelativePhase = value;
        }
    }

    public bool IsValidNthIsRelativePhase
    {
        get
        {
            return m_IsValidNthIsRelativePhase;
        }
        set
        {
            if (value != m_IsValidNthIsRelativePhase)
            {
                // Restores the declared false default before the flag changes, so turning the flag
                // back on later reads false rather than an older value.
                NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
                m_IsValidNthIsRelativePhase = value;
            }
        }
    }

    [AttributeInfoPrimitive("StringValue", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String StringValue
    {

        get
        {
            return m_StringValue;
        }
        set
        {
            value = WhitespaceUtils.Preserve(value);

            base.CheckAttributeRestriction(6, value);
            m_StringValue = value;
        }
    }

    [AttributeInfoPrimitive("TestIfContains", "", "IsValidTestIfContains", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public Boolean TestIfContains
    {

        get
        {
            if (!m_IsValidTestIfContains)
            {
                throw new LtInvalidStateException("The Property TestIfContains is not valid. Set TestIfContainsValid = true");
            }
            return m_TestIfContains;
        }
        set
        {
            // Index 7 here belongs to TestIfContains, which is declared before TestOperator. In
            // ValueConditionType, 7 is TestOperator's position.
            base.CheckAttributeRestriction(7, value);

            m_IsValidTestIfContains = true;
            m_TestIfContains = value;
        }
    }

    public bool IsValidTestIfContains
    {
        get
        {
            return m_IsValidTestIfContains;
        }
        set
        {
            if (value != m_IsValidTestIfContains)
            {
                // Toggling puts back the true default through the setter, running check 7, before
                // the requested flag is stored.
                TestIfContains = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.collapse);
                m_IsValidTestIfContains = value;
            }
        }
    }

    /// <summary>
    /// Unlike the other enum attributes, this one names a presence flag and an "EQUAL" default, the
    /// same value IsValidTestOperator restores.
    /// </summary>
    [AttributeInfoEnum("TestOperator", "", "IsValidTestOperator", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", "EQUAL")]
    public Enumerations.ConditionOperatorEnum TestOperator
    {

        get
        {
            // Throws only after IsValidTestOperator has been set false, since Init leaves the
            // operator present.
            if (!m_IsValidTestOperator)
            {
                throw new LtInvalidStateException("The Property TestOperator is not valid. Set TestOperatorValid = true");
            }
            return m_TestOperator;
        }
        set
        {
            // The value is stored before the flag is set. No restriction check runs for this enum.
            m_TestOperator = value;
            m_IsValidTestOperator = true;
        }
    }

    public bool IsValidTestOperator
    {
        get
        {
            return m_IsValidTestOperator;
        }
        set
        {
            // Toggling resets the operator to EQUAL. Once the flag is stored as false, reading
            // TestOperator throws until it is set again.
            if (value != m_IsValidTestOperator)
            {
                TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
                m_IsValidTestOperator = value;
            }
        }
    }

    // methods to assist code generation
    public override String Namespace
    {
        get
        {

            return "";
        }
    }

    /// <summary>
    /// As in the other classes, the object is returned as its own base view.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
        return this;
    }
}

} // End Namespace Zalrevel.ScoreFileLib
