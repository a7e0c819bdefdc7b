#pragma warning disable 1591
namespace Zalrevel.SimulationLib
{
	using System;
	using System.ComponentModel;
	using LiquidTechnologies.Runtime.Net40;
	
	/// <summary>Simulation</summary>
	[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(pXmlElementGroup = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.LtNone, pXmlEnclosingGroup = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.LtNone, pElementName = @"Simulation", pElementNamespace = @"")]
	public class Simulation : XmlCommonBase
	{
		protected bool m_IsValidCreated;
		protected LiquidTechnologies.Runtime.Net40.XmlDateTime m_Created;
		protected bool m_IsValidActive;
		protected bool m_Active;
		protected string m_SimulationName;
		protected string m_Description;
		protected bool m_IsValidServerName;
		protected string m_ServerName;
		protected bool m_IsValidServerId;
		protected string m_ServerId;
		protected bool m_IsValidCourseName;
		protected string m_CourseName;
		protected bool m_IsValidClassName;
		protected string m_ClassName;
		protected bool m_IsValidSerNum;
		protected string m_SerNum;
		protected bool m_IsValidLifeTimeInfo;
		protected string m_LifeTimeInfo;
		protected bool m_IsValidVersionInfo;
		protected string m_VersionInfo;
		protected Recordings m_Recordings;
		protected bool m_IsValidProductId;
		protected string m_ProductId;
		protected bool m_IsValidBrandingId;
		protected string m_BrandingId;
		protected bool m_IsValidSkillsScenarioType;
		protected string m_SkillsScenarioType;
		public Simulation()
		{
			_elementName = @"Simulation";
			Init();
		}
		public Simulation(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Created = new LiquidTechnologies.Runtime.Net40.XmlDateTime(LiquidTechnologies.Runtime.Net40.XmlDateTime.DateType.XmlDate);
			m_IsValidCreated = false;
			m_Active = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString(@"false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidActive = true;
			m_SimulationName = @"";
			m_Description = @"";
			m_ServerName = @"";
			m_IsValidServerName = false;
			m_ServerId = @"";
			m_IsValidServerId = false;
			m_CourseName = @"";
			m_IsValidCourseName = false;
			m_ClassName = @"";
			m_IsValidClassName = false;
			m_SerNum = @"";
			m_IsValidSerNum = false;
			m_LifeTimeInfo = @"";
			m_IsValidLifeTimeInfo = false;
			m_VersionInfo = @"";
			m_IsValidVersionInfo = false;
			m_Recordings = null;
			m_ProductId = @"";
			m_IsValidProductId = false;
			m_BrandingId = @"";
			m_IsValidBrandingId = false;
			m_SkillsScenarioType = @"";
			m_IsValidSkillsScenarioType = false;
		}
		public override object Clone()
		{
			Simulation val = new Simulation(_elementName);
			val.m_Created = (LiquidTechnologies.Runtime.Net40.XmlDateTime)m_Created.Clone();
			val.m_IsValidCreated = m_IsValidCreated;
			val.m_Active = m_Active;
			val.m_IsValidActive = m_IsValidActive;
			val.m_SimulationName = m_SimulationName;
			val.m_Description = m_Description;
			val.m_ServerName = m_ServerName;
			val.m_IsValidServerName = m_IsValidServerName;
			val.m_ServerId = m_ServerId;
			val.m_IsValidServerId = m_IsValidServerId;
			val.m_CourseName = m_CourseName;
			val.m_IsValidCourseName = m_IsValidCourseName;
			val.m_ClassName = m_ClassName;
			val.m_IsValidClassName = m_IsValidClassName;
			val.m_SerNum = m_SerNum;
			val.m_IsValidSerNum = m_IsValidSerNum;
			val.m_LifeTimeInfo = m_LifeTimeInfo;
			val.m_IsValidLifeTimeInfo = m_IsValidLifeTimeInfo;
			val.m_VersionInfo = m_VersionInfo;
			val.m_IsValidVersionInfo = m_IsValidVersionInfo;
			val.m_Recordings = null;
			if (m_Recordings != null)
			{
				val.m_Recordings = (Recordings)m_Recordings.Clone();
			}
			val.m_ProductId = m_ProductId;
			val.m_IsValidProductId = m_IsValidProductId;
			val.m_BrandingId = m_BrandingId;
			val.m_IsValidBrandingId = m_IsValidBrandingId;
			val.m_SkillsScenarioType = m_SkillsScenarioType;
			val.m_IsValidSkillsScenarioType = m_IsValidSkillsScenarioType;
			return val;
		}
		///<summary>Namespace for element</summary>
		protected override string TargetNamespace
		{
			get
			{
				return @"";
			}
		}
		///<summary>Created</summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(pXmlAttributeName = @"Created", pXmlAttributeNamespace = @"", pValidityFlag = @"IsValidCreated", pVersion = "-1", pDeprecated = "-1", pConstCType = @"", pDefaultValue = null, pConstValue = null, pAttributeConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Date, pAttributeWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse)]
		public LiquidTechnologies.Runtime.Net40.XmlDateTime Created
		{
			get
			{
				if (!m_IsValidCreated)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Created is not valid. Set CreatedValid = true");
				}
				return m_Created;
			}
			set
			{
				CheckAttributeRestriction(0, value);
				m_IsValidCreated = true;
				m_Created.SetDateTime(value, m_Created.Type);
				NotifyPropertyChanged("Created");
			}
		}
		///<summary>CreatedValidity</summary>
		public bool IsValidCreated
		{
			get
			{
				return m_IsValidCreated;
			}
			set
			{
				if (value != m_IsValidCreated)
				{
					this.Created = new LiquidTechnologies.Runtime.Net40.XmlDateTime(LiquidTechnologies.Runtime.Net40.XmlDateTime.DateType.XmlDate);
					m_IsValidCreated = value;
				}
			}
		} 
		///<summary>Active</summary>
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(pXmlAttributeName = @"Active", pXmlAttributeNamespace = @"", pValidityFlag = @"IsValidActive", pVersion = "-1", pDeprecated = "-1", pConstCType = @"", pDefaultValue = @"false", pConstValue = null, pAttributeConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Boolean, pAttributeWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse)]
		public bool Active
		{
			get
			{
				if (!m_IsValidActive)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Active is not valid. Set ActiveValid = true");
				}
				return m_Active;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				m_IsValidActive = true;
				m_Active = value;
				NotifyPropertyChanged("Active");
			}
		}
		///<summary>ActiveValidity</summary>
		public bool IsValidActive
		{
			get
			{
				return m_IsValidActive;
			}
			set
			{
				if (value != m_IsValidActive)
				{
					this.Active = LiquidTechnologies.Runtime.Net40.Conversions.booleanFromString(@"false", LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidActive = value;
				}
			}
		} 
		///<summary>Name</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMnd(pXmlElementName = @"SimulationName", pXmlElementNamespace = @"", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string SimulationName
		{
			get
			{
				return m_SimulationName;
			}
			set
			{
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				CheckElementRestriction(0, value);
				m_SimulationName = value;
				NotifyPropertyChanged("SimulationName");
			}
		} 
		///<summary>Description</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimMnd(pXmlElementName = @"Description", pXmlElementNamespace = @"", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				CheckElementRestriction(1, value);
				m_Description = value;
				NotifyPropertyChanged("Description");
			}
		} 
		///<summary>ServerName</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"ServerName", pXmlElementNamespace = @"", pValidityFlag = @"IsValidServerName", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string ServerName
		{
			get
			{
				if (!m_IsValidServerName)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property ServerName is not valid. Set ServerNameValid = true");
				}
				return m_ServerName;
			}
			set
			{
				CheckElementRestriction(2, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidServerName = true;
				m_ServerName = value;
				NotifyPropertyChanged("ServerName");
			}
		}
		///<summary>ServerNameValidity</summary>
		public bool IsValidServerName
		{
			get
			{
				return m_IsValidServerName;
			}
			set
			{
				if (value != m_IsValidServerName)
				{
					this.ServerName = @"";
					m_IsValidServerName = value;
				}
			}
		} 
		///<summary>ServerId</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"ServerId", pXmlElementNamespace = @"", pValidityFlag = @"IsValidServerId", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string ServerId
		{
			get
			{
				if (!m_IsValidServerId)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property ServerId is not valid. Set ServerIdValid = true");
				}
				return m_ServerId;
			}
			set
			{
				CheckElementRestriction(3, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidServerId = true;
				m_ServerId = value;
				NotifyPropertyChanged("ServerId");
			}
		}
		///<summary>ServerIdValidity</summary>
		public bool IsValidServerId
		{
			get
			{
				return m_IsValidServerId;
			}
			set
			{
				if (value != m_IsValidServerId)
				{
					this.ServerId = @"";
					m_IsValidServerId = value;
				}
			}
		} 
		///<summary>CourseName</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"CourseName", pXmlElementNamespace = @"", pValidityFlag = @"IsValidCourseName", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string CourseName
		{
			get
			{
				if (!m_IsValidCourseName)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property CourseName is not valid. Set CourseNameValid = true");
				}
				return m_CourseName;
			}
			set
			{
				CheckElementRestriction(4, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidCourseName = true;
				m_CourseName = value;
				NotifyPropertyChanged("CourseName");
			}
		}
		///<summary>CourseNameValidity</summary>
		public bool IsValidCourseName
		{
			get
			{
				return m_IsValidCourseName;
			}
			set
			{
				if (value != m_IsValidCourseName)
				{
					this.CourseName = @"";
					m_IsValidCourseName = value;
				}
			}
		} 
		///<summary>ClassName</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"ClassName", pXmlElementNamespace = @"", pValidityFlag = @"IsValidClassName", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string ClassName
		{
			get
			{
				if (!m_IsValidClassName)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property ClassName is not valid. Set ClassNameValid = true");
				}
				return m_ClassName;
			}
			set
			{
				CheckElementRestriction(5, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidClassName = true;
				m_ClassName = value;
				NotifyPropertyChanged("ClassName");
			}
		}
		///<summary>ClassNameValidity</summary>
		public bool IsValidClassName
		{
			get
			{
				return m_IsValidClassName;
			}
			set
			{
				if (value != m_IsValidClassName)
				{
					this.ClassName = @"";
					m_IsValidClassName = value;
				}
			}
		} 
		///<summary>SerNum</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"SerNum", pXmlElementNamespace = @"", pValidityFlag = @"IsValidSerNum", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string SerNum
		{
			get
			{
				if (!m_IsValidSerNum)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property SerNum is not valid. Set SerNumValid = true");
				}
				return m_SerNum;
			}
			set
			{
				CheckElementRestriction(6, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidSerNum = true;
				m_SerNum = value;
				NotifyPropertyChanged("SerNum");
			}
		}
		///<summary>SerNumValidity</summary>
		public bool IsValidSerNum
		{
			get
			{
				return m_IsValidSerNum;
			}
			set
			{
				if (value != m_IsValidSerNum)
				{
					this.SerNum = @"";
					m_IsValidSerNum = value;
				}
			}
		} 
		///<summary>LifeTimeInfo</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"LifeTimeInfo", pXmlElementNamespace = @"", pValidityFlag = @"IsValidLifeTimeInfo", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string LifeTimeInfo
		{
			get
			{
				if (!m_IsValidLifeTimeInfo)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property LifeTimeInfo is not valid. Set LifeTimeInfoValid = true");
				}
				return m_LifeTimeInfo;
			}
			set
			{
				CheckElementRestriction(7, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidLifeTimeInfo = true;
				m_LifeTimeInfo = value;
				NotifyPropertyChanged("LifeTimeInfo");
			}
		}
		///<summary>LifeTimeInfoValidity</summary>
		public bool IsValidLifeTimeInfo
		{
			get
			{
				return m_IsValidLifeTimeInfo;
			}
			set
			{
				if (value != m_IsValidLifeTimeInfo)
				{
					this.LifeTimeInfo = @"";
					m_IsValidLifeTimeInfo = value;
				}
			}
		} 
		///<summary>VersionInfo</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"VersionInfo", pXmlElementNamespace = @"", pValidityFlag = @"IsValidVersionInfo", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string VersionInfo
		{
			get
			{
				if (!m_IsValidVersionInfo)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property VersionInfo is not valid. Set VersionInfoValid = true");
				}
				return m_VersionInfo;
			}
			set
			{
				CheckElementRestriction(8, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidVersionInfo = true;
				m_VersionInfo = value;
				NotifyPropertyChanged("VersionInfo");
			}
		}
		///<summary>VersionInfoValidity</summary>
		public bool IsValidVersionInfo
		{
			get
			{
				return m_IsValidVersionInfo;
			}
			set
			{
				if (value != m_IsValidVersionInfo)
				{
					this.VersionInfo = @"";
					m_IsValidVersionInfo = value;
				}
			}
		} 
		///<summary>Recordings</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOpt(pXmlElementName = @"Recordings", pXmlElementNamespace = @"", pXmlElementType = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.LtNone, pType = typeof(Recordings))]
		public Recordings Recordings
		{
			get
			{
				return m_Recordings;
			}
			set
			{
				if (value == null)
				{
					m_Recordings = null;
				}
				else
				{
					SetElementName(value, @"Recordings");
					m_Recordings = value;
				}
				NotifyPropertyChanged("Recordings");
			}
		} 
		///<summary>ProductId</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"ProductId", pXmlElementNamespace = @"", pValidityFlag = @"IsValidProductId", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string ProductId
		{
			get
			{
				if (!m_IsValidProductId)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property ProductId is not valid. Set ProductIdValid = true");
				}
				return m_ProductId;
			}
			set
			{
				CheckElementRestriction(10, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidProductId = true;
				m_ProductId = value;
				NotifyPropertyChanged("ProductId");
			}
		}
		///<summary>ProductIdValidity</summary>
		public bool IsValidProductId
		{
			get
			{
				return m_IsValidProductId;
			}
			set
			{
				if (value != m_IsValidProductId)
				{
					this.ProductId = @"";
					m_IsValidProductId = value;
				}
			}
		} 
		///<summary>BrandingId</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"BrandingId", pXmlElementNamespace = @"", pValidityFlag = @"IsValidBrandingId", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string BrandingId
		{
			get
			{
				if (!m_IsValidBrandingId)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property BrandingId is not valid. Set BrandingIdValid = true");
				}
				return m_BrandingId;
			}
			set
			{
				CheckElementRestriction(11, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidBrandingId = true;
				m_BrandingId = value;
				NotifyPropertyChanged("BrandingId");
			}
		}
		///<summary>BrandingIdValidity</summary>
		public bool IsValidBrandingId
		{
			get
			{
				return m_IsValidBrandingId;
			}
			set
			{
				if (value != m_IsValidBrandingId)
				{
					this.BrandingId = @"";
					m_IsValidBrandingId = value;
				}
			}
		} 
		///<summary>SkillsScenarioType</summary>
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqPrimOpt(pXmlElementName = @"SkillsScenarioType", pXmlElementNamespace = @"", pValidityFlag = @"IsValidSkillsScenarioType", pMax = "-1", pMin = "-1", pDeprecated = "-1", pVersion = "-1", pConstCType = null, pDefaultValue = null, pConstValue = null, pElementConversion = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.StringValue, pSetMethodName = null, pElementWhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve)]
		public string SkillsScenarioType
		{
			get
			{
				if (!m_IsValidSkillsScenarioType)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property SkillsScenarioType is not valid. Set SkillsScenarioTypeValid = true");
				}
				return m_SkillsScenarioType;
			}
			set
			{
				CheckElementRestriction(12, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidSkillsScenarioType = true;
				m_SkillsScenarioType = value;
				NotifyPropertyChanged("SkillsScenarioType");
			}
		}
		///<summary>SkillsScenarioTypeValidity</summary>
		public bool IsValidSkillsScenarioType
		{
			get
			{
				return m_IsValidSkillsScenarioType;
			}
			set
			{
				if (value != m_IsValidSkillsScenarioType)
				{
					this.SkillsScenarioType = @"";
					m_IsValidSkillsScenarioType = value;
				}
			}
		} 
		///<summary>Namespace</summary>
		public override string Namespace
		{
			get
			{
				return @"";
			}
		}
		///<summary>Base object</summary>
		public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
#pragma warning restore 1591
