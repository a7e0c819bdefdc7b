using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;



namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element , "DrugEventType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null , false)]
    public class DrugEventType : XmlCommonBase, IEventType, ICloneable, IViewItemType
    {
        public DrugEventType()
        {
              this._elementName = "DrugEventType";
             Init();
        }

        public DrugEventType(string elementName)
        {
              this._elementName = elementName;
             Init();
        }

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
            m_Key = 0U;
            m_IsValidKey = false;
            m_MediaFileName = "";
            m_IsValidMediaFileName = false;
            m_MediaHeight = 0U;
            m_IsValidMediaHeight = false;
            m_MediaWidth = 0U;
            m_IsValidMediaWidth = false;
            m_Keywords = null;
            m_Roles = null;
            m_InstructorProperties = null;
            m_LogMessage = null;
            m_ShowAsSimple = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidShowAsSimple = true;
            m_AllowReportWithoutValue = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidAllowReportWithoutValue = true;
            m_DrugAdminCol = new XmlObjectCollection<DrugAdminType>("DrugAdmin" , "" , 0 , -1  , false);
			 
            m_IsValidAllowReportWithoutValue = true;
         
        }

        /// <summary>Clones this object producing a totally new copy of it.</summary>
        /// <returns>A clone of the current <see cref="System.ICloneable"/></returns>
        public override object Clone()
        {
            DrugEventType targetObj = new DrugEventType ( this._elementName);

            targetObj.m_Id = m_Id;
            targetObj.m_Alias = m_Alias;
            targetObj.m_IsValidAlias = m_IsValidAlias;
            targetObj.m_Lang = m_Lang;
            targetObj.m_IsValidLang = m_IsValidLang;
            targetObj.m_Description = m_Description;
            targetObj.m_IsValidDescription = m_IsValidDescription;
            targetObj.m_Key = m_Key;
            targetObj.m_IsValidKey = m_IsValidKey;
            targetObj.m_MediaFileName = m_MediaFileName;
            targetObj.m_IsValidMediaFileName = m_IsValidMediaFileName;
            targetObj.m_MediaHeight = m_MediaHeight;
            targetObj.m_IsValidMediaHeight = m_IsValidMediaHeight;
            targetObj.m_MediaWidth = m_MediaWidth;
            targetObj.m_IsValidMediaWidth = m_IsValidMediaWidth;
            targetObj.m_Keywords = null ;
            if (m_Keywords != null)
            {
                targetObj.m_Keywords = (KeywordsType)((XmlObjectBase)m_Keywords).Clone();
            }
            targetObj.m_Roles = null ;
            if (m_Roles != null)
            {
                targetObj.m_Roles = (RolesType)((XmlObjectBase)m_Roles).Clone();
            }
            targetObj.m_InstructorProperties = null ;
            if (m_InstructorProperties != null)
            {
                targetObj.m_InstructorProperties = (InstructorPropertiesType)((XmlObjectBase)m_InstructorProperties).Clone();
            }
            targetObj.m_LogMessage = null ;
            if (m_LogMessage != null)
            {
                targetObj.m_LogMessage = (TranslatableStringType)((XmlObjectBase)m_LogMessage).Clone();
            }
            targetObj.m_ShowAsSimple = m_ShowAsSimple;
            targetObj.m_IsValidShowAsSimple = m_IsValidShowAsSimple;
            targetObj.m_AllowReportWithoutValue = m_AllowReportWithoutValue;
            targetObj.m_IsValidAllowReportWithoutValue = m_IsValidAllowReportWithoutValue;
				 
            foreach( DrugAdminType item in m_DrugAdminCol)
            {
                targetObj.m_DrugAdminCol.Add((DrugAdminType)((XmlObjectBase)item).Clone());
            }

            return targetObj;
        }



 
		protected override string TargetNamespace
		{
			get
			{
					return "http://www.zalrevel.com/Scenario";
			}
		}


        protected string m_Id;
        [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public string Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);

                CheckAttributeRestriction(0,value);
    
                m_Id = value;
                NotifyPropertyChanged("Id");
            }
        }

        protected string m_Alias;
        protected bool m_IsValidAlias;
        [AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public string Alias
        {
            get
            {
                if (!m_IsValidAlias)
                {
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                }

                return m_Alias; 
            }
            set
            {
                CheckAttributeRestriction(1,value);
    
                value = WhitespaceUtils.Preserve(value);
    
                m_IsValidAlias = true;
                m_Alias = value;
                NotifyPropertyChanged("Alias");
            }
        }

        public bool IsValidAlias 
        {
            get
            {
                return m_IsValidAlias;
            }
            set
            {
                if (value != m_IsValidAlias)
                {
                    Alias = "";
                    m_IsValidAlias = value;
                }
            }
        }

        protected string m_Lang;
        protected bool m_IsValidLang;
        [AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public string Lang
        {
            get
            {
                if (!m_IsValidLang)
                {
                    throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                }

                return m_Lang; 
            }
            set
            {
                CheckAttributeRestriction(2,value);
    
                value = WhitespaceUtils.Preserve(value);
    
                m_IsValidLang = true;
                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }

        public bool IsValidLang 
        {
            get
            {
                return m_IsValidLang;
            }
            set
            {
                if (value != m_IsValidLang)
                {
                    Lang = "";
                    m_IsValidLang = value;
                }
            }
        }

        protected string m_Description;
        protected bool m_IsValidDescription;
        [AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public string Description
        {
            get
            {
                if (!m_IsValidDescription)
                {
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                }

                return m_Description; 
            }
            set
            {
                CheckAttributeRestriction(3,value);
    
                value = WhitespaceUtils.Preserve(value);
    
                m_IsValidDescription = true;
                m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public bool IsValidDescription 
        {
            get
            {
                return m_IsValidDescription;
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

        protected uint m_Key;
        protected bool m_IsValidKey;
        [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public uint Key
        {
            get
            {
                if (!m_IsValidKey)
                {
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                }

                return m_Key; 
            }
            set
            {
                CheckAttributeRestriction(4,value);
    
    
                m_IsValidKey = true;
                m_Key = value;
                NotifyPropertyChanged("Key");
            }
        }

        public bool IsValidKey 
        {
            get
            {
                return m_IsValidKey;
            }
            set
            {
                if (value != m_IsValidKey)
                {
                    Key = 0U;
                    m_IsValidKey = value;
                }
            }
        }

        protected string m_MediaFileName;
        protected bool m_IsValidMediaFileName;
        [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public string MediaFileName
        {
            get
            {
                if (!m_IsValidMediaFileName)
                {
                    throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                }

                return m_MediaFileName; 
            }
            set
            {
                CheckAttributeRestriction(5,value);
    
                value = WhitespaceUtils.Preserve(value);
    
                m_IsValidMediaFileName = true;
                m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            }
        }

        public bool IsValidMediaFileName 
        {
            get
            {
                return m_IsValidMediaFileName;
            }
            set
            {
                if (value != m_IsValidMediaFileName)
                {
                    MediaFileName = "";
                    m_IsValidMediaFileName = value;
                }
            }
        }

        protected uint m_MediaHeight;
        protected bool m_IsValidMediaHeight;
        [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public uint MediaHeight
        {
            get
            {
                if (!m_IsValidMediaHeight)
                {
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                }

                return m_MediaHeight; 
            }
            set
            {
                CheckAttributeRestriction(6,value);
    
    
                m_IsValidMediaHeight = true;
                m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            }
        }

        public bool IsValidMediaHeight 
        {
            get
            {
                return m_IsValidMediaHeight;
            }
            set
            {
                if (value != m_IsValidMediaHeight)
                {
                    MediaHeight = 0U;
                    m_IsValidMediaHeight = value;
                }
            }
        }

        protected uint m_MediaWidth;
        protected bool m_IsValidMediaWidth;
        [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public uint MediaWidth
        {
            get
            {
                if (!m_IsValidMediaWidth)
                {
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                }

                return m_MediaWidth; 
            }
            set
            {
                CheckAttributeRestriction(7,value);
    
    
                m_IsValidMediaWidth = true;
                m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            }
        }

        public bool IsValidMediaWidth 
        {
            get
            {
                return m_IsValidMediaWidth;
            }
            set
            {
                if (value != m_IsValidMediaWidth)
                {
                    MediaWidth = 0U;
                    m_IsValidMediaWidth = value;
                }
            }
        }

        protected KeywordsType m_Keywords;
        [ElementInfoSeqClsOpt(@"Keywords", @"", XmlElementType.Element, typeof(KeywordsType))]
		public KeywordsType Keywords
        {
            get
            {
                return m_Keywords;	
            }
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

        protected RolesType m_Roles;
        [ElementInfoSeqClsOpt(@"Roles", @"", XmlElementType.Element, typeof(RolesType))]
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

        protected InstructorPropertiesType m_InstructorProperties;
        [ElementInfoSeqClsOpt(@"InstructorProperties", @"", XmlElementType.Element, typeof(InstructorPropertiesType))]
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

        protected TranslatableStringType m_LogMessage;
        [ElementInfoSeqClsOpt(@"LogMessage", @"", XmlElementType.Element, typeof(TranslatableStringType))]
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

        protected bool m_ShowAsSimple;
        protected bool m_IsValidShowAsSimple;
        [AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public bool ShowAsSimple
        {
            get
            {
                if (!m_IsValidShowAsSimple)
                {
                    throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                }

                return m_ShowAsSimple; 
            }
            set
            {
                CheckAttributeRestriction(8,value);
    
                m_IsValidShowAsSimple = true;
                m_ShowAsSimple = value;
                NotifyPropertyChanged("ShowAsSimple");
            }
        }

        public bool IsValidShowAsSimple 
        {
            get
            {
                return m_IsValidShowAsSimple;
            }
            set
            {
                if (value != m_IsValidShowAsSimple)
                {
                    ShowAsSimple = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidShowAsSimple = value;
                }
            }
        }

        protected bool m_AllowReportWithoutValue;
        protected bool m_IsValidAllowReportWithoutValue;
        [AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
        public bool AllowReportWithoutValue
        {
            get
            {
                if (!m_IsValidAllowReportWithoutValue)
                {
                    throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                }

                return m_AllowReportWithoutValue; 
            }
            set
            {
                CheckAttributeRestriction(9,value);
    
                m_IsValidAllowReportWithoutValue = true;
                m_AllowReportWithoutValue = value;
                NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }

        public bool IsValidAllowReportWithoutValue 
        {
            get
            {
                return m_IsValidAllowReportWithoutValue;
            }
            set
            {
                if (value != m_IsValidAllowReportWithoutValue)
                {
                    AllowReportWithoutValue = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidAllowReportWithoutValue = value;
                }
            }
        }

        protected XmlObjectCollection<DrugAdminType> m_DrugAdminCol;
        [ElementInfoSeqClsCol(@"DrugAdmin", @"", XmlElementType.Element)]
		public XmlObjectCollection<DrugAdminType> DrugAdminCol
        {
            get
            {
                return m_DrugAdminCol;
            }
        }
		
      


		public override string Namespace
		{
			get
			{
					return "http://www.zalrevel.com/Scenario";
			}
		}

	    public override XmlObjectBase GetBase() 
		{
            return this;
        }	
    }

}
