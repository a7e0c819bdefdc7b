/*
 * Holds an in-memory model of a session log that the XmlCommonBase runtime reads from and writes
 * to XML: Log is the root, LogElementsType wraps the list of entries, and LogElementType is one
 * entry. Each class keeps its values in protected fields, fills defaults in Init, and exposes
 * properties whose attributes tell the runtime how each value maps to an XML attribute or child
 * element. Optional values are paired with an IsValid flag: the getter throws while the flag is
 * false, and changing the flag resets the value to its default. Clone builds a copy down the tree.
 * After Log loads from a string or a stream, PostInit walks every entry and switches its optional
 * values to valid.
 */
using System;
using System.IO;

using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.UnifiedLogLib
{
    /// <summary>
    /// This class represents an actual log: the session data, its participants and its log elements.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "Log", "", true, false, Conversions.ConversionType.type_none, null, false)]
    public class Log : XmlCommonBase
    {
        /// <summary>
        /// Each m_IsValid flag records whether the optional value beside it is present; the getters
        /// of Version, Description and SessionLanguage throw LtInvalidStateException while their
        /// flag is false.
        /// </summary>
        protected bool m_IsValidVersion;
        protected uint m_Version;
        protected string m_GeneratedBy;
        protected XmlDateTime m_SessionDateTime_UTC;
        protected bool m_IsValidDescription;
        protected string m_Description;
        protected string m_ScenarioName;
        protected string m_ScenarioLanguage;
        protected bool m_IsValidSessionLanguage;
        protected string m_SessionLanguage;
        /// <summary>
        /// Instructors, Students and LogElements are mandatory children; Init creates empty ones,
        /// and their setters reject null.
        /// </summary>
        protected ParticipantsType m_Instructors;
        protected ParticipantsType m_Students;
        protected string m_ManikinUsed;
        protected string m_DeviceUsed;
        protected LogElementsType m_LogElements;

        /// <summary>
        /// The default constructor uses "Log" as the element name; the overload lets a parent give
        /// this object a different tag.
        /// </summary>
        public Log()
        {
            _elementName = "Log";
            Init();
        }

        public Log(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            // Version starts as 1, parsed from its text form with whitespace collapse, and counts
            // as present; Description and SessionLanguage start empty and absent.
            m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidVersion = true;
            m_GeneratedBy = "";
            m_SessionDateTime_UTC = new XmlDateTime(XmlDateTime.DateType.DateTime);
            m_Description = "";
            m_IsValidDescription = false;
            m_ScenarioName = "";
            m_ScenarioLanguage = "";
            m_SessionLanguage = "";
            m_IsValidSessionLanguage = false;
            // Each child gets the same element name that its property setter assigns, so a fresh
            // Log and one built through the setters name their children the same way.
            m_Instructors = new ParticipantsType("Instructors");
            m_Students = new ParticipantsType("Students");
            m_ManikinUsed = "";
            m_DeviceUsed = "";
            m_LogElements = new LogElementsType("LogElements");
        }

        /// <summary>
        /// Builds a new Log with the same element name and copies every field; strings and flags
        /// are copied directly, while the date and each child object are duplicated through their
        /// own Clone. A null child stays null in the copy.
        /// </summary>
        public override object Clone()
        {
            Log newObject = new Log(_elementName);
            newObject.m_Version = m_Version;
            newObject.m_IsValidVersion = m_IsValidVersion;
            newObject.m_GeneratedBy = m_GeneratedBy;
            newObject.m_SessionDateTime_UTC = (XmlDateTime)m_SessionDateTime_UTC.Clone();
            newObject.m_Description = m_Description;
            newObject.m_IsValidDescription = m_IsValidDescription;
            newObject.m_ScenarioName = m_ScenarioName;
            newObject.m_ScenarioLanguage = m_ScenarioLanguage;
            newObject.m_SessionLanguage = m_SessionLanguage;
            newObject.m_IsValidSessionLanguage = m_IsValidSessionLanguage;
            newObject.m_Instructors = null;
            if (m_Instructors != null)
                newObject.m_Instructors = (ParticipantsType)m_Instructors.Clone();
            newObject.m_Students = null;
            if (m_Students != null)
                newObject.m_Students = (ParticipantsType)m_Students.Clone();
            newObject.m_ManikinUsed = m_ManikinUsed;
            newObject.m_DeviceUsed = m_DeviceUsed;
            newObject.m_LogElements = null;
            if (m_LogElements != null)
                newObject.m_LogElements = (LogElementsType)m_LogElements.Clone();
            return newObject;
        }

        /// <summary>
        /// Both namespace properties return an empty string, so Log is handled with no XML
        /// namespace; the other two classes do the same.
        /// </summary>
        protected override string TargetNamespace
        {
            get { return ""; }
        }

        /// <summary>
        /// Version is an XML attribute with default text "1"; the setter checks it against
        /// attribute restriction 0, the first attribute declared, then stores it and marks it
        /// present.
        /// </summary>
        [AttributeInfoPrimitive("Version", "", "IsValidVersion", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Version
        {
            get
            {
                if (!m_IsValidVersion)
                    throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
                return m_Version;
            }
            set
            {
                base.CheckAttributeRestriction(0, value);
                m_IsValidVersion = true;
                m_Version = value;
            }
        }

        /// <summary>
        /// A change in either direction first writes 1 through the Version setter, which marks it
        /// valid, and then stores the requested flag. Example: turning the flag off leaves
        /// m_Version at 1 and the getter throwing; turning it back on exposes 1, not the earlier
        /// value.
        /// </summary>
        public bool IsValidVersion
        {
            get { return m_IsValidVersion; }
            set
            {
                if (value != m_IsValidVersion)
                {
                    Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidVersion = value;
                }
            }
        }

        [AttributeInfoPrimitive("GeneratedBy", "", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string GeneratedBy
        {
            get { return m_GeneratedBy; }
            set
            {
                // Whitespace handling runs before the restriction check, so the text that is
                // checked is the text that is stored.
                value = WhitespaceUtils.Preserve(value);
                base.CheckAttributeRestriction(1, value);
                m_GeneratedBy = value;
            }
        }

        [AttributeInfoPrimitive("SessionDateTime_UTC", "", Conversions.ConversionType.type_dateTime, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public XmlDateTime SessionDateTime_UTC
        {
            get { return m_SessionDateTime_UTC; }
            set
            {
                // The value is copied into the existing XmlDateTime and keeps its DateTime type;
                // the field is not replaced. The getter hands out that same object, so changes
                // made through it change this log.
                base.CheckAttributeRestriction(2, value);
                m_SessionDateTime_UTC.SetDateTime(value, m_SessionDateTime_UTC.Type);
            }
        }

        [ElementInfoSeqPrimOpt("Description", "", "IsValidDescription", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Description
        {
            get
            {
                if (!m_IsValidDescription)
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                return m_Description;
            }
            set
            {
                // Restriction 0 is checked against the value as passed, before whitespace
                // handling; every successful set also marks the element present.
                base.CheckElementRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidDescription = true;
                m_Description = value;
            }
        }

        public bool IsValidDescription
        {
            get { return m_IsValidDescription; }
            set
            {
                // As with IsValidVersion, a change first writes an empty string through the setter
                // and then stores the flag, so clearing discards the old text and re-enabling
                // starts from empty.
                if (value != m_IsValidDescription)
                {
                    Description = "";
                    m_IsValidDescription = value;
                }
            }
        }

        [ElementInfoSeqPrimMnd("ScenarioName", "", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string ScenarioName
        {
            get { return m_ScenarioName; }
            set
            {
                // ScenarioName and ScenarioLanguage are mandatory elements with no validity flag;
                // they start empty and can always be read.
                value = WhitespaceUtils.Preserve(value);
                base.CheckElementRestriction(1, value);
                m_ScenarioName = value;
            }
        }

        [ElementInfoSeqPrimMnd("ScenarioLanguage", "", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string ScenarioLanguage
        {
            get { return m_ScenarioLanguage; }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                base.CheckElementRestriction(2, value);
                m_ScenarioLanguage = value;
            }
        }

        [ElementInfoSeqPrimOpt("SessionLanguage", "", "IsValidSessionLanguage", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string SessionLanguage
        {
            get
            {
                if (!m_IsValidSessionLanguage)
                    throw new LtInvalidStateException("The Property SessionLanguage is not valid. Set SessionLanguageValid = true");
                return m_SessionLanguage;
            }
            set
            {
                // Restriction index 3 matches SessionLanguage's place as the fourth element, after
                // Description, ScenarioName and ScenarioLanguage.
                base.CheckElementRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidSessionLanguage = true;
                m_SessionLanguage = value;
            }
        }

        public bool IsValidSessionLanguage
        {
            get { return m_IsValidSessionLanguage; }
            set
            {
                // Same reset pattern as IsValidDescription: the text becomes empty on every change
                // of the flag.
                if (value != m_IsValidSessionLanguage)
                {
                    SessionLanguage = "";
                    m_IsValidSessionLanguage = value;
                }
            }
        }

        [ElementInfoSeqClsMnd("Instructors", "", XmlObjectBase.XmlElementType.Element, typeof(ParticipantsType), false)]
        public ParticipantsType Instructors
        {
            get { return m_Instructors; }
            set
            {
                // Null is rejected for this mandatory child; a non-null value is renamed to
                // Instructors so it is written under that tag, whatever name it was built with.
                base.Throw_IfPropertyIsNull(value, "Instructors");
                if (value != null)
                    base.SetElementName(value, "Instructors");
                m_Instructors = value;
            }
        }

        [ElementInfoSeqClsMnd("Students", "", XmlObjectBase.XmlElementType.Element, typeof(ParticipantsType), false)]
        public ParticipantsType Students
        {
            get { return m_Students; }
            set
            {
                // Same rule as Instructors, with the child renamed to Students.
                base.Throw_IfPropertyIsNull(value, "Students");
                if (value != null)
                    base.SetElementName(value, "Students");
                m_Students = value;
            }
        }

        [ElementInfoSeqPrimMnd("ManikinUsed", "", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string ManikinUsed
        {
            get { return m_ManikinUsed; }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                // Index 6 follows the element order, counting Instructors and Students as 4 and 5;
                // DeviceUsed below uses 7.
                base.CheckElementRestriction(6, value);
                m_ManikinUsed = value;
            }
        }

        [ElementInfoSeqPrimMnd("DeviceUsed", "", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string DeviceUsed
        {
            get { return m_DeviceUsed; }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                base.CheckElementRestriction(7, value);
                m_DeviceUsed = value;
            }
        }

        [ElementInfoSeqClsMnd("LogElements", "", XmlObjectBase.XmlElementType.Element, typeof(LogElementsType), false)]
        public LogElementsType LogElements
        {
            get { return m_LogElements; }
            set
            {
                // LogElements cannot be set to null, and PostInit reads LogElementCol from it
                // without a check.
                base.Throw_IfPropertyIsNull(value, "LogElements");
                if (value != null)
                    base.SetElementName(value, "LogElements");
                m_LogElements = value;
            }
        }

        public override string Namespace
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns the object itself as the base the runtime works on.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

        public override void FromXml(string xmlIn, XmlSerializationContext context)
        {
            // PostInit runs only after the base load has filled the tree, so it sees the loaded
            // entries; the stream overload below keeps the same order.
            base.FromXml(xmlIn, context);
            PostInit();
        }

        public override void FromXmlStream(Stream stream, XmlSerializationContext context)
        {
            base.FromXmlStream(stream, context);
            PostInit();
        }

        /// <summary>
        /// Marks the optional values of every log element as valid after reading.
        /// </summary>
        public void PostInit()
        {
            // For each entry, setting a flag that was false resets that value to its default and
            // marks it valid, while a flag that is already true leaves the loaded value alone.
            // Example: an entry whose Level flag is false ends with Level 1; one already holding
            // Level 3 keeps 3.
            foreach (LogElementType element in LogElements.LogElementCol)
            {
                if (element != null)
                    element.IsValidLevel = true;
                // Only the directly attached original entry is updated, and its Timestamp becomes
                // 0 if its flag was false; an original nested inside it keeps its flags.
                if (element.OriginalLogElement != null)
                {
                    element.OriginalLogElement.IsValidLevel = true;
                    element.OriginalLogElement.IsValidTimestamp = true;
                }
                // LogItem is mandatory and is read here without a check; each of the blocks for
                // Comment, event_ and InstructorFeedback runs only when that child is non-null.
                if (element.LogItem.Comment != null)
                {
                    element.LogItem.Comment.IsValidNumericGrade = true;
                    element.LogItem.Comment.IsValidStringGrade = true;
                    element.LogItem.Comment.IsValidCommentType = true;
                    element.LogItem.Comment.IsValidRole = true;
                }
                if (element.LogItem.event_ != null)
                {
                    element.LogItem.event_.IsValidStringGrade = true;
                    element.LogItem.event_.IsValidNumericGrade = true;
                    element.LogItem.event_.IsValidAlias = true;
                    element.LogItem.event_.IsValidLang = true;
                    element.LogItem.event_.IsValidNotInScenario = true;
                }
                if (element.LogItem.InstructorFeedback != null)
                {
                    element.LogItem.InstructorFeedback.IsValidReferencedFile = true;
                    element.LogItem.InstructorFeedback.IsValidTag = true;
                }
            }
        }
    }

    /// <summary>
    /// Wraps the list of log entries so that it is written as one element whose children are
    /// LogElement elements.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "LogElementsType", "", true, false, Conversions.ConversionType.type_none, null, false)]
    public class LogElementsType : XmlCommonBase
    {
        /// <summary>
        /// Init creates the collection empty and LogElementCol has no setter, so callers add and
        /// remove entries on this same instance.
        /// </summary>
        protected XmlObjectCollection<LogElementType> m_LogElementCol;

        public LogElementsType()
        {
            _elementName = "LogElementsType";
            Init();
        }

        public LogElementsType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            m_LogElementCol = new XmlObjectCollection<LogElementType>("LogElement", "", 0, -1, false);
        }

        /// <summary>
        /// Builds a new wrapper with the same element name and adds a Clone of each entry, in the
        /// original order.
        /// </summary>
        public override object Clone()
        {
            LogElementsType newObject = new LogElementsType(_elementName);
            foreach (LogElementType element in m_LogElementCol)
                newObject.m_LogElementCol.Add((LogElementType)element.Clone());
            return newObject;
        }

        protected override string TargetNamespace
        {
            get { return ""; }
        }

        [ElementInfoSeqClsCol("LogElement", "", XmlObjectBase.XmlElementType.Element)]
        public XmlObjectCollection<LogElementType> LogElementCol
        {
            get { return m_LogElementCol; }
        }

        public override string Namespace
        {
            get { return ""; }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }

    /// <summary>
    /// One log entry: the attributes Id, When_msec, Timestamp, EditStatus and Level, an optional
    /// DebriefComment, a mandatory LogItem, and an optional nested LogElementType held in
    /// OriginalLogElement.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "LogElementType", "", true, false, Conversions.ConversionType.type_none, null, false)]
    public class LogElementType : XmlCommonBase
    {
        protected int m_Id;
        protected int m_When_msec;
        protected bool m_IsValidTimestamp;
        protected long m_Timestamp;
        protected Enumerations.EditStatusEnum m_EditStatus;
        protected bool m_IsValidLevel;
        protected int m_Level;
        protected TranslatableStringType m_DebriefComment;
        protected AnyLogItemType m_LogItem;
        protected LogElementType m_OriginalLogElement;

        public LogElementType()
        {
            _elementName = "LogElementType";
            Init();
        }

        public LogElementType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            // A new entry has Id and When_msec 0, EditStatus ORIGINAL, Level 1 marked present,
            // Timestamp 0 marked absent, no debrief comment or original, and an empty LogItem.
            m_Id = 0;
            m_When_msec = 0;
            m_Timestamp = 0L;
            m_IsValidTimestamp = false;
            m_EditStatus = Enumerations.EditStatusEnum.ORIGINAL;
            m_Level = Conversions.i4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidLevel = true;
            m_DebriefComment = null;
            m_LogItem = new AnyLogItemType("LogItem");
            m_OriginalLogElement = null;
        }

        /// <summary>
        /// Copies values and flags, then clones DebriefComment, LogItem and OriginalLogElement when
        /// they are present; because OriginalLogElement is cloned with this same method, a chain of
        /// nested originals is copied to its full depth.
        /// </summary>
        public override object Clone()
        {
            LogElementType newObject = new LogElementType(_elementName);
            newObject.m_Id = m_Id;
            newObject.m_When_msec = m_When_msec;
            newObject.m_Timestamp = m_Timestamp;
            newObject.m_IsValidTimestamp = m_IsValidTimestamp;
            newObject.m_EditStatus = m_EditStatus;
            newObject.m_Level = m_Level;
            newObject.m_IsValidLevel = m_IsValidLevel;
            newObject.m_DebriefComment = null;
            if (m_DebriefComment != null)
                newObject.m_DebriefComment = (TranslatableStringType)m_DebriefComment.Clone();
            newObject.m_LogItem = null;
            if (m_LogItem != null)
                newObject.m_LogItem = (AnyLogItemType)m_LogItem.Clone();
            newObject.m_OriginalLogElement = null;
            if (m_OriginalLogElement != null)
                newObject.m_OriginalLogElement = (LogElementType)m_OriginalLogElement.Clone();
            return newObject;
        }

        protected override string TargetNamespace
        {
            get { return ""; }
        }

        [AttributeInfoPrimitive("Id", "", Conversions.ConversionType.type_i4, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int Id
        {
            get { return m_Id; }
            set
            {
                base.CheckAttributeRestriction(0, value);
                m_Id = value;
            }
        }

        [AttributeInfoPrimitive("When_msec", "", Conversions.ConversionType.type_i4, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int When_msec
        {
            get { return m_When_msec; }
            set
            {
                base.CheckAttributeRestriction(1, value);
                m_When_msec = value;
            }
        }

        [AttributeInfoPrimitive("Timestamp", "", "IsValidTimestamp", Conversions.ConversionType.type_i8, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public long Timestamp
        {
            get
            {
                if (!m_IsValidTimestamp)
                    throw new LtInvalidStateException("The Property Timestamp is not valid. Set TimestampValid = true");
                return m_Timestamp;
            }
            set
            {
                // Timestamp is a 64-bit attribute checked as attribute 2; every successful set
                // marks it present.
                base.CheckAttributeRestriction(2, value);
                m_IsValidTimestamp = true;
                m_Timestamp = value;
            }
        }

        public bool IsValidTimestamp
        {
            get { return m_IsValidTimestamp; }
            set
            {
                // A change of flag writes 0 through the setter first, so after either switch the
                // stored timestamp is 0.
                if (value != m_IsValidTimestamp)
                {
                    Timestamp = 0L;
                    m_IsValidTimestamp = value;
                }
            }
        }

        /// <summary>
        /// EditStatus is converted to and from text by the named methods on Enumerations; it has no
        /// validity flag and no restriction check.
        /// </summary>
        [AttributeInfoEnum("EditStatus", "", typeof(Enumerations), "EditStatusEnumFromString", "EditStatusEnumToString", null)]
        public Enumerations.EditStatusEnum EditStatus
        {
            get { return m_EditStatus; }
            set { m_EditStatus = value; }
        }

        [AttributeInfoPrimitive("Level", "", "IsValidLevel", Conversions.ConversionType.type_i4, null, WhitespaceUtils.WhitespaceRule.Collapse, "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int Level
        {
            get
            {
                if (!m_IsValidLevel)
                    throw new LtInvalidStateException("The Property Level is not valid. Set LevelValid = true");
                return m_Level;
            }
            set
            {
                // Level uses attribute restriction 4, as the fifth attribute after Id, When_msec,
                // Timestamp and EditStatus.
                base.CheckAttributeRestriction(4, value);
                m_IsValidLevel = true;
                m_Level = value;
            }
        }

        public bool IsValidLevel
        {
            get { return m_IsValidLevel; }
            set
            {
                if (value != m_IsValidLevel)
                {
                    // A change of flag resets Level to 1 through the setter before storing the
                    // flag, so when PostInit turns a false flag on, the entry ends with Level 1.
                    Level = Conversions.i4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidLevel = value;
                }
            }
        }

        [ElementInfoSeqClsOpt("DebriefComment", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType DebriefComment
        {
            get { return m_DebriefComment; }
            set
            {
                // Null clears the optional comment without a restriction check; any other value is
                // renamed to DebriefComment so it is written under that tag.
                if (value == null)
                {
                    m_DebriefComment = null;
                    return;
                }
                base.SetElementName(value, "DebriefComment");
                m_DebriefComment = value;
            }
        }

        [ElementInfoSeqClsMnd("LogItem", "", XmlObjectBase.XmlElementType.Element, typeof(AnyLogItemType), false)]
        public AnyLogItemType LogItem
        {
            get { return m_LogItem; }
            set
            {
                // LogItem is mandatory: null is rejected, and PostInit reads its children
                // directly.
                base.Throw_IfPropertyIsNull(value, "LogItem");
                if (value != null)
                    base.SetElementName(value, "LogItem");
                m_LogItem = value;
            }
        }

        [ElementInfoSeqClsOpt("OriginalLogElement", "", XmlObjectBase.XmlElementType.Element, typeof(LogElementType))]
        public LogElementType OriginalLogElement
        {
            get { return m_OriginalLogElement; }
            set
            {
                // Same optional pattern as DebriefComment; the assigned entry is renamed to
                // OriginalLogElement.
                if (value == null)
                {
                    m_OriginalLogElement = null;
                    return;
                }
                base.SetElementName(value, "OriginalLogElement");
                m_OriginalLogElement = value;
            }
        }

        public override string Namespace
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns the entry itself, as the other two classes do.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
