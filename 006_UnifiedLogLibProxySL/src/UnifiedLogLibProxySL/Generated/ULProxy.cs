/*
 * Models five XML elements as classes on the imported XML runtime. Each class holds one element's
 * attributes or child values in protected fields, and the metadata on its properties maps them to
 * names, types and whitespace rules. Each constructor stores the element name and calls Init,
 * which resets every field to its default, so a new object starts with every flagged value unset.
 * Optional values pair a data field with an m_IsValid flag: setters run the base-class restriction
 * check, store the value and raise the flag, getters throw LtInvalidStateException while the flag
 * is down, and the IsValid setters clear or revive a value. Clone builds a fresh object through
 * its constructor, then copies each field over it, calling Clone on child objects where a class
 * holds them.
 */
namespace Zalrevel.UnifiedLogLib
{
    using LiquidTechnologies.Runtime.Silverlight50;

    /// <summary>
    /// Element with a "value" attribute, a "unit" attribute and a separate PrimitiveValue string;
    /// IsOfficial below has the same shape field for field, and a change to one does not carry over
    /// to the other.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Complex, "GuidelinesID", "", true, false, Conversions.ConversionType.StringUTF16, null, false)]
    public class GuidelinesID : XmlCommonBase
    {
        /// <summary>
        /// Whether m_Value holds a set value; the Value getter throws while this is false, so
        /// callers read IsValidValue before Value.
        /// </summary>
        protected bool m_IsValidValue = false;
        protected string m_Value = "";
        /// <summary>
        /// Unit starts at TYPEUnit.None with its flag false; None is also what IsValidUnit writes
        /// when toggled, so only the flag tells a set None from an absent unit.
        /// </summary>
        protected Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit m_Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
        protected bool m_IsValidUnit = false;
        /// <summary>
        /// Text kept apart from the two attributes; it has no validity flag and no metadata, yet
        /// Clone copies it with them.
        /// </summary>
        protected string _primitiveValue = "";

        public GuidelinesID()
            : base()
        {
            _elementName = "GuidelinesID";
            Init();
        }

        /// <summary>
        /// Lets a parent place this object under another tag name; Init still runs afterwards, so
        /// the new object has no values set.
        /// </summary>
        public GuidelinesID(string elementName)
            : base()
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Puts every field back to its unset default; both constructors and Clone rely on it, so a
        /// field added to this class needs a reset here and a copy in Clone.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        public override object Clone()
        {
            // The element-name constructor has already run Init, and the lines below overwrite
            // each field; strings are immutable and the enum is a value, so the clone shares
            // nothing that an edit could change.
            GuidelinesID c = new GuidelinesID(_elementName);
            c.m_Value = this.m_Value;
            c.m_IsValidValue = this.m_IsValidValue;
            c.m_Unit = this.m_Unit;
            c.m_IsValidUnit = this.m_IsValidUnit;
            c._primitiveValue = this._primitiveValue;

            return c;
        }

        /// <summary>
        /// An empty namespace, matching the empty namespace argument in the class and property
        /// metadata; Namespace below returns the same.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

