/*
 * Models one ValueEventType element of the scenario XML schema: a required Id, optional string,
 * uint and boolean attributes, and optional child elements for keywords, roles, instructor
 * properties, a log message and an unset event. Each optional attribute pairs a value field with a
 * validity flag. Its getter throws LtInvalidStateException while the flag is false, its setter
 * raises the flag, and its IsValid setter switches presence by writing a default through that
 * value setter. Child elements count as present while their field is non-null. Init sets every
 * field's starting state and also writes a static field on Registration, so constructing or
 * cloning any instance touches that shared value.
 */
namespace Zalrevel.ScenarioFileLib
{
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.NONE, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ELEMENT, "ValueEventType", "http://www.zalrevel.com/Scenario", true, true, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.NONE, null, false)]
    public class ValueEventType : Zalrevel.ScenarioFile.XmlCommonBase, IValueEventType
    {
        /// <summary>
        /// Id has no validity flag: Init sets it to an empty string, and its getter never throws,
        /// unlike the optional attributes below.
        /// </summary>
        protected string m_Id;

        /// <summary>
        /// Each m_IsValid flag says whether the matching attribute is present. The paired value
        /// field means something only while its flag is true, and the getters enforce this by
        /// throwing.
        /// </summary>
        protected bool m_IsValidAlias;

        protected string m_Alias;

        protected bool m_IsValidLang;

        protected string m_Lang;

        protected bool m_IsValidDescription;

        protected string m_Description;

        protected bool m_IsValidKey;

        protected uint m_Key;

        protected bool m_IsValidMediaFileName;

        protected string m_MediaFileName;

        protected bool m_IsValidMediaHeight;

        protected uint m_MediaHeight;

        protected bool m_IsValidMediaWidth;

        protected uint m_MediaWidth;

        /// <summary>
        /// Child element fields are null when the element is absent. Clone copies them through
        /// their own Clone, and their setters store the object they receive after renaming it.
        /// </summary>
        protected KeywordsType m_Keywords;

        protected RolesType m_Roles;

        protected InstructorPropertiesType m_InstructorProperties;

        protected TranslatableStringType m_LogMessage;

        protected bool m_IsValidFilterTag;

        protected string m_FilterTag;

        /// <summary>
        /// Unlike the other flags, the flags for AllowReportWithoutValue and ShowAsSimple start
        /// true in Init, so these two read as false on a new instance instead of throwing.
        /// </summary>
        protected bool m_IsValidAllowReportWithoutValue;

        protected bool m_AllowReportWithoutValue;

        protected bool m_IsValidShowAsSimple;

        protected bool m_ShowAsSimple;

        protected bool m_IsValidUnit;

        protected string m_Unit;

        protected UnsetEventType m_UnsetEvent;

        /// <summary>
        /// Default Constructor Name will be ValueEventType
        /// </summary>
        public ValueEventType()
        {
            // The element name defaults to the type name; Init then gives every field its starting
            // state.
            this._elementName = "ValueEventType";
            this.Init();
        }

        /// <summary>
        /// Constructor with passed in element name
        /// </summary>
        public ValueEventType(string elementName)
        {
            // Lets a parent hold this type under another element name. Init still runs, so the new
            // object matches the default constructor apart from the name.
            this._elementName = elementName;
            this.Init();
        }

        /// <summary>
        /// Every field is put into its absent or default state: strings empty, numbers 0, child
        /// elements null, and validity flags false except for the two booleans that have a schema
        /// default. Both constructors call it, and Clone reaches it through the constructor.
        /// </summary>
        protected override void Init()
        {
            // This is a static field on Registration, not instance state, so every construction,
            // including the one inside Clone, sets that shared value back to 0.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            this.m_Id = "";
            this.m_Alias = "";
            this.m_IsValidAlias = false;
            this.m_Lang = "";
            this.m_IsValidLang = false;
            this.m_Description = "";
            this.m_IsValidDescription = false;
            this.m_Key = 0;
            this.m_IsValidKey = false;
            this.m_MediaFileName = "";
            this.m_IsValidMediaFileName = false;
            this.m_MediaHeight = 0;
            this.m_IsValidMediaHeight = false;
            this.m_MediaWidth = 0;
            this.m_IsValidMediaWidth = false;
            this.m_Keywords = null;
            this.m_Roles = null;
            this.m_InstructorProperties = null;
            this.m_LogMessage = null;
            this.m_FilterTag = "";
            this.m_IsValidFilterTag = false;
            // The default comes from converting the text "false" under the collapse rule, the same
            // default that the AllowReportWithoutValue metadata lists. The flag is then set true
            // so the getter returns it right away.
            this.m_AllowReportWithoutValue = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            this.m_IsValidAllowReportWithoutValue = true;
            // ShowAsSimple gets the same treatment: a converted "false" default with its flag
            // already true.
            this.m_ShowAsSimple = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            this.m_IsValidShowAsSimple = true;
            this.m_Unit = "";
            this.m_IsValidUnit = false;
            this.m_UnsetEvent = null;
        }

        /// <summary>
        /// Method Clone
        /// Used to generate a deep copy of this instance
        /// </summary>
        public override object Clone()
        {
            // Building the copy through the element-name constructor keeps the same element name
            // and runs Init, after which every field is overwritten below. No change notifications
            // fire, because fields are written directly rather than through the property setters.
            ValueEventType cloneObject = new ValueEventType(this._elementName);
            // Strings and value fields are copied as they are. .NET strings are immutable, so a
            // later set on either instance never changes the other.
            cloneObject.m_Id = this.m_Id;
            cloneObject.m_Alias = this.m_Alias;
            cloneObject.m_IsValidAlias = this.m_IsValidAlias;
            cloneObject.m_Lang = this.m_Lang;
            cloneObject.m_IsValidLang = this.m_IsValidLang;
            cloneObject.m_Description = this.m_Description;
            cloneObject.m_IsValidDescription = this.m_IsValidDescription;
            cloneObject.m_Key = this.m_Key;
            cloneObject.m_IsValidKey = this.m_IsValidKey;
            cloneObject.m_MediaFileName = this.m_MediaFileName;
            cloneObject.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
            cloneObject.m_MediaHeight = this.m_MediaHeight;
            cloneObject.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
            cloneObject.m_MediaWidth = this.m_MediaWidth;
            cloneObject.m_IsValidMediaWidth = this.m_IsValidMediaWidth;

            // Each child field is first set to null and then replaced by the child's own Clone
            // when present. The copy therefore holds what that Clone returned rather than this
            // instance's reference, and a null child stays null.
            cloneObject.m_Keywords = null;
            if (null != this.m_Keywords)
            {
                cloneObject.m_Keywords = (KeywordsType)m_Keywords.Clone();
            }

            cloneObject.m_Roles = null;
            if (null != this.m_Roles)
            {
                cloneObject.m_Roles = (RolesType)m_Roles.Clone();
            }

            cloneObject.m_InstructorProperties = null;
            if (null != this.m_InstructorProperties)
            {
                cloneObject.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
            }

            cloneObject.m_LogMessage = null;
            if (null != this.m_LogMessage)
            {
                cloneObject.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
            }
            cloneObject.m_FilterTag = this.m_FilterTag;
            cloneObject.m_IsValidFilterTag = this.m_IsValidFilterTag;
            cloneObject.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
            cloneObject.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
            cloneObject.m_ShowAsSimple = this.m_ShowAsSimple;
            cloneObject.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
            cloneObject.m_Unit = this.m_Unit;
            cloneObject.m_IsValidUnit = this.m_IsValidUnit;

            cloneObject.m_UnsetEvent = null;
            if (null != this.m_UnsetEvent)
            {
                cloneObject.m_UnsetEvent = (UnsetEventType)m_UnsetEvent.Clone();
            }
            return cloneObject;
        }

        /// <summary>
        /// TargetNamespace and Namespace both return the same fixed scenario namespace string.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Id's metadata names the scenario namespace where the other attributes pass an empty one,
        /// and it gives no validity property name, so Id is treated as always present.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.STRING, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                // Here the whitespace rule runs before the restriction check. The optional string
                // setters below do it the other way round: they check the raw value first and
                // apply Preserve afterwards.
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                // Each attribute passes its own index to CheckAttributeRestriction, in declaration
                // order, from 0 for Id up to 11 for Unit.
                this.CheckAttributeRestriction(0, value);
                this.m_Id = ((string)(value));
                this.NotifyPropertyChanged("Id");
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.STRING, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Alias
        {
            get
            {
                // Reading an absent attribute throws rather than returning the empty default, so
                // callers must test IsValidAlias first.
                if (!this.m_IsValidAlias)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                }

                return this.m_Alias;
            }
            set
            {
                this.CheckAttributeRestriction(1, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                // Any assignment, even of an empty string, marks the attribute as present.
                this.m_IsValidAlias = true;
                this.m_Alias = ((string)(value));
                this.NotifyPropertyChanged("Alias");
            }
        }

        public bool IsValidAlias
        {
            get
            {
                return this.m_IsValidAlias;
            }
            set
            {
                // Only a real change does anything. Setting the same state again neither resets
                // the value nor raises a notification.
                if ((value != this.m_IsValidAlias))
                {
                    // Writing "" through the setter clears the value, runs the restriction check
                    // and raises the Alias notification, but it also sets the flag true. Example:
                    // with Alias "x", setting IsValidAlias = false leaves m_Alias as "" and the
                    // flag true, and the next line then makes the flag false. Switching from false
                    // to true leaves Alias as "".
                    this.Alias = "";
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidAlias = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.STRING, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Lang
        {
            get
            {
                // Throws until Lang has been assigned or IsValidLang has been set true.
                if (!this.m_IsValidLang)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                }
                return this.m_Lang;
            }
            set
            {
                this.CheckAttributeRestriction(2, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidLang = true;
                this.m_Lang = ((string)(value));
                this.NotifyPropertyChanged("Lang");
            }
        }

        public bool IsValidLang
        {
            get
            {
                return this.m_IsValidLang;
            }
            set
            {
                if ((value != this.m_IsValidLang))
                {
                    // This follows the same order as IsValidAlias. The Lang setter forces the flag
                    // true, so the flag has to be assigned afterwards for false to stick.
                    this.Lang = "";
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidLang = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", 
                LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.STRING, null, 
                LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Description
        {
            get
            {
                if (!this.m_IsValidDescription)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                }
                return this.m_Description;
            }
            set
            {
                // As with the other optional strings, the restriction check sees the value before
                // Preserve is applied.
                this.CheckAttributeRestriction(3, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidDescription = true;
                this.m_Description = ((string)(value));
                this.NotifyPropertyChanged("Description");
            }
        }

        public bool IsValidDescription
        {
            get
            {
                return this.m_IsValidDescription;
            }
            set
            {
                if ((value != this.m_IsValidDescription))
                {
                    // Clearing or enabling Description always leaves it as an empty string, and
                    // only the final flag assignment decides whether it is present.
                    this.Description = "";
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidDescription = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UINT32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Key
        {
            get
            {
                if (!this.m_IsValidKey)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                }
                return this.m_Key;
            }
            set
            {
                // Numeric attributes have no whitespace step: the restriction check runs, then the
                // value is stored and the flag raised.
                this.CheckAttributeRestriction(4, value);
                this.m_IsValidKey = true;
                this.m_Key = ((uint)(value));
                this.NotifyPropertyChanged("Key");
            }
        }

        public bool IsValidKey
        {
            get
            {
                return this.m_IsValidKey;
            }
            set
            {
                if ((value != this.m_IsValidKey))
                {
                    // Enabling Key from absent yields 0. Disabling it leaves m_Key at 0 with the
                    // flag false, after a Key change notification.
                    this.Key = 0;
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidKey = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.STRING, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string MediaFileName
        {
            get
            {
                if (!this.m_IsValidMediaFileName)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                }
                return this.m_MediaFileName;
            }
            set
            {
                // The file name is stored after Preserve, with no other processing in this setter.
                this.CheckAttributeRestriction(5, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidMediaFileName = true;
                this.m_MediaFileName = ((string)(value));
                this.NotifyPropertyChanged("MediaFileName");
            }
        }

        public bool IsValidMediaFileName
        {
            get
            {
                return this.m_IsValidMediaFileName;
            }
            set
            {
                if ((value != this.m_IsValidMediaFileName))
                {
                    // Toggling presence either way resets MediaFileName to "" before the flag
                    // takes its new value.
                    this.MediaFileName = "";
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidMediaFileName = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UINT32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaHeight
        {
            get
            {
                if (!this.m_IsValidMediaHeight)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                }
                return this.m_MediaHeight;
            }
            set
            {
                // Height and width are separate attributes with their own flags. Nothing here
                // requires both to be set or checks one against the other.
                this.CheckAttributeRestriction(6, value);
                this.m_IsValidMediaHeight = true;
                this.m_MediaHeight = ((uint)(value));
                this.NotifyPropertyChanged("MediaHeight");
            }
        }

        public bool IsValidMediaHeight
        {
            get
            {
                return this.m_IsValidMediaHeight;
            }
            set
            {
                if ((value != this.m_IsValidMediaHeight))
                {
                    // Enabling MediaHeight from absent yields 0; disabling it zeroes the value and
                    // then clears the flag.
                    this.MediaHeight = 0;
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidMediaHeight = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UINT32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaWidth
        {
            get
            {
                if (!this.m_IsValidMediaWidth)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                }
                return this.m_MediaWidth;
            }
            set
            {
                // Same path as MediaHeight, with restriction index 7.
                this.CheckAttributeRestriction(7, value);
                this.m_IsValidMediaWidth = true;
                this.m_MediaWidth = ((uint)(value));
                this.NotifyPropertyChanged("MediaWidth");
            }
        }

        public bool IsValidMediaWidth
        {
            get
            {
                return this.m_IsValidMediaWidth;
            }
            set
            {
                if ((value != this.m_IsValidMediaWidth))
                {
                    // The flag must be assigned after this call, because the MediaWidth setter
                    // would otherwise leave it true.
                    this.MediaWidth = 0;
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidMediaWidth = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Keywords", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ELEMENT, typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get
            {
                return this.m_Keywords;
            }
            set
            {
                // Null removes the Keywords element. Otherwise the caller's object itself is
                // stored, not a copy, after SetElementName gives it the element name Keywords, so
                // later changes through the caller's reference show up here.
                if (value == null)
                {
                    this.m_Keywords = null;
                }
                else
                {
                    this.SetElementName(value, "Keywords");
                    this.m_Keywords = (KeywordsType)((object)(value));
                }
                // The notification is raised for both removal and assignment, even when the same
                // reference is assigned again.
                this.NotifyPropertyChanged("Keywords");
            }
        }


        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Roles", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ELEMENT, typeof(RolesType))]
        public RolesType Roles
        {
            get
            {
                return this.m_Roles;
            }
            set
            {
                // Handled the same way as Keywords, with the element name Roles.
                if (value == null)
                {
                    this.m_Roles = null;
                }
                else
                {
                    this.SetElementName(value, "Roles");
                    this.m_Roles = (RolesType)((object)(value));
                }
                this.NotifyPropertyChanged("Roles");
            }
        }


        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("InstructorProperties", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ELEMENT, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return this.m_InstructorProperties;
            }
            set
            {
                // Null clears the element; a non-null value is renamed InstructorProperties and
                // kept by reference.
                if (value == null)
                {
                    this.m_InstructorProperties = null;
                }
                else
                {
                    this.SetElementName(value, "InstructorProperties");
                    this.m_InstructorProperties = (InstructorPropertiesType)((object)(value));
                }
                this.NotifyPropertyChanged("InstructorProperties");
            }
        }


        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("LogMessage", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ELEMENT, typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage
        {
            get
            {
                return this.m_LogMessage;
            }
            set
            {
                // Same handling as the other child elements, with the element name LogMessage
                // applied to the TranslatableStringType.
                if (value == null)
                {
                    this.m_LogMessage = null;
                }
                else
                {
                    this.SetElementName(value, "LogMessage");
                    this.m_LogMessage = (TranslatableStringType)((object)(value));
                }
                this.NotifyPropertyChanged("LogMessage");
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("FilterTag", "", "IsValidFilterTag", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.STRING, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string FilterTag
        {
            get
            {
                // Like the other optional strings, FilterTag throws while absent, so check
                // IsValidFilterTag before reading it.
                if (!this.m_IsValidFilterTag)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
                }
                return this.m_FilterTag;
            }
            set
            {
                this.CheckAttributeRestriction(8, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidFilterTag = true;
                this.m_FilterTag = ((string)(value));
                this.NotifyPropertyChanged("FilterTag");
            }
        }

        public bool IsValidFilterTag
        {
            get
            {
                return this.m_IsValidFilterTag;
            }
            set
            {
                if ((value != this.m_IsValidFilterTag))
                {
                    // Writes "" through the setter, which raises the flag, and then stores the
                    // requested flag value last.
                    this.FilterTag = "";
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidFilterTag = value;
                }
            }
        }

        /// <summary>
        /// The metadata lists "false" as the default, matching the value that Init and
        /// IsValidAllowReportWithoutValue write.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.BOOLEAN, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool AllowReportWithoutValue
        {
            get
            {
                // Because Init sets the flag true, this throws only after
                // IsValidAllowReportWithoutValue has been set false.
                if (!this.m_IsValidAllowReportWithoutValue)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                }
                return this.m_AllowReportWithoutValue;
            }
            set
            {
                this.CheckAttributeRestriction(9, value);
                this.m_IsValidAllowReportWithoutValue = true;
                this.m_AllowReportWithoutValue = ((bool)(value));
                this.NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }

        public bool IsValidAllowReportWithoutValue
        {
            get
            {
                return this.m_IsValidAllowReportWithoutValue;
            }
            set
            {
                if ((value != this.m_IsValidAllowReportWithoutValue))
                {
                    // Toggling the flag either way resets the value to false. Turning it back on
                    // therefore gives false, not the value held before it was turned off.
                    this.AllowReportWithoutValue = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidAllowReportWithoutValue = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("ShowAsSimple", "", "IsValidShowAsSimple", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.BOOLEAN, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowAsSimple
        {
            get
            {
                // Like AllowReportWithoutValue, this throws only after IsValidShowAsSimple has
                // been set false, since the flag starts true.
                if (!this.m_IsValidShowAsSimple)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                }
                return this.m_ShowAsSimple;
            }
            set
            {
                this.CheckAttributeRestriction(10, value);
                this.m_IsValidShowAsSimple = true;
                this.m_ShowAsSimple = ((bool)(value));
                this.NotifyPropertyChanged("ShowAsSimple");
            }
        }

        public bool IsValidShowAsSimple
        {
            get
            {
                return this.m_IsValidShowAsSimple;
            }
            set
            {
                if ((value != this.m_IsValidShowAsSimple))
                {
                    // Resets ShowAsSimple to its false default before the flag changes, so
                    // re-enabling it does not restore an earlier true.
                    this.ShowAsSimple = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidShowAsSimple = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Unit", "", "IsValidUnit", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.STRING, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Unit
        {
            get
            {
                if (!this.m_IsValidUnit)
                {
                    throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
                }
                return this.m_Unit;
            }
            set
            {
                // Unit uses restriction index 11, the last one in the sequence of attribute
                // indices.
                this.CheckAttributeRestriction(11, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                this.m_IsValidUnit = true;
                this.m_Unit = ((string)(value));
                this.NotifyPropertyChanged("Unit");
            }
        }

        public bool IsValidUnit
        {
            get
            {
                return this.m_IsValidUnit;
            }
            set
            {
                if ((value != this.m_IsValidUnit))
                {
                    // Same ordering rule as the other optional strings: clear through the setter
                    // first, then assign the flag.
                    this.Unit = "";
                    //NB We must assign the boolean AFTER calling the property
                    this.m_IsValidUnit = value;
                }
            }
        }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("UnsetEvent", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.ELEMENT, typeof(UnsetEventType))]
        public UnsetEventType UnsetEvent
        {
            get
            {
                return this.m_UnsetEvent;
            }
            set
            {
                // A null value removes UnsetEvent. A non-null value is renamed UnsetEvent and
                // stored as the caller's own instance, which Clone later deep-copies.
                if (value == null)
                {
                    this.m_UnsetEvent = null;
                }
                else
                {
                    this.SetElementName(value, "UnsetEvent");
                    this.m_UnsetEvent = (UnsetEventType)((object)(value));
                }
                this.NotifyPropertyChanged("UnsetEvent");
            }
        }

        /// <summary>
        /// Returns the same namespace string as TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Method GetBase
        /// returns XmlObjectBase instance
        /// </summary>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            // The instance is itself an XmlObjectBase through its base class, so it returns itself
            // rather than a separate wrapper.
            return this;
        }
    }
}
