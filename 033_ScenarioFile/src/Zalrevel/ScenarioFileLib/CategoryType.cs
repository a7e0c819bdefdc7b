/*
 * Holds one category from the scenario XML: three required attributes (an icon id string and two
 * unsigned numbers), a mandatory DisplayName child, a list of ViewItems children and an optional
 * ReporterRoleIds child. Each attribute is kept as a value plus an IsValid flag; its getter throws
 * LtInvalidStateException until the flag is set, and the typed setter sets it. Both constructors
 * record the element name and call Init, which marks every attribute invalid, creates the
 * DisplayName and an empty ViewItems collection and leaves ReporterRoleIds null. Clone builds a
 * fresh instance through the same constructor, then copies or deep-clones each member over it.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Complex Type : CategoryType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NORMAL, XmlObjectBase.XmlElementType.COMPLEX_TYPE, "CategoryType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.CONV_NONE, null, false)]
    public class CategoryType : XmlCommonBase
    {
        // Attribute IconId : IconType required
        protected bool m_IsValidIconId;
        protected System.String m_IconId;

        // Attribute Key : ui4 required
        protected bool m_IsValidKey;
        protected System.UInt32 m_Key;

        // Attribute ColorIndex : ui4 required
        protected bool m_IsValidColorIndex;
        protected System.UInt32 m_ColorIndex;

        // Element DisplayName
        protected TranslatableStringType m_DisplayName;

        // Element ViewItemsCol
        protected XmlObjectCollection<ViewItemsType> m_ViewItemsCol;

        // Element ReporterRoleIds
        protected ReporterRoleIdsType m_ReporterRoleIds;

        /// <summary>
        /// Constructor
        /// </summary>
        public CategoryType() : base()
        {
            // The default constructor uses the type name as element name; the other constructor
            // lets a parent give the name, as Clone does to keep the current one.
            _elementName = "CategoryType";
            Init();
        }

        /// <summary>
        /// Constructs an object.
        /// </summary>
        public CategoryType(string elementName) : base()
        {
            _elementName = elementName;
            Init();
        }



        /// <summary>
        /// Initialiser
        /// </summary>
        protected override void Init()
        {
            // Init runs from both constructors, so every field is reset here; Clone depends on it
            // to give the copy its own empty ViewItems collection before cloned items are added.
            Registration.iRegistrationIndicator = 0;


            // Required attributes start invalid, so reading IconId, Key or ColorIndex on a new
            // object throws until each has been assigned.
            m_IconId = "";
            m_IsValidIconId = false;


            m_Key = 0;
            m_IsValidKey = false;


            m_ColorIndex = 0;
            m_IsValidColorIndex = false;


            // DisplayName is mandatory, so a named placeholder exists from the start, while the
            // optional ReporterRoleIds below starts absent.
            m_DisplayName = new TranslatableStringType("DisplayName");



            m_ViewItemsCol = new XmlObjectCollection<ViewItemsType>("ViewItems", "", 0, -1, false);


            m_ReporterRoleIds = null;

        }


        /// <summary>
        /// This method is used to deep copy objects.
        /// </summary>
        public override object Clone()
        {
            // Constructing with the same element name runs Init, so the copy already holds a fresh
            // DisplayName and empty ViewItems collection that the steps below replace or fill.
            CategoryType copy = new CategoryType(_elementName);


            // Deep copy the attribute IconId
            copy.m_IconId = m_IconId;
            // The validity flag travels with the value, so an attribute still unset here also
            // throws in the copy.
            copy.m_IsValidIconId = m_IsValidIconId;

            // Deep copy the attribute Key
            copy.m_Key = m_Key;
            copy.m_IsValidKey = m_IsValidKey;

            // Deep copy the attribute ColorIndex
            copy.m_ColorIndex = m_ColorIndex;
            copy.m_IsValidColorIndex = m_IsValidColorIndex;

            // Child objects are cloned rather than shared, so editing the copy's DisplayName or
            // ReporterRoleIds leaves this object untouched; a null source stays null in the copy.
            copy.m_DisplayName = null;
            if (m_DisplayName != null)
            {
                copy.m_DisplayName = m_DisplayName.Clone() as TranslatableStringType;
            }

            // Each ViewItems entry is cloned in order and appended to the copy's own collection.
            foreach (ViewItemsType m in m_ViewItemsCol)
            {
                copy.m_ViewItemsCol.Add(m.Clone() as ViewItemsType);
            }

            copy.m_ReporterRoleIds = null;
            if (m_ReporterRoleIds != null)
            {
                copy.m_ReporterRoleIds = m_ReporterRoleIds.Clone() as ReporterRoleIdsType;
            }


            return copy;
        }

        protected override System.String TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        /// <summary> Returns or sets the value of the IconId attribute, without validation.</summary>
        [AttributeInfoPrimitive("IconId", "", "IsValidIconId", Conversions.ConversionType.CONV_STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public System.String IconId
        {
            get
            {
                // Reading before any assignment throws; the flag is set only by the setter or by
                // IsValidIconId.
                if (m_IsValidIconId == false)
                    throw new LtInvalidStateException("The Property IconId is not valid. Set IconIdValid = true");
                return m_IconId;
            }
            set
            {
                // Index 0 selects IconId's restriction check, while Key and ColorIndex use 1 and
                // 2; the check runs before the flag or the value changes.
                CheckAttributeRestriction(0, value);
                // Whitespace is kept as given, matching the PRESERVE rule in the attribute
                // metadata above.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidIconId = true;
                m_IconId = value;
                NotifyPropertyChanged("IconId");
            }
        }

        public bool IsValidIconId
        {
            get { return m_IsValidIconId; }
            set
            {
                // Only a change of state acts. Setting false on a valid attribute: the IconId
                // setter stores an empty string and marks it valid, then the next line marks it
                // invalid, so the getter throws again. Setting true on an invalid one leaves an
                // empty string that reads back without error.
                if (value != m_IsValidIconId)
                {
                    this.IconId = string.Empty;
                    m_IsValidIconId = value;
                }
            }
        }
        /// <summary> Returns or sets the value of the Key attribute, without validation.</summary>
        [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.CONV_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public System.UInt32 Key
        {
            get
            {
                if (m_IsValidKey == false)
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                return m_Key;
            }
            set
            {
                CheckAttributeRestriction(1, value);
                m_IsValidKey = true;
                m_Key = value;
                NotifyPropertyChanged("Key");
            }
        }

        public bool IsValidKey
        {
            get { return m_IsValidKey; }
            set
            {
                if (value != m_IsValidKey)
                {
                    // Same pattern as IsValidIconId: the value is reset to 0 through the Key
                    // setter, which also raises a Key change notification, before the flag takes
                    // the requested value.
                    this.Key = 0;
                    m_IsValidKey = value;
                }
            }
        }
        /// <summary> Returns or sets the value of the ColorIndex attribute, without validation.</summary>
        [AttributeInfoPrimitive("ColorIndex", "", "IsValidColorIndex", Conversions.ConversionType.CONV_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public System.UInt32 ColorIndex
        {
            get
            {
                if (m_IsValidColorIndex == false)
                    throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
                return m_ColorIndex;
            }
            set
            {
                CheckAttributeRestriction(2, value);
                m_IsValidColorIndex = true;
                m_ColorIndex = value;
                NotifyPropertyChanged("ColorIndex");
            }
        }

        public bool IsValidColorIndex
        {
            get { return m_IsValidColorIndex; }
            set
            {
                if (value != m_IsValidColorIndex)
                {
                    // Clearing the flag leaves ColorIndex stored as 0 but unreadable; setting it
                    // true makes 0 readable.
                    this.ColorIndex = 0;
                    m_IsValidColorIndex = value;
                }
            }
        }
        /// <summary> Indices for the member element DisplayName.</summary>
        [ElementInfoSeqClsMnd("DisplayName", "", 0, typeof(TranslatableStringType), false)]
        public TranslatableStringType DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                // Null is handed to Throw_IfPropertyIsNull first; the null check that follows
                // means SetElementName is only called on a real object.
                Throw_IfPropertyIsNull(value, "DisplayName");
                if (value != null)
                {
                    // Renames the assigned object to DisplayName so it matches the element name
                    // declared on this property, whatever name it was created with.
                    SetElementName(value, "DisplayName");
                }
                m_DisplayName = value;
                NotifyPropertyChanged("DisplayName");
            }
        }
        /// <summary> Indexing property for accessing child elements. </summary>
        [ElementInfoSeqClsCol("ViewItems", "", 0)]
        public XmlObjectCollection<ViewItemsType> ViewItemsCol { get { return m_ViewItemsCol; } }
        /// <summary> Indices for the member element ReporterRoleIds.</summary>
        [ElementInfoSeqClsOpt("ReporterRoleIds", "", 0, typeof(ReporterRoleIdsType))]
        public ReporterRoleIdsType ReporterRoleIds
        {
            get { return m_ReporterRoleIds; }
            set
            {
                // ReporterRoleIds is optional: assigning null removes it, and a non-null value is
                // renamed to ReporterRoleIds before it is stored.
                if (value == null)
                {
                    m_ReporterRoleIds = null;
                }
                else
                {
                    SetElementName(value, "ReporterRoleIds");
                    m_ReporterRoleIds = value;
                }
                NotifyPropertyChanged("ReporterRoleIds");
            }
        }




        /// <summary>
        /// This method returns the namespace of the object (i.e. tnMyNamespace).
        /// </summary>
        public override System.String Namespace
        {
            get
            {
                // Returns the same namespace as TargetNamespace and the XmlObjectInfo attribute on
                // the class.
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// This method is needed to effectivly extend XmlObjectBase
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            // Returns the instance itself, which is already an XmlObjectBase through its base
            // class.
            return this;
        }

    }
}
