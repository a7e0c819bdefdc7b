/*
 * Holds one event library as scenario XML data: an optional Version attribute that starts at 1,
 * optional Description and ApprovedBy attributes, an always-present Lang attribute, and a list of
 * Event child elements. Each optional attribute pairs a value field with a validity flag. Its
 * property setter stores the value and marks it present, its IsValid setter resets the value to a
 * default when the flag changes, and its getter throws while the flag is false. Init sets the
 * defaults for both constructors, and Clone rebuilds an equal object field by field, cloning each
 * event.
 */
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40;
using System;
using System.ComponentModel;
namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// The class attribute describes this type to the XML runtime as a sequence element named after
    /// the type, in the scenario schema namespace; the setters below rely on the restriction checks
    /// and change notifications inherited from XmlCommonBase.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,
                XmlObjectBase.XmlElementType.Default,
                "EventLibraryStandard",
                "http://www.zalrevel.com/Scenario",
                true,
                false,
                Conversions.ConversionType.Null,
                null,
                false)]
    public class EventLibraryStandard : XmlCommonBase
    {
        /// <summary>
        /// Presence flag for Version; Init sets it true, so a new library already reports Version 1
        /// without any setter call.
        /// </summary>
        protected bool m_IsValidVersion;

        [AttributeInfoPrimitive("Version",
                    "",
                    "IsValidVersion",
                    Conversions.ConversionType.UInt32,
                    null,
                    WhitespaceUtils.WhitespaceRule.Collapse,
                    "1",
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
        public UInt32 Version
        {
            // Reading while the flag is false throws LtInvalidStateException instead of returning
            // the stored default, so callers that allow a missing Version test IsValidVersion
            // first.
            get
            {
                if (m_IsValidVersion == false)
                    throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");

                return m_Version;
            }
            set
            {
                // The restriction check runs first, with position 0, this attribute's place in the
                // class's attribute order; if it throws, the flag, the value and listeners are all
                // left untouched.
                CheckAttributeRestriction(0, value);
                m_IsValidVersion = true;
                m_Version = value;
                // Raised only after both the flag and the value are updated, so a handler that
                // reads Version sees the new value.
                NotifyPropertyChanged("Version");
            }

        }       

        protected UInt32 m_Version;

        public bool IsValidVersion
        {
            set
            {
                // Only a real change of the flag does anything. The Version setter resets the
                // value to 1 and briefly marks it valid, then the requested flag is stored: with
                // Version 5, turning the flag off leaves value 1 and flag false, and turning it
                // back on gives 1, not 5.
                if (value != m_IsValidVersion)
                {
                    Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidVersion = value;
                }                        
            }
            get
            {
                return m_IsValidVersion;
            }
        }

        /// <summary>
        /// Description and ApprovedBy start absent in Init, so their getters throw until a value is
        /// assigned or their flag is turned on.
        /// </summary>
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
                if (m_IsValidDescription == false)
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");

                return m_Description;
            }
            set
            {
                // Position 1 is checked against the incoming text before the Preserve whitespace
                // rule is applied; the field stores what Preserve returns.
                CheckAttributeRestriction(1, value);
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
                // A flag change in either direction first stores an empty description through the
                // setter, which raises a Description notification.
                if (value != m_IsValidDescription)
                {
                    Description = "";
                    m_IsValidDescription = value;
                }
                
            }
            get
            {
                return m_IsValidDescription;
            }
        }

        protected bool m_IsValidApprovedBy;

        [AttributeInfoPrimitive("ApprovedBy",
                    "",
                    "IsValidApprovedBy",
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
        public string ApprovedBy
        {
            get
            {
                if (m_IsValidApprovedBy == false)
                    throw new LtInvalidStateException("The Property ApprovedBy is not valid. Set ApprovedByValid = true");

                return m_ApprovedBy;
            }
            set
            {
                CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidApprovedBy = true;
                m_ApprovedBy = value;
                NotifyPropertyChanged("ApprovedBy");
            }

        }

        protected string m_ApprovedBy;

        public bool IsValidApprovedBy
        {
            set
            {
                if (value != m_IsValidApprovedBy)
                {
                    ApprovedBy = "";
                    m_IsValidApprovedBy = value;
                }

            }
            get
            {
                return m_IsValidApprovedBy;
            }
        }

       

        /// <summary>
        /// Lang has no validity flag and no flag name in its attribute info, so its getter always
        /// returns the stored text, which Init starts empty.
        /// </summary>
        [AttributeInfoPrimitive("Lang",
                    "",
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
                return m_Lang;
            }
            set
            {
                // Here Preserve runs before the position 3 check, so the check sees the same text
                // that is stored.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(3, value);
                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }

        }

        protected string m_Lang;

        
        /// <summary>
        /// The Event child elements are exposed read-only: callers change the collection's
        /// contents, and the property cannot be pointed at another collection.
        /// </summary>
        [ElementInfoSeqClsCol("Event",
                    "",
                    XmlElementType.Default)]
        public XmlObjectCollection<EventAliasType> EventCol
        {
            get
            {
                return m_EventCol;
            }
        }

        /// <summary>
        /// Created in Init; Clone fills the new object's own collection rather than sharing this
        /// one.
        /// </summary>
        protected XmlObjectCollection<EventAliasType> m_EventCol;
        
        /// <summary>
        /// The parameterless constructor uses the type name as the element name, while the string
        /// overload takes whatever tag the caller gives.
        /// </summary>
        public EventLibraryStandard()
        {
            _elementName = "EventLibraryStandard";
            Init();
        }

        public EventLibraryStandard(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Shared by both constructors and reached again by Clone through its constructor, so every
        /// field has a defined start before anything is copied in.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            // Fields are written directly rather than through setters, so no restriction checks or
            // change notifications run during construction.
            m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidVersion = true;
            m_Description = "";
            m_IsValidDescription = false;
            m_ApprovedBy = "";
            m_IsValidApprovedBy = false;
            m_Lang = "";
            m_EventCol = new XmlObjectCollection<EventAliasType>("Event", "", 0, -1, false);

        }

        /// <summary>
        /// Builds a new object with the same element name, copies attribute values and flags
        /// straight into its fields, and appends a clone of each event in order; editing the copy's
        /// events leaves this object's events unchanged.
        /// </summary>
        public override object Clone()
        {
            EventLibraryStandard retVal = new EventLibraryStandard(_elementName);

            retVal.m_Version = m_Version;
            retVal.m_IsValidVersion = m_IsValidVersion;
            retVal.m_Description = m_Description;
            retVal.m_IsValidDescription = m_IsValidDescription;
            retVal.m_ApprovedBy = m_ApprovedBy;
            retVal.m_IsValidApprovedBy = m_IsValidApprovedBy;
            retVal.m_Lang = m_Lang;
            foreach (EventAliasType elem in m_EventCol)
                retVal.m_EventCol.Add(elem.Clone() as EventAliasType);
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
