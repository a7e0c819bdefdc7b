namespace Zalrevel.ScenarioFileLib
{
    using LiquidTechnologies.Runtime.Net40;

    [XmlObjectInfo(XmlElementGroupType.XMLElementTypeElementOnly, XmlElementType.XMLElementTypeComplex, "IntEventType", "http://www.zalrevel.com/Scenario", true, true, global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.vtByteArray, null, false)]
    public class IntEventType : global::Zalrevel.ScenarioFile.XmlCommonBase, IValueEventType
    {
        #region Variable Declarations
        protected string m_Id;
        protected bool m_IsValidAlias;
            /// <summary>
            /// Alias for Name.
            /// No Whitespace handling requested
            /// </summary>
        protected string m_Alias;
        protected bool m_IsValidLang;
            /// <summary>
            /// Culture Restriction for Translatable String.
            /// No Whitespace handling requested
            /// </summary>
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
        protected KeywordsType m_Keywords;
        protected RolesType m_Roles;
        protected InstructorPropertiesType m_InstructorProperties;
        protected TranslatableStringType m_LogMessage;
        protected bool m_IsValidFilterTag;
        protected string m_FilterTag;
        protected bool m_IsValidAllowReportWithoutValue;
        protected bool m_AllowReportWithoutValue;
        protected bool m_IsValidShowAsSimple;
        protected bool m_ShowAsSimple;
        protected bool m_IsValidUnit;
        protected string m_Unit;
        protected UnsetEventType m_UnsetEvent;
        protected bool m_IsValidPreselectedValue;
        protected int m_PreselectedValue;
        protected int m_MaxValue;
        protected int m_MinValue;
        protected bool m_IsValidStepSize;
        protected int m_StepSize;
        protected TranslatableStringType m_Explanation;
        #endregion //Variable Declarations
        /// <summary>
        /// Constructor, 1/2
        /// </summary>
        public IntEventType()
        {
            _elementName = "IntEventType";
            Init();
        }


        /// <summary>
        /// Constructor, 2/2
        /// </summary>
        /// <param name="elementName">Element Name</param>
        public IntEventType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        ///Initialize all member variables
        /// </summary>
        protected override void Init()
        {
            global::Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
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
            m_FilterTag = "";
            m_IsValidFilterTag = false;

            {
                m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.removeWhitespace);
                m_IsValidAllowReportWithoutValue = true;
            }

            {
                m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.removeWhitespace);
                m_IsValidShowAsSimple = true;
            }
            m_Unit = "";
            m_IsValidUnit = false;
            m_UnsetEvent = null;
            m_PreselectedValue = 0;
            m_IsValidPreselectedValue = false;
            m_MaxValue = 0;
            m_MinValue = 0;

            {
                m_StepSize = Conversions.i4FromString("1", WhitespaceUtils.WhitespaceRule.removeWhitespace);
                m_IsValidStepSize = true;
            }
            m_Explanation = null;
        }

        /// <summary>
        /// Member Cloning
        /// </summary>
        /// <returns>IntEventType</returns>
        public override object Clone()
        {
            IntEventType retObj = new IntEventType(_elementName);
            retObj.m_Id =  m_Id ;
            retObj.m_Alias =  m_Alias ;
            retObj.m_IsValidAlias = m_IsValidAlias;
            retObj.m_Lang =  m_Lang ;
            retObj.m_IsValidLang = m_IsValidLang;
            retObj.m_Description =  m_Description ;
            retObj.m_IsValidDescription = m_IsValidDescription;
            retObj.m_Key =  m_Key ;
            retObj.m_IsValidKey = m_IsValidKey;
            retObj.m_MediaFileName =  m_MediaFileName ;
            retObj.m_IsValidMediaFileName = m_IsValidMediaFileName;
            retObj.m_MediaHeight =  m_MediaHeight ;
            retObj.m_IsValidMediaHeight = m_IsValidMediaHeight;
            retObj.m_MediaWidth =  m_MediaWidth ;
            retObj.m_IsValidMediaWidth = m_IsValidMediaWidth;
            retObj.m_Keywords = null;
            if (m_Keywords != null)
            retObj.m_Keywords = ( KeywordsType) m_Keywords.Clone();
            retObj.m_Roles = null;
            if (m_Roles != null)
            retObj.m_Roles = ( RolesType) m_Roles.Clone();
            retObj.m_InstructorProperties = null;
            if (m_InstructorProperties != null)
            retObj.m_InstructorProperties = ( InstructorPropertiesType) m_InstructorProperties.Clone();
            retObj.m_LogMessage = null;
            if (m_LogMessage != null)
            retObj.m_LogMessage = ( TranslatableStringType) m_LogMessage.Clone();
            retObj.m_FilterTag =  m_FilterTag ;
            retObj.m_IsValidFilterTag = m_IsValidFilterTag;
            retObj.m_AllowReportWithoutValue =  m_AllowReportWithoutValue ;
            retObj.m_IsValidAllowReportWithoutValue = m_IsValidAllowReportWithoutValue;
            retObj.m_ShowAsSimple =  m_ShowAsSimple ;
            retObj.m_IsValidShowAsSimple = m_IsValidShowAsSimple;
            retObj.m_Unit =  m_Unit ;
            retObj.m_IsValidUnit = m_IsValidUnit;
            retObj.m_UnsetEvent = null;
            if (m_UnsetEvent != null)
            retObj.m_UnsetEvent = ( UnsetEventType) m_UnsetEvent.Clone();
            retObj.m_PreselectedValue =  m_PreselectedValue ;
            retObj.m_IsValidPreselectedValue = m_IsValidPreselectedValue;
            retObj.m_MaxValue =  m_MaxValue ;
            retObj.m_MinValue =  m_MinValue ;
            retObj.m_StepSize =  m_StepSize ;
            retObj.m_IsValidStepSize = m_IsValidStepSize;
            retObj.m_Explanation = null;
            if (m_Explanation != null)
            retObj.m_Explanation = ( TranslatableStringType) m_Explanation.Clone();
            return retObj;
        }
                /// <summary>
        /// The default namespace to use for this object
        /// </summary>
        protected override string TargetNamespace{get{return "http://www.zalrevel.com/Scenario";}}
               
        #region Property Methods

            /// <summary>
            /// Id
            /// </summary>
        [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario",
                                global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.vtString,
                                null,
                                global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.preserveWhiteSpace, null,
                                 "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id 
        { 
            get{ return m_Id;}
            set
            {
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);

                m_Id = value;
                NotifyPropertyChanged("Id");
            } 
        }

        /// <summary>
        /// Alias for Name, 1/2
        /// </summary>
        [AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.vtString,
                                null,
                                WhitespaceUtils.WhitespaceRule.preserveWhiteSpace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Alias 
        { 
            get 
            {
                if (m_IsValidAlias == false)
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                return m_Alias;
            }
            set
            {
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);

                m_IsValidAlias = true;

                m_Alias = value;
                NotifyPropertyChanged("Alias");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the Alias 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the Alias property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause Alias to be set to "" if the 
        /// value of Alias is not a valid value.
        /// 
        /// </summary>
        public bool IsValidAlias
        {
            get{ return m_IsValidAlias;}
            set
            {
                if (value != m_IsValidAlias)
                {
                    Alias = "";
                    m_IsValidAlias = value;
                }
            }
        }

        /// <summary>
        /// Culture Restriction for Translatable String, 1/2
        /// </summary>
        [AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.vtString,
                                null,
                                WhitespaceUtils.WhitespaceRule.preserveWhiteSpace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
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
                CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);

                m_IsValidLang = true;

                m_Lang = value;
                NotifyPropertyChanged("Lang");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the Lang 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the Lang property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause Lang to be set to "" if the 
        /// value of Lang is not a valid value.
        /// 
        /// </summary>
        public bool IsValidLang
        {
            get{ return m_IsValidLang;}
            set
            {
                if (value != m_IsValidLang)
                {
                    Lang = "";
                    m_IsValidLang = value;
                }
            }
        }
        /// <summary>
        /// Text used to describe the element to the user
        /// </summary>
        [AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.vtString,
                                null,
                                WhitespaceUtils.WhitespaceRule.preserveWhiteSpace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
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
                CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);

                m_IsValidDescription = true;

                m_Description = value;
                NotifyPropertyChanged("Description");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the Description 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the Description property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause Description to be set to "" if the 
        /// value of Description is not a valid value.
        /// 
        /// </summary>
        public bool IsValidDescription
        {
            get{ return m_IsValidDescription;}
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
        /// Key used in some translation back ends for locating the translation
        /// </summary>
        [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.vtUI4,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Key 
        { 
            get 
            {
                if (m_IsValidKey == false)
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                return m_Key;
            }
            set
            {
                CheckAttributeRestriction(4, value);

                m_IsValidKey = true;

                m_Key = value;
                NotifyPropertyChanged("Key");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the Key 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the Key property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause Key to be set to 0 if the 
        /// value of Key is not a valid value.
        /// 
        /// </summary>
        public bool IsValidKey
        {
            get{ return m_IsValidKey;}
            set
            {
                if (value != m_IsValidKey)
                {
                    Key = 0;
                    m_IsValidKey = value;
                }
            }
        }

        /// <summary>
        /// Name of media file to display
        /// </summary>
        [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.vtString,
                                null,
                                WhitespaceUtils.WhitespaceRule.preserveWhiteSpace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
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
                CheckAttributeRestriction(5, value);
                value = WhitespaceUtils.Preserve(value);

                m_IsValidMediaFileName = true;

                m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the MediaFileName 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the MediaFileName property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause MediaFileName to be set to "" if the 
        /// value of MediaFileName is not a valid value.
        /// 
        /// </summary>
        public bool IsValidMediaFileName
        {
            get{ return m_IsValidMediaFileName;}
            set
            {
                if (value != m_IsValidMediaFileName)
                {
                    MediaFileName = "";
                    m_IsValidMediaFileName = value;
                }
            }
        }

        /// <summary>
        /// The height of the displayed media element
        /// </summary>
        [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.vtUI4,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaHeight 
        { 
            get 
            {
                if (m_IsValidMediaHeight == false)
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                return m_MediaHeight;
            }
            set
            {
                CheckAttributeRestriction(6, value);

                m_IsValidMediaHeight = true;

                m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the MediaHeight 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the MediaHeight property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause MediaHeight to be set to 0 if the 
        /// value of MediaHeight is not a valid value.
        /// 
        /// </summary>
        public bool IsValidMediaHeight
        {
            get{ return m_IsValidMediaHeight;}
            set
            {
                if (value != m_IsValidMediaHeight)
                {
                    MediaHeight = 0;
                    m_IsValidMediaHeight = value;
                }
            }
        }

        /// <summary>
        /// The width of the displayed media element
        /// </summary>
        [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.vtUI4,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaWidth 
        { 
            get 
            {
                if (m_IsValidMediaWidth == false)
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                return m_MediaWidth;
            }
            set
            {
                CheckAttributeRestriction(7, value);

                m_IsValidMediaWidth = true;

                m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the MediaWidth 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the MediaWidth property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause MediaWidth to be set to 0 if the 
        /// value of MediaWidth is not a valid value.
        /// 
        /// </summary>
        public bool IsValidMediaWidth
        {
            get{ return m_IsValidMediaWidth;}
            set
            {
                if (value != m_IsValidMediaWidth)
                {
                    MediaWidth = 0;
                    m_IsValidMediaWidth = value;
                }
            }
        }

               
        /// <summary>
        /// Keywords to filter event, 1/2
        /// </summary>
        [ElementInfoSeqClsOpt("Keywords", "",
                            XmlObjectBase.XmlElementType.XMLElementTypeComplex,
                            typeof(KeywordsType) )]
        public KeywordsType Keywords 
        {
            get{ return m_Keywords;}
            set
            {
                if (value == null)
                {
                    m_Keywords = null;
                }
                else
                {
                    SetElementName(value, "Keywords");
                    m_Keywords = value;
                }
                NotifyPropertyChanged("Keywords");
            } 
        }
               
        /// <summary>
        /// Roles, 1/2
        /// </summary>
        [ElementInfoSeqClsOpt("Roles", "",
                            XmlObjectBase.XmlElementType.XMLElementTypeComplex,
                            typeof(RolesType) )]
        public RolesType Roles 
        {
            get{ return m_Roles;}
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
               
        /// <summary>
        /// Instructor Properties
        /// </summary>
        [ElementInfoSeqClsOpt("InstructorProperties", "",
                            XmlObjectBase.XmlElementType.XMLElementTypeComplex,
                            typeof(InstructorPropertiesType) )]
        public InstructorPropertiesType InstructorProperties 
        {
            get{ return m_InstructorProperties;}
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
               
        /// <summary>
        /// Text in Log Messages generated by this event, 1/2
        /// </summary>
        [ElementInfoSeqClsOpt("LogMessage", "",
                            XmlObjectBase.XmlElementType.XMLElementTypeComplex,
                            typeof(TranslatableStringType) )]
        public TranslatableStringType LogMessage 
        {
            get{ return m_LogMessage;}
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

        /// <summary>
        /// Tag to filter this event depending on choice of scenario
        /// </summary>
        [AttributeInfoPrimitive("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.vtString,
                                null,
                                WhitespaceUtils.WhitespaceRule.preserveWhiteSpace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string FilterTag 
        { 
            get 
            {
                if (m_IsValidFilterTag == false)
                    throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
                return m_FilterTag;
            }
            set
            {
                CheckAttributeRestriction(8, value);
                value = WhitespaceUtils.Preserve(value);

                m_IsValidFilterTag = true;

                m_FilterTag = value;
                NotifyPropertyChanged("FilterTag");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the FilterTag 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the FilterTag property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause FilterTag to be set to "" if the 
        /// value of FilterTag is not a valid value.
        /// 
        /// </summary>
        public bool IsValidFilterTag
        {
            get{ return m_IsValidFilterTag;}
            set
            {
                if (value != m_IsValidFilterTag)
                {
                    FilterTag = "";
                    m_IsValidFilterTag = value;
                }
            }
        }
        /// <summary>
        /// If true the instructor may choose to send this event without
        /// supplying a value in the instructor view
        /// </summary>
        [AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.vtBool,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, "false","", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool AllowReportWithoutValue 
        { 
            get 
            {
                if (m_IsValidAllowReportWithoutValue == false)
                    throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                return m_AllowReportWithoutValue;
            }
            set
            {
                CheckAttributeRestriction(9, value);

                m_IsValidAllowReportWithoutValue = true;

                m_AllowReportWithoutValue = value;
                NotifyPropertyChanged("AllowReportWithoutValue");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the AllowReportWithoutValue 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the AllowReportWithoutValue property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause AllowReportWithoutValue to be set to false if the 
        /// value of AllowReportWithoutValue is not a valid value.
        /// 
        /// </summary>
        public bool IsValidAllowReportWithoutValue
        {
            get{ return m_IsValidAllowReportWithoutValue;}
            set
            {
                if (value != m_IsValidAllowReportWithoutValue)
                {
                    AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.removeWhitespace);
                    m_IsValidAllowReportWithoutValue = value;
                }
            }
        }

        /// <summary>
        /// If this is false then unset is needed to set this value
        /// </summary>
        [AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.vtBool,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, "false","", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowAsSimple 
        { 
            get 
            {
                if (m_IsValidShowAsSimple == false)
                    throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                return m_ShowAsSimple;
            }
            set
            {
                CheckAttributeRestriction(10, value);

                m_IsValidShowAsSimple = true;

                m_ShowAsSimple = value;
                NotifyPropertyChanged("ShowAsSimple");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the ShowAsSimple 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the ShowAsSimple property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause ShowAsSimple to be set to false if the 
        /// value of ShowAsSimple is not a valid value.
        /// 
        /// </summary>
        public bool IsValidShowAsSimple
        {
            get{ return m_IsValidShowAsSimple;}
            set
            {
                if (value != m_IsValidShowAsSimple)
                {
                    ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.removeWhitespace);
                    m_IsValidShowAsSimple = value;
                }
            }
        }
        /// <summary>
        /// Displays value followed by this unit (to the right)
        /// </summary>
        [AttributeInfoPrimitive("Unit", "", "IsValidUnit", Conversions.ConversionType.vtString,
                                null,
                                WhitespaceUtils.WhitespaceRule.preserveWhiteSpace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Unit 
        { 
            get 
            {
                if (m_IsValidUnit == false)
                    throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
                return m_Unit;
            }
            set
            {
                CheckAttributeRestriction(11, value);
                value = WhitespaceUtils.Preserve(value);

                m_IsValidUnit = true;

                m_Unit = value;
                NotifyPropertyChanged("Unit");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the Unit 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the Unit property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause Unit to be set to "" if the 
        /// value of Unit is not a valid value.
        /// 
        /// </summary>
        public bool IsValidUnit
        {
            get{ return m_IsValidUnit;}
            set
            {
                if (value != m_IsValidUnit)
                {
                    Unit = "";
                    m_IsValidUnit = value;
                }
            }
        }
               
        /// <summary>
        /// Event thats sent when the value is set to unset
        /// </summary>
        [ElementInfoSeqClsOpt("UnsetEvent", "",
                            XmlObjectBase.XmlElementType.XMLElementTypeComplex,
                            typeof(UnsetEventType) )]
        public UnsetEventType UnsetEvent 
        {
            get{ return m_UnsetEvent;}
            set
            {
                if (value == null)
                {
                    m_UnsetEvent = null;
                }
                else
                {
                    SetElementName(value, "UnsetEvent");
                    m_UnsetEvent = value;
                }
                NotifyPropertyChanged("UnsetEvent");
            } 
        }

        /// <summary>
        /// Value that is initially set in the instructor view if not invalidated by the prevailing phase
        /// </summary>
        [AttributeInfoPrimitive("PreselectedValue", "", "IsValidPreselectedValue", Conversions.ConversionType.vtI4,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int PreselectedValue 
        { 
            get 
            {
                if (m_IsValidPreselectedValue == false)
                    throw new LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true");
                return m_PreselectedValue;
            }
            set
            {
                CheckAttributeRestriction(12, value);

                m_IsValidPreselectedValue = true;

                m_PreselectedValue = value;
                NotifyPropertyChanged("PreselectedValue");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the PreselectedValue 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the PreselectedValue property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause PreselectedValue to be set to 0 if the 
        /// value of PreselectedValue is not a valid value.
        /// 
        /// </summary>
        public bool IsValidPreselectedValue
        {
            get{ return m_IsValidPreselectedValue;}
            set
            {
                if (value != m_IsValidPreselectedValue)
                {
                    PreselectedValue = 0;
                    m_IsValidPreselectedValue = value;
                }
            }
        }

        /// <summary>
        /// Maximum value
        /// </summary>
        [AttributeInfoPrimitive("MaxValue", "", Conversions.ConversionType.vtI4,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int MaxValue 
        { 
            get{ return m_MaxValue;}
            set
            {
                CheckAttributeRestriction(13, value);
                
                m_MaxValue = value;
                NotifyPropertyChanged("MaxValue");
            } 
        }

        /// <summary>
        /// Minimum value
        /// </summary>
        [AttributeInfoPrimitive("MinValue", "", Conversions.ConversionType.vtI4,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, null,"", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int MinValue 
        { 
            get{ return m_MinValue;}
            set
            {
                CheckAttributeRestriction(14, value);
                
                m_MinValue = value;
                NotifyPropertyChanged("MinValue");
            } 
        }

        /// <summary>
        /// Button "+" increments value with this size
        /// </summary>
        [AttributeInfoPrimitive("StepSize", "", "IsValidStepSize", Conversions.ConversionType.vtI4,
                                null,
                                WhitespaceUtils.WhitespaceRule.removeWhitespace, "1","", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int StepSize 
        { 
            get 
            {
                if (m_IsValidStepSize == false)
                    throw new LtInvalidStateException("The Property StepSize is not valid. Set StepSizeValid = true");
                return m_StepSize;
            }
            set
            {
                CheckAttributeRestriction(15, value);

                m_IsValidStepSize = true;

                m_StepSize = value;
                NotifyPropertyChanged("StepSize");
            } 
        }
        /// <summary>
        /// This property is used to determine whether or not the StepSize 
        /// attribute is set to a valid value.  When this property returns true 
        /// , the value of the StepSize property is valid  When this property returns 
        /// false some other action is taken to determine whether or not to serialize 
        /// this item.  Setting this property to true will cause StepSize to be set to 1 if the 
        /// value of StepSize is not a valid value.
        /// 
        /// </summary>
        public bool IsValidStepSize
        {
            get{ return m_IsValidStepSize;}
            set
            {
                if (value != m_IsValidStepSize)
                {
                    StepSize = Conversions.i4FromString("1", WhitespaceUtils.WhitespaceRule.removeWhitespace);
                    m_IsValidStepSize = value;
                }
            }
        }
               
        /// <summary>
        /// Instructions and other information about this event displayed in a html-style panel
        /// </summary>
        [ElementInfoSeqClsOpt("Explanation", "",
                            XmlObjectBase.XmlElementType.XMLElementTypeComplex,
                            typeof(TranslatableStringType) )]
        public TranslatableStringType Explanation 
        {
            get{ return m_Explanation;}
            set
            {
                if (value == null)
                {
                    m_Explanation = null;
                }
                else
                {
                    SetElementName(value, "Explanation");
                    m_Explanation = value;
                }
                NotifyPropertyChanged("Explanation");
            } 
        }

        #endregion //PropertyMethods
        /// <summary>
        /// Namespace Accessor
        /// </summary>
        public override string Namespace{get{return "http://www.zalrevel.com/Scenario";}}
                /// <summary>
        /// Returns root object (this object)
        /// </summary>
        /// <returns></returns>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