		/// <summary>
		/// Maps the property to the "value" attribute, with IsValidValue named as its presence flag
		/// and the Preserve whitespace rule.
		/// </summary>
		[AttributeInfoPrimitive("value", "", "IsValidValue", Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string Value
        {
            get
            {
                if(!m_IsValidValue)
                {
                    throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true" );
                }
                return m_Value;
            }
            set
            {
                // Index 0 picks this class's first attribute; the check sees the raw input before
                // WhitespaceUtils.Preserve runs, and if it throws, neither the text nor the flag
                // changes.
                CheckAttributeRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidValue = true;
                m_Value = value;
            }
        }

        public bool IsValidValue
        {
            get
            {
                return m_IsValidValue;
            }
            set
            {
                // Only a change of state does anything. Writing Value = "" goes through the full
                // setter, so "" passes the restriction check and raises the flag, and the next
                // line then stores the requested state; false thus clears the text and makes Value
                // throw, while true yields a readable "". Setting the current state keeps the
                // stored text.
                if(value != m_IsValidValue)
                {
                    Value = "";
                    m_IsValidValue = value;
                }
            }
        }

        /// <summary>
        /// Maps the property to the "unit" attribute, converted through the TYPEUnitFromString and
        /// TYPEUnitToString members named on Enumerations.
        /// </summary>
        [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Zalrevel.UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit
        {
            get
            {
                if(!m_IsValidUnit)
                {
                    throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true" );
                }
                return m_Unit;
            }
            set
            {
                    // No restriction check here, unlike Value: any TYPEUnit member is stored and
                    // marks the unit as set.
                    m_Unit = value;
                    m_IsValidUnit = true;
           }
        }

        public bool IsValidUnit
        {
            get
            {
                return m_IsValidUnit;
            }
            set
            {
                // Same toggle as IsValidValue but resetting to TYPEUnit.None: turning the flag off
                // leaves None stored and makes Unit throw; turning it on exposes None.
                if(value != m_IsValidUnit)
                {
                    Unit = Enumerations.TYPEUnit.None;
                    m_IsValidUnit = value;
                }
            }
        }

        public string PrimitiveValue
        {
            get
            {
                return _primitiveValue;
            }
            set
            {
                // Runs only the whitespace helper; with no restriction check and no flag, the
                // getter never throws and returns "" until something is set.
                _primitiveValue = WhitespaceUtils.Preserve(value);
             }
        }

		public override string Namespace
        {
            get
            {
                return "" ;
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
}
namespace Zalrevel.UnifiedLogLib
{
    using LiquidTechnologies.Runtime.Silverlight50;

    /// <summary>
    /// Element with the attributes Reporter, Tag and ReferencedFile, and a sequence of a mandatory
    /// Feedback child followed by an optional Arguments child.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Complex, "InstructorFeedbackType", "", true, false, Conversions.ConversionType.None, null, false)]
    public class InstructorFeedbackType : XmlCommonBase
    {
        /// <summary>
        /// Reporter has no validity flag: it starts as "" and is always readable.
        /// </summary>
        protected string m_Reporter = "";
        protected bool m_IsValidTag = false;
        protected string m_Tag = "";
        protected bool m_IsValidReferencedFile = false;
        protected string m_ReferencedFile = "";
        /// <summary>
        /// Feedback is created eagerly, here and again in Init, so a new object already holds an
        /// empty child named "Feedback"; Arguments starts null, meaning the child is absent.
        /// </summary>
        protected TranslatableStringType m_Feedback = new TranslatableStringType("Feedback");
        protected NameValuesType m_Arguments = null;

        public InstructorFeedbackType()
            : base()
        {
            _elementName = "InstructorFeedbackType";
            Init();
        }

        public InstructorFeedbackType(string elementName)
            : base()
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Reporter = "";
            m_Tag = "";
            m_IsValidTag = false;
            m_ReferencedFile = "";
            m_IsValidReferencedFile = false;
            // A fresh child each time, so a reset never keeps the Feedback instance from the
            // previous state.
            m_Feedback = new TranslatableStringType("Feedback");
            m_Arguments = null;
        }

        public override object Clone()
        {
            InstructorFeedbackType c = new InstructorFeedbackType(_elementName);

            c.m_Reporter = this.m_Reporter;
            c.m_Tag = this.m_Tag;
            c.m_IsValidTag = this.m_IsValidTag;
            c.m_ReferencedFile = this.m_ReferencedFile;
            c.m_IsValidReferencedFile = this.m_IsValidReferencedFile;
            // Children are cloned through their own Clone rather than shared, so editing the
            // clone's Feedback or Arguments leaves this object's untouched; a null child stays
            // null in the copy.
            c.m_Feedback = null;
            if (m_Feedback != null)
            {
              c.m_Feedback = (TranslatableStringType)this.m_Feedback.Clone();
            }
            c.m_Arguments = null;
            if (m_Arguments != null)
            {
              c.m_Arguments = (NameValuesType)this.m_Arguments.Clone();
            }

            return c;
        }

        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

		/// <summary>
		/// Maps to the "Reporter" attribute; unlike Tag and ReferencedFile its metadata names no
		/// validity property, matching its lack of a flag.
		/// </summary>
		[AttributeInfoPrimitive("Reporter", "", Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string Reporter
        {
            get
            {
                return this.m_Reporter;
            }
            set
            {
                // Whitespace handling runs before the restriction check here, the reverse of the
                // order in Tag and ReferencedFile, so index 0 is checked against the processed
                // text.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                this.m_Reporter = value;
            }
        }

		[AttributeInfoPrimitive("Tag", "", "IsValidTag", Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string Tag
        {
            get
            {
                if(!m_IsValidTag)
                {
                    throw new LtInvalidStateException("The Property Tag is not valid. Set TagValid = true" );
                }
                return m_Tag;
            }
            set
            {
                // Index 1, the second attribute in declaration order; a failed check leaves the
                // old text and flag in place.
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidTag = true;
                m_Tag = value;
            }
        }

        public bool IsValidTag
        {
            get
            {
                return m_IsValidTag;
            }
            set
            {
                // Turning the flag on or off first writes "" through the Tag setter, so it also
                // passes the index 1 check, and then stores the requested flag.
                if(value != m_IsValidTag)
                {
                    Tag = "";
                    m_IsValidTag = value;
                }
            }
        }

		[AttributeInfoPrimitive("ReferencedFile", "", "IsValidReferencedFile", Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string ReferencedFile
        {
            get
            {
                if(!m_IsValidReferencedFile)
                {
                    throw new LtInvalidStateException("The Property ReferencedFile is not valid. Set ReferencedFileValid = true" );
                }
                return m_ReferencedFile;
            }
            set
            {
                // Index 2, the third attribute; as with Tag, a throw leaves the previous value and
                // flag unchanged.
                CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidReferencedFile = true;
                m_ReferencedFile = value;
            }
        }

        public bool IsValidReferencedFile
        {
            get
            {
                return m_IsValidReferencedFile;
            }
            set
            {
                if(value != m_IsValidReferencedFile)
                {
                    // Same toggle as IsValidTag, clearing ReferencedFile to "" through its setter
                    // before storing the flag.
                    ReferencedFile = "";
                    m_IsValidReferencedFile = value;
                }
            }
        }

		/// <summary>
		/// Marked mandatory in the metadata, as the first child of the element's sequence.
		/// </summary>
		[ElementInfoSeqClsMnd("Feedback", "", XmlObjectBase.XmlElementType.Complex, typeof( TranslatableStringType), false)]
		public TranslatableStringType Feedback
        {
            get
            {
                return m_Feedback;
            }
            set
            {
                // Null goes to Throw_IfPropertyIsNull before anything is stored; a non-null child
                // is passed to SetElementName with "Feedback" and then replaces the current child.
                Throw_IfPropertyIsNull(value, "Feedback");
                if (value != null)
                {
                    this.SetElementName(value, "Feedback");
                }
                m_Feedback = value;
             }
        }

		[ElementInfoSeqClsOpt("Arguments", "", XmlObjectBase.XmlElementType.Complex, typeof( NameValuesType))]
		public NameValuesType Arguments
        {
            get
            {
                return this.m_Arguments;
            }
            set
            {
                // Null clears the optional child and returns early, skipping SetElementName; a
                // non-null child is passed with "Arguments" to SetElementName before it is stored.
                if (null == value)
                {
                    m_Arguments = null;
                    return;
                }
                this.SetElementName(value, "Arguments");
                this.m_Arguments = value;
            }
        }

		public override string Namespace
        {
            get
            {
                return "" ;
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
}
namespace Zalrevel.UnifiedLogLib
{
    using LiquidTechnologies.Runtime.Silverlight50;

    /// <summary>
    /// Element made of five optional text children, HostName, Manufacturer, Model, SerialNumber and
    /// UUID, each with its own validity flag.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Complex, "InstructorSystem", "", true, false, Conversions.ConversionType.None, null, false)]
    public class InstructorSystem : XmlCommonBase
    {
        /// <summary>
        /// Each of the five values pairs a string with an m_IsValid flag; the flag, not an empty
        /// string, marks whether a child is present, so a set "" differs from an absent value.
        /// </summary>
        protected bool m_IsValidHostName = false;
        protected string m_HostName = "";
        protected bool m_IsValidManufacturer = false;
        protected string m_Manufacturer = "";
        protected bool m_IsValidModel = false;
        protected string m_Model = "";
        protected bool m_IsValidSerialNumber = false;
        protected string m_SerialNumber = "";
        protected bool m_IsValidUUID = false;
        protected string m_UUID = "";

        public InstructorSystem()
            : base()
        {
            _elementName = "InstructorSystem";
            Init();
        }

        public InstructorSystem(string elementName)
            : base()
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Clears all five pairs; Clone relies on this having run in its constructor before it
        /// copies over them.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_HostName = "";
            m_IsValidHostName = false;
            m_Manufacturer = "";
            m_IsValidManufacturer = false;
            m_Model = "";
            m_IsValidModel = false;
            m_SerialNumber = "";
            m_IsValidSerialNumber = false;
            m_UUID = "";
            m_IsValidUUID = false;
        }

        public override object Clone()
        {
            // Copies value and flag together for each child; copying one without the other would
            // let a clone report an absent child as present, or hide a stored one.
            InstructorSystem c = new InstructorSystem(_elementName);

            c.m_HostName = this.m_HostName;
            c.m_IsValidHostName = this.m_IsValidHostName;
            c.m_Manufacturer = this.m_Manufacturer;
            c.m_IsValidManufacturer = this.m_IsValidManufacturer;
            c.m_Model = this.m_Model;
            c.m_IsValidModel = this.m_IsValidModel;
            c.m_SerialNumber = this.m_SerialNumber;
            c.m_IsValidSerialNumber = this.m_IsValidSerialNumber;
            c.m_UUID = this.m_UUID;
            c.m_IsValidUUID = this.m_IsValidUUID;

            return c;
        }

        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

		/// <summary>
		/// Optional sequence element "HostName" of text type, with IsValidHostName named in the
		/// metadata as its presence flag.
		/// </summary>
		[ElementInfoSeqPrimOpt("HostName", "", "IsValidHostName", null, Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string HostName
        {
            get
            {
                if(!m_IsValidHostName)
                {
                    throw new LtInvalidStateException("The Property HostName is not valid. Set HostNameValid = true" );
                }
                return m_HostName;
            }
            set
            {
                // CheckElementRestriction, not the attribute variant, since these values are child
                // elements; index 0 is the first element, and the indexes run 0 to 4 in
                // declaration order down to UUID.
                CheckElementRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidHostName = true;
                m_HostName = value;
            }
        }

        public bool IsValidHostName
        {
            get
            {
                return m_IsValidHostName;
            }
            set
            {
                // Writes "" through the HostName setter, which passes the index 0 check and raises
                // the flag, then stores the requested flag; a call that does not change the flag
                // keeps the current text.
                if(value != m_IsValidHostName)
                {
                    HostName = "";
                    m_IsValidHostName = value;
                }
            }
        }

		[ElementInfoSeqPrimOpt("Manufacturer", "", "IsValidManufacturer", null, Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string Manufacturer
        {
            get
            {
                if(!m_IsValidManufacturer)
                {
                    throw new LtInvalidStateException("The Property Manufacturer is not valid. Set ManufacturerValid = true" );
                }
                return m_Manufacturer;
            }
            set
            {
                // Index 1; a value that fails the check leaves both the text and the flag
                // untouched.
                CheckElementRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidManufacturer = true;
                m_Manufacturer = value;
            }
        }

        public bool IsValidManufacturer
        {
            get
            {
                return m_IsValidManufacturer;
            }
            set
            {
                if(value != m_IsValidManufacturer)
                {
                    // Same toggle pattern: clears Manufacturer to "" through its setter, then
                    // stores the requested flag.
                    Manufacturer = "";
                    m_IsValidManufacturer = value;
                }
            }
        }

		[ElementInfoSeqPrimOpt("Model", "", "IsValidModel", null, Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string Model
        {
            get
            {
                if(!m_IsValidModel)
                {
                    throw new LtInvalidStateException("The Property Model is not valid. Set ModelValid = true" );
                }
                return m_Model;
            }
            set
            {
                // Index 2, the third element of the sequence.
                CheckElementRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidModel = true;
                m_Model = value;
            }
        }

        public bool IsValidModel
        {
            get
            {
                return m_IsValidModel;
            }
            set
            {
                if(value != m_IsValidModel)
                {
                    // Clears Model to "" through its setter, so the index 2 check also runs,
                    // before storing the flag.
                    Model = "";
                    m_IsValidModel = value;
                }
            }
        }

		[ElementInfoSeqPrimOpt("SerialNumber", "", "IsValidSerialNumber", null, Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string SerialNumber
        {
            get
            {
                if(!m_IsValidSerialNumber)
                {
                    throw new LtInvalidStateException("The Property SerialNumber is not valid. Set SerialNumberValid = true" );
                }
                return m_SerialNumber;
            }
            set
            {
                // Index 3, the fourth element of the sequence.
                CheckElementRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidSerialNumber = true;
                m_SerialNumber = value;
            }
        }

        public bool IsValidSerialNumber
        {
            get
            {
                return m_IsValidSerialNumber;
            }
            set
            {
                if(value != m_IsValidSerialNumber)
                {
                    // Clears SerialNumber to "" through its setter before storing the requested
                    // flag.
                    SerialNumber = "";
                    m_IsValidSerialNumber = value;
                }
            }
        }

		[ElementInfoSeqPrimOpt("UUID", "", "IsValidUUID", null, Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string UUID
        {
            get
            {
                if(!m_IsValidUUID)
                {
                    throw new LtInvalidStateException("The Property UUID is not valid. Set UUIDValid = true" );
                }
                return m_UUID;
            }
            set
            {
                // Index 4, the last of the five element indexes.
                CheckElementRestriction(4, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidUUID = true;
                m_UUID = value;
            }
        }

        public bool IsValidUUID
        {
            get
            {
                return m_IsValidUUID;
            }
            set
            {
                if(value != m_IsValidUUID)
                {
                    // Clears UUID to "" through its setter, then stores the requested flag; UUID
                    // is then either unset or a readable "".
                    UUID = "";
                    m_IsValidUUID = value;
                }
            }
        }

		public override string Namespace
        {
            get
            {
                return "" ;
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
}
namespace Zalrevel.UnifiedLogLib
{
    using LiquidTechnologies.Runtime.Silverlight50;

    /// <summary>
    /// Same layout as GuidelinesID: value and unit attributes with validity flags plus an unflagged
    /// PrimitiveValue.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Complex, "IsOfficial", "", true, false, Conversions.ConversionType.StringUTF16, null, false)]
    public class IsOfficial : XmlCommonBase
    {
        protected bool m_IsValidValue = false;
        protected string m_Value = "";
        protected Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit m_Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
        protected bool m_IsValidUnit = false;
        protected string _primitiveValue = "";

        public IsOfficial()
            : base()
        {
            _elementName = "IsOfficial";
            Init();
        }

        public IsOfficial(string elementName)
            : base()
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        public override object Clone()
        {
            // The constructor runs Init first; each field, PrimitiveValue included, is then copied
            // over the reset object.
            IsOfficial c = new IsOfficial(_elementName);
            c.m_Value = this.m_Value;
            c.m_IsValidValue = this.m_IsValidValue;
            c.m_Unit = this.m_Unit;
            c.m_IsValidUnit = this.m_IsValidUnit;
            c._primitiveValue = this._primitiveValue;

            return c;
        }

        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

		[AttributeInfoPrimitive("value", "", "IsValidValue", Conversions.ConversionType.StringUTF16, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public string Value
        {
            get
            {
                if(!m_IsValidValue)
                {
                    throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true" );
                }
                return m_Value;
            }
            set
            {
                // Index 0, the first attribute; the check sees the input before the whitespace
                // helper runs.
                CheckAttributeRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidValue = true;
                m_Value = value;
            }
        }

        public bool IsValidValue
        {
            get
            {
                return m_IsValidValue;
            }
            set
            {
                // A real change writes "" through the Value setter and then stores the flag; e.g.
                // IsValidValue = false after Value = "x" leaves "" stored and makes the getter
                // throw.
                if(value != m_IsValidValue)
                {
                    Value = "";
                    m_IsValidValue = value;
                }
            }
        }

        [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Zalrevel.UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit
        {
            get
            {
                if(!m_IsValidUnit)
                {
                    throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true" );
                }
                return m_Unit;
            }
            set
            {
                    // No restriction check for the enum attribute; storing any member marks the
                    // unit as set.
                    m_Unit = value;
                    m_IsValidUnit = true;
           }
        }

        public bool IsValidUnit
        {
            get
            {
                return m_IsValidUnit;
            }
            set
            {
                // Resets to TYPEUnit.None through the setter before storing the requested flag, so
                // turning it on exposes None.
                if(value != m_IsValidUnit)
                {
                    Unit = Enumerations.TYPEUnit.None;
                    m_IsValidUnit = value;
                }
            }
        }

        public string PrimitiveValue
        {
            get
            {
                return _primitiveValue;
            }
            set
            {
                // Unflagged text: only the whitespace helper runs, and the getter never throws.
                _primitiveValue = WhitespaceUtils.Preserve(value);
             }
        }

		public override string Namespace
        {
            get
            {
                return "" ;
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
}
namespace Zalrevel.UnifiedLogLib
{
    using LiquidTechnologies.Runtime.Silverlight50;

    /// <summary>
    /// Element holding two optional unsigned counts, Compressions and Ventilations, each with a
    /// validity flag.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Complex, "LifeTimeInfo", "", true, false, Conversions.ConversionType.None, null, false)]
    public class LifeTimeInfo : XmlCommonBase
    {
        protected bool m_IsValidCompressions = false;
        /// <summary>
        /// uint, so a count cannot be negative; 0 is both the default and the value a toggle
        /// writes, so only the flag tells an unset count from a recorded zero.
        /// </summary>
        protected uint m_Compressions = 0;
        protected bool m_IsValidVentilations = false;
        protected uint m_Ventilations = 0;

        public LifeTimeInfo()
            : base()
        {
            _elementName = "LifeTimeInfo";
            Init();
        }

        public LifeTimeInfo(string elementName)
            : base()
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Compressions = 0;
            m_IsValidCompressions = false;
            m_Ventilations = 0;
            m_IsValidVentilations = false;
        }

        public override object Clone()
        {
            LifeTimeInfo c = new LifeTimeInfo(_elementName);

            c.m_Compressions = this.m_Compressions;
            c.m_IsValidCompressions = this.m_IsValidCompressions;
            c.m_Ventilations = this.m_Ventilations;
            c.m_IsValidVentilations = this.m_IsValidVentilations;

            return c;
        }

        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

		/// <summary>
		/// Metadata gives the Uint conversion and the Collapse whitespace rule; the setter calls no
		/// whitespace helper, since it takes a number rather than text.
		/// </summary>
		[ElementInfoSeqPrimOpt("Compressions", "", "IsValidCompressions", null, Conversions.ConversionType.Uint, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public uint Compressions
        {
            get
            {
                if(!m_IsValidCompressions)
                {
                    throw new LtInvalidStateException("The Property Compressions is not valid. Set CompressionsValid = true" );
                }
                return m_Compressions;
            }
            set
            {
                // Index 0 element restriction on the numeric value; if it throws, the old count
                // and flag stay as they were.
                CheckElementRestriction(0, value);
                m_IsValidCompressions = true;
                m_Compressions = value;
            }
        }

        public bool IsValidCompressions
        {
            get
            {
                return m_IsValidCompressions;
            }
            set
            {
                // Writes 0 through the setter, which also runs the index 0 check, then stores the
                // requested flag; e.g. IsValidCompressions = false after Compressions = 30 leaves
                // 0 stored and makes the getter throw.
                if(value != m_IsValidCompressions)
                {
                    Compressions = 0;
                    m_IsValidCompressions = value;
                }
            }
        }

		[ElementInfoSeqPrimOpt("Ventilations", "", "IsValidVentilations", null, Conversions.ConversionType.Uint, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1" )]
		public uint Ventilations
        {
            get
            {
                if(!m_IsValidVentilations)
                {
                    throw new LtInvalidStateException("The Property Ventilations is not valid. Set VentilationsValid = true" );
                }
                return m_Ventilations;
            }
            set
            {
                // Index 1, the second element of the sequence.
                CheckElementRestriction(1, value);
                m_IsValidVentilations = true;
                m_Ventilations = value;
            }
        }

        public bool IsValidVentilations
        {
            get
            {
                return m_IsValidVentilations;
            }
            set
            {
                if(value != m_IsValidVentilations)
                {
                    // Same toggle as IsValidCompressions, writing 0 through the Ventilations
                    // setter before storing the flag.
                    Ventilations = 0;
                    m_IsValidVentilations = value;
                }
            }
        }

		public override string Namespace
        {
            get
            {
                return "" ;
            }
        }

        /// <summary>
        /// Returns this object itself as its XmlObjectBase, as every class here does.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
}
