/*
 * Models a single scenario event as an XML element: an Id attribute that is always present, seven
 * optional attributes (Alias, Lang, Description, Key, MediaFileName, MediaHeight, MediaWidth), and
 * four optional child elements (Keywords, Roles, InstructorProperties, LogMessage). Each optional
 * attribute keeps a value field and a validity flag. Its setter runs the base-class restriction
 * check with the attribute's position, stores the value, marks it present and raises a change
 * notification. Its getter throws while the flag is false, and its IsValid setter resets the value
 * to empty or 0 when the flag changes. Child elements are references that may be null. Init, run
 * by both constructors, leaves every optional part absent, and Clone copies the attributes and
 * clones each present child.
 */
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40;
using System;
using System.ComponentModel;
namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Registered with the XML runtime as a sequence element named after this type, in the scenario
    /// schema namespace.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,
                XmlObjectBase.XmlElementType.Default,
                "EventType",
                "http://www.zalrevel.com/Scenario",
                true,
                true,
                Conversions.ConversionType.Null,
                null,
                false)]
    public class EventType : XmlCommonBase, IEventType, IViewItemType
    {
        
        /// <summary>
        /// Id is the only attribute here whose info passes the schema namespace as its second
        /// argument where the others pass an empty one; it also has no validity flag, so its getter
        /// never throws and returns the empty text from Init until a value is set.
        /// </summary>
        [AttributeInfoPrimitive("Id",
                    "http://www.zalrevel.com/Scenario",
                    Conversions.ConversionType.String,
                    null,
                    WhitespaceUtils.WhitespaceRule.Preserve,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public string Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                // Preserve runs before the position 0 check, so the check and the field see the
                // same text.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Id = value;
                NotifyPropertyChanged("Id");
            }

        }

        protected string m_Id;

        
        /// <summary>
        /// False after Init, so reading Alias throws until the setter or IsValidAlias = true runs.
        /// </summary>
        protected bool m_IsValidAlias;

        [AttributeInfoPrimitive("Alias",
                    "",
                    "IsValidAlias",
                    Conversions.ConversionType.String,
                    null,
                    WhitespaceUtils.WhitespaceRule.Preserve,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public string Alias
        {
            get
            {
                // An absent Alias throws rather than returning the empty default, so code that
                // accepts a missing alias tests IsValidAlias first.
                if (m_IsValidAlias == false)
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");

                return m_Alias;
            }
            set
            {
                // Position 1 is checked on the incoming text before Preserve; if the check throws,
                // the flag keeps its previous value.
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidAlias = true;
                m_Alias = value;
                NotifyPropertyChanged("Alias");
            }

        }

        protected string m_Alias;

        public bool IsValidAlias
        {
            set
            {
                // A changed flag first stores an empty alias through the setter, which raises an
                // Alias notification and marks it valid, then the requested flag is stored;
                // setting the same flag value again does nothing.
                if (value != m_IsValidAlias)
                {
                    Alias = "";
                    m_IsValidAlias = value;
                }

            }
            get
            {
                return m_IsValidAlias;
            }
        }

        /// <summary>
        /// Lang is optional here with its own flag, unlike the event library's Lang, which has
        /// none.
        /// </summary>
        protected bool m_IsValidLang;

        [AttributeInfoPrimitive("Lang",
                    "",
                    "IsValidLang",
                    Conversions.ConversionType.String,
                    null,
                    WhitespaceUtils.WhitespaceRule.Preserve,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public string Lang
        {
            get
            {
                if (m_IsValidLang == false)
                    throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");

                return m_Lang;
            }
            set
            {
                // Position 2; the positions 0 to 7 passed by these setters run from Id to
                // MediaWidth in declaration order.
                CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLang = true;
                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }

        }

        protected string m_Lang;

        public bool IsValidLang
        {
            set
            {
                if (value != m_IsValidLang)
                {
                    Lang = "";
                    m_IsValidLang = value;
                }

            }
            get
            {
                return m_IsValidLang;
            }
        }

        protected bool m_IsValidDescription;

        [AttributeInfoPrimitive("Description",
                    "",
                    "IsValidDescription",
                    Conversions.ConversionType.String,
                    null,
                    WhitespaceUtils.WhitespaceRule.Preserve,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public string Description
        {
            get
            {
                // Description also starts absent in Init, so this throws on a fresh event.
                if (m_IsValidDescription == false)
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");

                return m_Description;
            }
            set
            {
                CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidDescription = true;
                m_Description = value;
                NotifyPropertyChanged("Description");
            }

        }

        protected string m_Description;

        public bool IsValidDescription
        {
            set
            {
                if (value != m_IsValidDescription)
                {
                    // Resets through the setter, so listeners receive a Description notification
                    // even when the flag is being turned off.
                    Description = "";
                    m_IsValidDescription = value;
                }

            }
            get
            {
                return m_IsValidDescription;
            }
        }

        /// <summary>
        /// Key, MediaHeight and MediaWidth are unsigned numbers using the Collapse whitespace rule,
        /// and their flag setters reset the value to 0.
        /// </summary>
        protected bool m_IsValidKey;

        [AttributeInfoPrimitive("Key",
                    "",
                    "IsValidKey",
                    Conversions.ConversionType.UInt32,
                    null,
                    WhitespaceUtils.WhitespaceRule.Collapse,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public UInt32 Key
        {
            get
            {
                if (m_IsValidKey == false)
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");

                return m_Key;
            }
            set
            {
                // Position 4; as a UInt32 the value is never negative.
                CheckAttributeRestriction(4, value);
                m_IsValidKey = true;
                m_Key = value;
                NotifyPropertyChanged("Key");
            }

        }       

        protected UInt32 m_Key;

        public bool IsValidKey
        {
            set
            {
                // Example: with Key 42 and the flag on, setting IsValidKey false stores 0 through
                // the setter and then clears the flag; turning it back on keeps 0, so the 42 does
                // not come back.
                if (value != m_IsValidKey)
                {
                    Key = 0;
                    m_IsValidKey = value;
                }

            }
            get
            {
                return m_IsValidKey;
            }
        }

        protected bool m_IsValidMediaFileName;

        [AttributeInfoPrimitive("MediaFileName",
                    "",
                    "IsValidMediaFileName",
                    Conversions.ConversionType.String,
                    null,
                    WhitespaceUtils.WhitespaceRule.Preserve,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public string MediaFileName
        {
            get
            {
                if (m_IsValidMediaFileName == false)
                    throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");

                return m_MediaFileName;
            }
            set
            {
                // Position 5 is checked on the raw text, then Preserve is applied before the value
                // is stored.
                CheckAttributeRestriction(5, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidMediaFileName = true;
                m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            }

        }

        protected string m_MediaFileName;

        public bool IsValidMediaFileName
        {
            set
            {
                if (value != m_IsValidMediaFileName)
                {
                    MediaFileName = "";
                    m_IsValidMediaFileName = value;
                }

            }
            get
            {
                return m_IsValidMediaFileName;
            }
        }

        /// <summary>
        /// MediaHeight and MediaWidth each have their own flag, so one can be present while reading
        /// the other still throws.
        /// </summary>
        protected bool m_IsValidMediaHeight;

        [AttributeInfoPrimitive("MediaHeight",
                    "",
                    "IsValidMediaHeight",
                    Conversions.ConversionType.UInt32,
                    null,
                    WhitespaceUtils.WhitespaceRule.Collapse,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public UInt32 MediaHeight
        {
            get
            {
                if (m_IsValidMediaHeight == false)
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");

                return m_MediaHeight;
            }
            set
            {
                // Position 6, checked before the flag and value change.
                CheckAttributeRestriction(6, value);
                m_IsValidMediaHeight = true;
                m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            }

        }       

        protected UInt32 m_MediaHeight;

        public bool IsValidMediaHeight
        {
            set
            {
                if (value != m_IsValidMediaHeight)
                {
                    MediaHeight = 0;
                    m_IsValidMediaHeight = value;
                }

            }
            get
            {
                return m_IsValidMediaHeight;
            }
        }

        protected bool m_IsValidMediaWidth;

        [AttributeInfoPrimitive("MediaWidth",
                    "",
                    "IsValidMediaWidth",
                    Conversions.ConversionType.UInt32,
                    null,
                    WhitespaceUtils.WhitespaceRule.Collapse,
                    null,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public UInt32 MediaWidth
        {
            get
            {
                // Throws on a fresh event, since Init leaves the width flag false.
                if (m_IsValidMediaWidth == false)
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");

                return m_MediaWidth;
            }
            set
            {
                // Position 7, the last attribute position in this class.
                CheckAttributeRestriction(7, value);
                m_IsValidMediaWidth = true;
                m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            }

        }       

        protected UInt32 m_MediaWidth;

        public bool IsValidMediaWidth
        {
            set
            {
                if (value != m_IsValidMediaWidth)
                {
                    // Resets the width to 0 through the setter, which raises a MediaWidth
                    // notification before the requested flag is stored.
                    MediaWidth = 0;
                    m_IsValidMediaWidth = value;
                }

            }
            get
            {
                return m_IsValidMediaWidth;
            }
        }

        
        /// <summary>
        /// Optional child element; a null field means it is absent, and the getter returns that
        /// null rather than throwing.
        /// </summary>
        [ElementInfoSeqClsOpt("Keywords",
                    "",
                    XmlObjectBase.XmlElementType.Default,
                    typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get
            {
                return m_Keywords;
            }
            set
            {
                // Assigning null removes the child; a change notification is raised for null and
                // non-null values alike.
                if (value == null)
                {
                    m_Keywords = null;
                }
                else
                {
                    // The given object is passed to SetElementName with the tag Keywords, and then
                    // that same reference is stored.
                    SetElementName(value, "Keywords");
                    m_Keywords = value;
                }
                NotifyPropertyChanged("Keywords");
            }
        }

        protected KeywordsType m_Keywords;

        

        /// <summary>
        /// Roles follows the same pattern as Keywords, passing its own tag to SetElementName.
        /// </summary>
        [ElementInfoSeqClsOpt("Roles",
                    "",
                    XmlObjectBase.XmlElementType.Default,
                    typeof(RolesType))]
        public RolesType Roles
        {
            get
            {
                return m_Roles;
            }
            set
            {
                if (value == null)
                {
                    m_Roles = null;
                }
                else
                {
                    SetElementName(value, "Roles");
                    m_Roles = value;
                }
                NotifyPropertyChanged("Roles");
            }
        }

        protected RolesType m_Roles;

        

        /// <summary>
        /// InstructorProperties follows the same null-or-rename pattern, with its own tag.
        /// </summary>
        [ElementInfoSeqClsOpt("InstructorProperties",
                    "",
                    XmlObjectBase.XmlElementType.Default,
                    typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return m_InstructorProperties;
            }
            set
            {
                if (value == null)
                {
                    m_InstructorProperties = null;
                }
                else
                {
                    SetElementName(value, "InstructorProperties");
                    m_InstructorProperties = value;
                }
                NotifyPropertyChanged("InstructorProperties");
            }
        }

        protected InstructorPropertiesType m_InstructorProperties;

       

        /// <summary>
        /// LogMessage holds a TranslatableStringType and passes the tag LogMessage to
        /// SetElementName.
        /// </summary>
        [ElementInfoSeqClsOpt("LogMessage",
                    "",
                    XmlObjectBase.XmlElementType.Default,
                    typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage
        {
            get
            {
                return m_LogMessage;
            }
            set
            {
                if (value == null)
                {
                    m_LogMessage = null;
                }
                else
                {
                    SetElementName(value, "LogMessage");
                    m_LogMessage = value;
                }
                NotifyPropertyChanged("LogMessage");
            }
        }

        protected TranslatableStringType m_LogMessage;

        
        /// <summary>
        /// The parameterless constructor names the element after the type, while the string
        /// overload takes whatever tag the caller gives.
        /// </summary>
        public EventType()
        {
            _elementName = "EventType";
            Init();
        }

        public EventType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Leaves every attribute except Id absent and every child null; fields are written
        /// directly, so no checks or notifications run.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            m_Id = "";
            m_Alias = "";
            m_IsValidAlias = false;
            m_Lang = "";
            m_IsValidLang = false;
            m_Description = "";
            m_IsValidDescription = false;
            m_Key = 0;
            m_IsValidKey = false;
            m_MediaFileName = "";
            m_IsValidMediaFileName = false;
            m_MediaHeight = 0;
            m_IsValidMediaHeight = false;
            m_MediaWidth = 0;
            m_IsValidMediaWidth = false;
            m_Keywords = null;
            m_Roles = null;
            m_InstructorProperties = null;
            m_LogMessage = null;

        }

        /// <summary>
        /// Builds a new event with the same element name and copies every attribute value and flag
        /// into its fields without setter checks.
        /// </summary>
        public override object Clone()
        {
            EventType retVal = new EventType(_elementName);

            retVal.m_Id = m_Id;
            retVal.m_Alias = m_Alias;
            retVal.m_IsValidAlias = m_IsValidAlias;
            retVal.m_Lang = m_Lang;
            retVal.m_IsValidLang = m_IsValidLang;
            retVal.m_Description = m_Description;
            retVal.m_IsValidDescription = m_IsValidDescription;
            retVal.m_Key = m_Key;
            retVal.m_IsValidKey = m_IsValidKey;
            retVal.m_MediaFileName = m_MediaFileName;
            retVal.m_IsValidMediaFileName = m_IsValidMediaFileName;
            retVal.m_MediaHeight = m_MediaHeight;
            retVal.m_IsValidMediaHeight = m_IsValidMediaHeight;
            retVal.m_MediaWidth = m_MediaWidth;
            retVal.m_IsValidMediaWidth = m_IsValidMediaWidth;
            // Each present child is cloned rather than shared, while absent ones stay null as Init
            // left them, so editing the copy's Keywords, Roles, InstructorProperties or LogMessage
            // leaves this event's children unchanged.
            if (m_Keywords != null)
                retVal.m_Keywords = m_Keywords.Clone() as KeywordsType;
            if (m_Roles != null)
                retVal.m_Roles = m_Roles.Clone() as RolesType;
            if (m_InstructorProperties != null)
                retVal.m_InstructorProperties = m_InstructorProperties.Clone() as InstructorPropertiesType;
            if (m_LogMessage != null)
                retVal.m_LogMessage = m_LogMessage.Clone() as TranslatableStringType;
            return retVal;
        }



        /// <summary>
        /// Both namespace properties return the schema namespace named in the class attribute.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Returns this object itself.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
