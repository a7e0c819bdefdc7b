/*
 * Holds one drug administration record as a typed object that the LiquidTechnologies runtime maps
 * to and from an XML element sequence of 25 child elements. Init sets every field to its default.
 * Each element setter checks or normalises the value, stores it, then raises a change
 * notification. Clone builds a deep copy through the element-name constructor. Optional scalar
 * elements pair a value field with an IsValid flag: the getter throws until a value is set, and
 * changing the flag resets the value to its default. Child objects are renamed to their element
 * name whenever a non-null one is assigned.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.DrugFile;
using System.Windows;

namespace Zalrevel.DrugFileLib
{
    /// <summary>
    /// Declares the type as a complex element whose children form an ordered sequence, under the
    /// same namespace string that TargetNamespace and Namespace return.
    /// </summary>
    [XmlObjectInfoAttribute ( XmlObjectBase.XmlElementGroupType.XmlElementGroupSequence , XmlObjectBase.XmlElementType.XmlComplex , "DrugAdminInfoType" , "http://www.zalrevel.com/DrugFile" , true , false , LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Unknown , null , false )]
    public class DrugAdminInfoType : XmlCommonBase
    {
        /// <summary>
        /// Element fields are listed in sequence order. Each setter passes CheckElementRestriction
        /// the field's zero-based position in this list, with the IsValid flags left out. For
        /// example, DefaultInfVolumeML is 1, Title is 7 and DisplayDecimals is 22, so inserting a
        /// field shifts every later index.
        /// </summary>
        protected UnitValueType m_DefaultValue ;
        protected double m_DefaultInfVolumeML ;
        protected UnitValueType m_MaxValue ;
        protected UnitValueType m_Concentration ;
        protected bool m_TempUsed ;
        protected TemperatureUnitType m_Temp ;
        protected bool m_SlowDefault ;
        /// <summary>
        /// IsValid flags are not elements themselves; each one records whether the optional field
        /// beside it holds a value, and it gates the matching getter.
        /// </summary>
        protected bool m_IsValidTitle ;
        protected string m_Title ;
        protected string m_AdminName ;
        protected bool m_IsValidDescription ;
        protected string m_Description ;
        protected string m_TsNote ;
        protected bool m_InDemo ;
        protected Enumerations.EditionTypeEnum m_Edition ;
        protected bool m_IsValidEdition ;
        protected bool m_IsValidEditionDefault ;
        /// <summary>
        /// Integer elements use BigInteger, matching the XmlInteger conversion named in their
        /// property attributes.
        /// </summary>
        protected BigInteger m_EditionDefault ;
        protected BigInteger m_VersionLevel ;
        protected Enumerations.DrugLocationEnum m_Location ;
        protected bool m_IsValidLocation ;
        protected bool m_DrugAvailable ;
        protected bool m_MetaAvailable ;
        protected string m_DrugRFID ;
        protected Enumerations.AdminTypeEnum m_AdminType ;
        protected Enumerations.AdminUnitTypeEnum m_UnitType ;
        protected Enumerations.FocusPictureTypeEnum m_FocusPicture ;
        protected BigInteger m_DisplayDecimals ;
        protected ColorType m_Color ;
        protected Enumerations.DrugEnum m_DrugId ;

        /// <summary>
        /// The parameterless form names the element after the type. The other form lets a parent
        /// embed this type under another element name, and Clone uses it to keep the source's name.
        /// </summary>
        public DrugAdminInfoType ( )
        {
            _elementName = "DrugAdminInfoType" ;
            Init ( ) ;
        }
        public DrugAdminInfoType ( string elementName )
        {
            _elementName = elementName ;
            Init ( ) ;
        }

        /// <summary>
        /// Puts every field back to its default. Both constructors call it, so Clone starts from a
        /// fully defaulted instance before overwriting each field.
        /// </summary>
        protected override void Init ( )
        {
            Registration.iRegistrationIndicator = 0 ;
            // Mandatory child objects get fresh instances named after their elements, so they are
            // never null on a new record. The optional MaxValue and Concentration children stay
            // null until assigned.
            m_DefaultValue = new UnitValueType ( "DefaultValue" ) ;
            // Defaults are parsed from their XML text form with whitespace collapse, e.g. "0.0"
            // yields 0.0 and "-1" yields -1.
            m_DefaultInfVolumeML = (Conversions.r8FromString("0.0", WhitespaceUtils.WhitespaceRule.Collapse));
            m_MaxValue = null ;
            m_Concentration = null ;
            m_TempUsed = (Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse));
            m_Temp = new TemperatureUnitType ( "Temp" ) ;
            m_SlowDefault = (Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse));
            m_Title = "";
            // Optional scalars start invalid, so the Title, Description, Edition, EditionDefault
            // and Location getters throw until a value is assigned.
            m_IsValidTitle = false;
            m_AdminName = "";
            m_Description = "";
            m_IsValidDescription = false;
            m_TsNote = "";
            m_InDemo = (Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse));
            m_Edition = Enumerations.EditionTypeEnum.NONE ;
            m_IsValidEdition = false;
            m_EditionDefault = (Conversions.integerFromString("-1", WhitespaceUtils.WhitespaceRule.Collapse));
            m_IsValidEditionDefault = false;
            m_VersionLevel = (Conversions.integerFromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
            m_Location = Enumerations.DrugLocationEnum.ALL ;
            m_IsValidLocation = false;
            // The two availability flags default to true, unlike the other booleans.
            m_DrugAvailable = (Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse));
            m_MetaAvailable = (Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse));
            m_DrugRFID = "";
            m_AdminType = Enumerations.AdminTypeEnum.BOLUS ;
            m_UnitType = Enumerations.AdminUnitTypeEnum.UNITS_BOLUS ;
            m_FocusPicture = Enumerations.FocusPictureTypeEnum.PICT_NONE ;
            m_DisplayDecimals = (Conversions.integerFromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
            m_Color = new ColorType ( "Color" ) ;
            m_DrugId = Enumerations.DrugEnum.ACETYLSALICYLIC ;
        }


       /// <summary>
       /// Deep copy. Nested element objects are cloned through XmlObjectBase.Clone, while numbers,
       /// booleans, enums, BigIntegers and immutable strings are copied by value, so changing the
       /// copy's children leaves this instance untouched.
       /// </summary>
       public  override object Clone()
        {
            DrugAdminInfoType l_Item = new DrugAdminInfoType(_elementName);
            // The default child that Init created is dropped first, so a null source field stays
            // null in the copy instead of keeping a fresh default.
            l_Item.m_DefaultValue = null;
            if (m_DefaultValue != null)
            {
                l_Item.m_DefaultValue = (UnitValueType)((XmlObjectBase)m_DefaultValue).Clone() ;
            }
            l_Item.m_DefaultInfVolumeML = (m_DefaultInfVolumeML );
            l_Item.m_MaxValue = null;
            if (m_MaxValue != null)
            {
                l_Item.m_MaxValue = (UnitValueType)((XmlObjectBase)m_MaxValue).Clone() ;
            }
            l_Item.m_Concentration = null;
            if (m_Concentration != null)
            {
                l_Item.m_Concentration = (UnitValueType)((XmlObjectBase)m_Concentration).Clone() ;
            }
            l_Item.m_TempUsed = (m_TempUsed );
            l_Item.m_Temp = null;
            if (m_Temp != null)
            {
                l_Item.m_Temp = (TemperatureUnitType)((XmlObjectBase)m_Temp).Clone() ;
            }
            l_Item.m_SlowDefault = (m_SlowDefault );
            l_Item.m_Title = (m_Title );
            // Validity flags are copied next to their values; without them the copy's optional
            // getters would throw even though the values were copied.
            l_Item.m_IsValidTitle = (m_IsValidTitle);
            l_Item.m_AdminName = (m_AdminName );
            l_Item.m_Description = (m_Description );
            l_Item.m_IsValidDescription = (m_IsValidDescription);
            l_Item.m_TsNote = (m_TsNote );
            l_Item.m_InDemo = (m_InDemo );
            l_Item.m_Edition = m_Edition ;
            l_Item.m_IsValidEdition = (m_IsValidEdition);
            l_Item.m_EditionDefault = (m_EditionDefault );
            l_Item.m_IsValidEditionDefault = (m_IsValidEditionDefault);
            l_Item.m_VersionLevel = (m_VersionLevel );
            l_Item.m_Location = m_Location ;
            l_Item.m_IsValidLocation = (m_IsValidLocation);
            l_Item.m_DrugAvailable = (m_DrugAvailable );
            l_Item.m_MetaAvailable = (m_MetaAvailable );
            l_Item.m_DrugRFID = (m_DrugRFID );
            l_Item.m_AdminType = m_AdminType ;
            l_Item.m_UnitType = m_UnitType ;
            l_Item.m_FocusPicture = m_FocusPicture ;
            l_Item.m_DisplayDecimals = (m_DisplayDecimals );
            l_Item.m_Color = null;
            if (m_Color != null)
            {
                l_Item.m_Color = (ColorType)((XmlObjectBase)m_Color).Clone() ;
            }
            l_Item.m_DrugId = m_DrugId ;

            return l_Item;
        }

        /// <summary>
        /// Keep this literal identical to the namespace in the class attribute and in Namespace.
        /// </summary>
        protected override  string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile" ;
            }
        }

        /// <summary>
        /// Mandatory child element. Every value is passed to Throw_IfPropertyIsNull, and a non-null
        /// value is renamed to DefaultValue before being stored, so an object built under another
        /// name takes this element's name.
        /// </summary>
        [ElementInfoSeqClsMndAttribute ( "DefaultValue" , "" , XmlObjectBase.XmlElementType.XmlComplex , typeof(UnitValueType) , true )]
        public UnitValueType DefaultValue
        {
            get
            {
                return (m_DefaultValue);
            }
            set
            {
                Throw_IfPropertyIsNull(value, "DefaultValue");
                if (value != null)
                {
                    SetElementName((XmlObjectBase)value, "DefaultValue");
                }

                m_DefaultValue = value;
                NotifyPropertyChanged("DefaultValue");

            }
        }
        /// <summary>
        /// Mandatory decimal element, checked at position 1 before the value is stored. If the
        /// check throws, the field keeps its old value and no notification is raised.
        /// </summary>
        [ElementInfoSeqPrimMndAttribute ( "DefaultInfVolumeML" , "" , null , Conversions.ConversionType.XmlDecimal , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public double DefaultInfVolumeML
        {
            get
            {
                return (m_DefaultInfVolumeML);
            }
            set
            {
                CheckElementRestriction(1, value);

                m_DefaultInfVolumeML = (value);
                NotifyPropertyChanged("DefaultInfVolumeML");

            }
        }
        /// <summary>
        /// Optional child. Null clears it without any check or renaming, and the change
        /// notification fires in both branches.
        /// </summary>
        [ElementInfoSeqClsOptAttribute ( "MaxValue" , "" , XmlObjectBase.XmlElementType.XmlComplex , typeof(UnitValueType) )]
        public UnitValueType MaxValue
        {
            get
            {
                return ( m_MaxValue );

            }


            set
            {
                if (value == null)
                {
                    m_MaxValue = null;
                }
                else
                {
                    SetElementName((XmlObjectBase)value, "MaxValue");
                    m_MaxValue = value;
                }

                NotifyPropertyChanged("MaxValue");

            }
        }
        /// <summary>
        /// Same optional-child pattern as MaxValue; a non-null value is renamed to Concentration.
        /// </summary>
        [ElementInfoSeqClsOptAttribute ( "Concentration" , "" , XmlObjectBase.XmlElementType.XmlComplex , typeof(UnitValueType) )]
        public UnitValueType Concentration
        {
            get
            {
                return ( m_Concentration );

            }


            set
            {
                if (value == null)
                {
                    m_Concentration = null;
                }
                else
                {
                    SetElementName((XmlObjectBase)value, "Concentration");
                    m_Concentration = value;
                }

                NotifyPropertyChanged("Concentration");

            }
        }
        /// <summary>
        /// Boolean stored independently of Temp; setting it does not create, clear or touch the
        /// Temp child.
        /// </summary>
        [ElementInfoSeqPrimMndAttribute ( "TempUsed" , "" , null , Conversions.ConversionType.XmlBoolean , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public bool TempUsed
        {
            get
            {
                return (m_TempUsed);
            }
            set
            {
                CheckElementRestriction(4, value);

                m_TempUsed = (value);
                NotifyPropertyChanged("TempUsed");

            }
        }
        /// <summary>
        /// Mandatory temperature child, handled like DefaultValue but renamed to Temp.
        /// </summary>
        [ElementInfoSeqClsMndAttribute ( "Temp" , "" , XmlObjectBase.XmlElementType.XmlComplex , typeof(TemperatureUnitType) , true )]
        public TemperatureUnitType Temp
        {
            get
            {
                return (m_Temp);
            }
            set
            {
                Throw_IfPropertyIsNull(value, "Temp");
                if (value != null)
                {
                    SetElementName((XmlObjectBase)value, "Temp");
                }

                m_Temp = value;
                NotifyPropertyChanged("Temp");

            }
        }
        [ElementInfoSeqPrimMndAttribute ( "SlowDefault" , "" , null , Conversions.ConversionType.XmlBoolean , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public bool SlowDefault
        {
            get
            {
                return (m_SlowDefault);
            }
            set
            {
                CheckElementRestriction(6, value);

                m_SlowDefault = (value);
                NotifyPropertyChanged("SlowDefault");

            }
        }
        /// <summary>
        /// Optional string. The attribute names IsValidTitle as its companion flag, and the getter
        /// throws LtInvalidStateException while that flag is false.
        /// </summary>
        [ElementInfoSeqPrimOptAttribute ( "Title" , "" , "IsValidTitle" , null , Conversions.ConversionType.XmlString , null , WhitespaceUtils.WhitespaceRule.Preserve , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public string Title
        {
            get
            {
                if (!m_IsValidTitle)
                {
                    throw new LtInvalidStateException("The Property Title is not valid. Set TitleValid = true");
                }

                return (m_Title);
            }
            set
            {
                // The restriction check sees the raw value and Preserve runs afterwards, whereas
                // AdminName, TsNote and DrugRFID normalise first. Assigning any value, including
                // "", marks the title valid.
                CheckElementRestriction(7, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

                m_IsValidTitle = true;
                m_Title = (value);
                NotifyPropertyChanged("Title");

            }
        }
        /// <summary>
        /// Toggling the flag resets the value. The Title setter stores "" and sets the flag true,
        /// then the requested value overwrites the flag. Example: with Title "abc", setting
        /// IsValidTitle to false leaves "" and invalid; setting it to true again gives a valid ""
        /// rather than "abc". Assigning the current value does nothing.
        /// </summary>
        public bool IsValidTitle
        {
            get
            {
                return m_IsValidTitle ;

            }
            set
            {
                if (value != m_IsValidTitle)
                {
                    Title = "";
                    m_IsValidTitle = value;

                }
            }
        }
        /// <summary>
        /// Mandatory string. Whitespace is preserved before the check at position 8, so the check
        /// sees the form that gets stored.
        /// </summary>
        [ElementInfoSeqPrimMndAttribute ( "AdminName" , "" , null , Conversions.ConversionType.XmlString , null , WhitespaceUtils.WhitespaceRule.Preserve , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public string AdminName
        {
            get
            {
                return (m_AdminName);
            }
            set
            {
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                CheckElementRestriction(8, value);

                m_AdminName = (value);
                NotifyPropertyChanged("AdminName");

            }
        }
        /// <summary>
        /// Same optional pattern as Title, gated by IsValidDescription and checked at position 9.
        /// </summary>
        [ElementInfoSeqPrimOptAttribute ( "Description" , "" , "IsValidDescription" , null , Conversions.ConversionType.XmlString , null , WhitespaceUtils.WhitespaceRule.Preserve , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public string Description
        {
            get
            {
                if (!m_IsValidDescription)
                {
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                }

                return (m_Description);
            }
            set
            {
                CheckElementRestriction(9, value);
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

                m_IsValidDescription = true;
                m_Description = (value);
                NotifyPropertyChanged("Description");

            }
        }
        /// <summary>
        /// A change resets Description to "" through its setter, which also runs the restriction
        /// check and raises a notification, before the flag takes the requested value.
        /// </summary>
        public bool IsValidDescription
        {
            get
            {
                return m_IsValidDescription ;

            }
            set
            {
                if (value != m_IsValidDescription)
                {
                    Description = "";
                    m_IsValidDescription = value;

                }
            }
        }
        /// <summary>
        /// Mandatory string, normalised before the check at position 10 like AdminName.
        /// </summary>
        [ElementInfoSeqPrimMndAttribute ( "TsNote" , "" , null , Conversions.ConversionType.XmlString , null , WhitespaceUtils.WhitespaceRule.Preserve , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public string TsNote
        {
            get
            {
                return (m_TsNote);
            }
            set
            {
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                CheckElementRestriction(10, value);

                m_TsNote = (value);
                NotifyPropertyChanged("TsNote");

            }
        }
        [ElementInfoSeqPrimMndAttribute ( "InDemo" , "" , null , Conversions.ConversionType.XmlBoolean , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public bool InDemo
        {
            get
            {
                return (m_InDemo);
            }
            set
            {
                CheckElementRestriction(11, value);

                m_InDemo = (value);
                NotifyPropertyChanged("InDemo");

            }
        }
        /// <summary>
        /// Optional enumeration converted to and from text by the named Enumerations methods.
        /// Unlike the string and integer options it has no restriction check, and setting it marks
        /// it valid.
        /// </summary>
        [ElementInfoSeqEnumOptAttribute ( "Edition" , "" , "IsValidEdition" , null , typeof(Enumerations) , "EditionTypeEnumFromString" , "EditionTypeEnumToString" )]
        public Enumerations.EditionTypeEnum Edition
        {
            get
            {
                if (!m_IsValidEdition)
                {
                    throw new LtInvalidStateException("The Property Edition is not valid. Set EditionValid = true");
                }

                return (m_Edition);
            }
            set
            {
                m_Edition = (value);
                m_IsValidEdition = true;
                NotifyPropertyChanged("Edition");

            }
        }
        /// <summary>
        /// A change resets Edition to NONE, the Init default, then stores the requested flag.
        /// </summary>
        public bool IsValidEdition
        {
            get
            {
                return m_IsValidEdition ;

            }
            set
            {
                if (value != m_IsValidEdition)
                {
                    Edition = Enumerations.EditionTypeEnum.NONE ;
                    m_IsValidEdition = value;

                }
            }
        }
        /// <summary>
        /// Optional integer whose default is -1; the getter throws while IsValidEditionDefault is
        /// false, so callers should read the flag first.
        /// </summary>
        [ElementInfoSeqPrimOptAttribute ( "EditionDefault" , "" , "IsValidEditionDefault" , null , Conversions.ConversionType.XmlInteger , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public BigInteger EditionDefault
        {
            get
            {
                if (!m_IsValidEditionDefault)
                {
                    throw new LtInvalidStateException("The Property EditionDefault is not valid. Set EditionDefaultValid = true");
                }

                return (m_EditionDefault);
            }
            set
            {
                CheckElementRestriction(13, value);

                m_IsValidEditionDefault = true;
                m_EditionDefault = (value);
                NotifyPropertyChanged("EditionDefault");

            }
        }
        public bool IsValidEditionDefault
        {
            get
            {
                return m_IsValidEditionDefault ;

            }
            set
            {
                if (value != m_IsValidEditionDefault)
                {
                    // The reset goes through the EditionDefault setter, so -1 also passes the
                    // position-13 restriction check before the flag takes the requested value.
                    EditionDefault = (Conversions.integerFromString("-1", WhitespaceUtils.WhitespaceRule.Collapse));
                    m_IsValidEditionDefault = value;

                }
            }
        }
        [ElementInfoSeqPrimMndAttribute ( "VersionLevel" , "" , null , Conversions.ConversionType.XmlInteger , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public BigInteger VersionLevel
        {
            get
            {
                return (m_VersionLevel);
            }
            set
            {
                CheckElementRestriction(14, value);

                m_VersionLevel = (value);
                NotifyPropertyChanged("VersionLevel");

            }
        }
        /// <summary>
        /// Optional enumeration like Edition. ALL is both the Init default and the reset value used
        /// by IsValidLocation.
        /// </summary>
        [ElementInfoSeqEnumOptAttribute ( "Location" , "" , "IsValidLocation" , null , typeof(Enumerations) , "DrugLocationEnumFromString" , "DrugLocationEnumToString" )]
        public Enumerations.DrugLocationEnum Location
        {
            get
            {
                if (!m_IsValidLocation)
                {
                    throw new LtInvalidStateException("The Property Location is not valid. Set LocationValid = true");
                }

                return (m_Location);
            }
            set
            {
                m_Location = (value);
                m_IsValidLocation = true;
                NotifyPropertyChanged("Location");

            }
        }
        public bool IsValidLocation
        {
            get
            {
                return m_IsValidLocation ;

            }
            set
            {
                if (value != m_IsValidLocation)
                {
                    Location = Enumerations.DrugLocationEnum.ALL ;
                    m_IsValidLocation = value;

                }
            }
        }
        [ElementInfoSeqPrimMndAttribute ( "DrugAvailable" , "" , null , Conversions.ConversionType.XmlBoolean , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public bool DrugAvailable
        {
            get
            {
                return (m_DrugAvailable);
            }
            set
            {
                CheckElementRestriction(16, value);

                m_DrugAvailable = (value);
                NotifyPropertyChanged("DrugAvailable");

            }
        }
        [ElementInfoSeqPrimMndAttribute ( "MetaAvailable" , "" , null , Conversions.ConversionType.XmlBoolean , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public bool MetaAvailable
        {
            get
            {
                return (m_MetaAvailable);
            }
            set
            {
                CheckElementRestriction(17, value);

                m_MetaAvailable = (value);
                NotifyPropertyChanged("MetaAvailable");

            }
        }
        /// <summary>
        /// Mandatory string, normalised before the position-18 check like AdminName.
        /// </summary>
        [ElementInfoSeqPrimMndAttribute ( "DrugRFID" , "" , null , Conversions.ConversionType.XmlString , null , WhitespaceUtils.WhitespaceRule.Preserve , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public string DrugRFID
        {
            get
            {
                return (m_DrugRFID);
            }
            set
            {
                value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
                CheckElementRestriction(18, value);

                m_DrugRFID = (value);
                NotifyPropertyChanged("DrugRFID");

            }
        }
        /// <summary>
        /// Mandatory enumerations are stored without a restriction check. The attribute names the
        /// Enumerations methods that convert them to and from text.
        /// </summary>
        [ElementInfoSeqEnumMndAttribute ( "AdminType" , "" , null , typeof(Enumerations) , "AdminTypeEnumFromString" , "AdminTypeEnumToString" )]
        public Enumerations.AdminTypeEnum AdminType
        {
            get
            {
                return (m_AdminType);
            }
            set
            {
                m_AdminType = (value);
                NotifyPropertyChanged("AdminType");

            }
        }
        [ElementInfoSeqEnumMndAttribute ( "UnitType" , "" , null , typeof(Enumerations) , "AdminUnitTypeEnumFromString" , "AdminUnitTypeEnumToString" )]
        public Enumerations.AdminUnitTypeEnum UnitType
        {
            get
            {
                return (m_UnitType);
            }
            set
            {
                m_UnitType = (value);
                NotifyPropertyChanged("UnitType");

            }
        }
        [ElementInfoSeqEnumMndAttribute ( "FocusPicture" , "" , null , typeof(Enumerations) , "FocusPictureTypeEnumFromString" , "FocusPictureTypeEnumToString" )]
        public Enumerations.FocusPictureTypeEnum FocusPicture
        {
            get
            {
                return (m_FocusPicture);
            }
            set
            {
                m_FocusPicture = (value);
                NotifyPropertyChanged("FocusPicture");

            }
        }
        /// <summary>
        /// Mandatory integer checked at position 22; Init sets it to 0.
        /// </summary>
        [ElementInfoSeqPrimMndAttribute ( "DisplayDecimals" , "" , null , Conversions.ConversionType.XmlInteger , null , WhitespaceUtils . WhitespaceRule . Collapse , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1" )]
        public BigInteger DisplayDecimals
        {
            get
            {
                return (m_DisplayDecimals);
            }
            set
            {
                CheckElementRestriction(22, value);

                m_DisplayDecimals = (value);
                NotifyPropertyChanged("DisplayDecimals");

            }
        }
        /// <summary>
        /// Mandatory child like DefaultValue, renamed to Color on assignment.
        /// </summary>
        [ElementInfoSeqClsMndAttribute ( "Color" , "" , XmlObjectBase.XmlElementType.XmlComplex , typeof(ColorType) , true )]
        public ColorType Color
        {
            get
            {
                return (m_Color);
            }
            set
            {
                Throw_IfPropertyIsNull(value, "Color");
                if (value != null)
                {
                    SetElementName((XmlObjectBase)value, "Color");
                }

                m_Color = value;
                NotifyPropertyChanged("Color");

            }
        }
        [ElementInfoSeqEnumMndAttribute ( "DrugId" , "" , null , typeof(Enumerations) , "DrugEnumFromString" , "DrugEnumToString" )]
        public Enumerations.DrugEnum DrugId
        {
            get
            {
                return (m_DrugId);
            }
            set
            {
                m_DrugId = (value);
                NotifyPropertyChanged("DrugId");

            }
        }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/DrugFile";
            }
        }
    /// <summary>
    /// Returns the instance itself as its XmlObjectBase view.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return (this);
    }
}
}
