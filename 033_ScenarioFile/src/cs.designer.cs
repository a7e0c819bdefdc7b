using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;
using LiquidTechnologies.Runtime.Net40;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using System;
namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "DrugInfusionConditionType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
	public class DrugInfusionConditionType : XmlCommonBase, IDrugConditionType, XmlObjectInterface, ICloneable, ISimpleConditionType, IConditionType
	{
		protected Enumerations.TransitionEnum m_Transition;
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected uint m_NextExecutionElementStorageId;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_Response;
		protected string m_IdToTest;
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected bool m_IsValidMustBeTrueFor_Seconds;
		protected uint m_MustBeTrueFor_Seconds;
		protected bool m_IsValidTimeout_Seconds;
		protected uint m_Timeout_Seconds;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout;
		protected bool m_IsValidTypeOfTimeout;
		protected bool m_IsValidTimerId;
		protected string m_TimerId;
		protected bool m_IsValidRouteEnumId;
		protected string m_RouteEnumId;
		protected bool m_WhenStarted;
		public DrugInfusionConditionType()
		{
			this._elementName = "DrugInfusionConditionType";
			this.Init();
		}
		public DrugInfusionConditionType(string elementName)
		{
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			this.m_Transition = Enumerations.TransitionEnum.NONE;
			this.m_IsValidTransition = true;
			this.m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
			this.m_IsValidNextExecutionElementStorageId = true;
			this.m_Description = null;
			this.m_Response = null;
			this.m_IdToTest = "";
			this.m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
			this.m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
			this.m_IsValidMustBeTrueFor_Seconds = true;
			this.m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
			this.m_IsValidTimeout_Seconds = true;
			this.m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
			this.m_IsValidTypeOfTimeout = true;
			this.m_TimerId = "";
			this.m_IsValidTimerId = false;
			this.m_RouteEnumId = "";
			this.m_IsValidRouteEnumId = false;
			this.m_WhenStarted = false;
		}
		public override object Clone()
		{
			DrugInfusionConditionType DrugInfusionConditionType_C = new DrugInfusionConditionType(this._elementName);
			DrugInfusionConditionType_C.m_Transition = this.m_Transition;
			DrugInfusionConditionType_C.m_IsValidTransition = this.m_IsValidTransition;
			DrugInfusionConditionType_C.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
			DrugInfusionConditionType_C.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;
			DrugInfusionConditionType_C.m_Description = null;
			if (this.m_Description != null)
			{
				DrugInfusionConditionType_C.m_Description = (TranslatableStringType)this.m_Description.Clone();
			}
			DrugInfusionConditionType_C.m_Response = null;
			if (this.m_Response != null)
			{
				DrugInfusionConditionType_C.m_Response = (ResponseGroupType)this.m_Response.Clone();
			}
			DrugInfusionConditionType_C.m_IdToTest = this.m_IdToTest;
			DrugInfusionConditionType_C.m_TrueWhen = this.m_TrueWhen;
			DrugInfusionConditionType_C.m_MustBeTrueFor_Seconds = this.m_MustBeTrueFor_Seconds;
			DrugInfusionConditionType_C.m_IsValidMustBeTrueFor_Seconds = this.m_IsValidMustBeTrueFor_Seconds;
			DrugInfusionConditionType_C.m_Timeout_Seconds = this.m_Timeout_Seconds;
			DrugInfusionConditionType_C.m_IsValidTimeout_Seconds = this.m_IsValidTimeout_Seconds;
			DrugInfusionConditionType_C.m_TypeOfTimeout = this.m_TypeOfTimeout;
			DrugInfusionConditionType_C.m_IsValidTypeOfTimeout = this.m_IsValidTypeOfTimeout;
			DrugInfusionConditionType_C.m_TimerId = this.m_TimerId;
			DrugInfusionConditionType_C.m_IsValidTimerId = this.m_IsValidTimerId;
			DrugInfusionConditionType_C.m_RouteEnumId = this.m_RouteEnumId;
			DrugInfusionConditionType_C.m_IsValidRouteEnumId = this.m_IsValidRouteEnumId;
			DrugInfusionConditionType_C.m_WhenStarted = this.m_WhenStarted;
			return DrugInfusionConditionType_C;
		}
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		[AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public Enumerations.TransitionEnum Transition
		{
			get
			{
				if (!this.m_IsValidTransition)
				{
					throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
				}
				return this.m_Transition;
			}
			set
			{
				this.m_Transition = value;
				this.m_IsValidTransition = true;
				this.NotifyPropertyChanged("Transition");
			}
		}
		public bool IsValidTransition
		{
			get
			{
				return this.m_IsValidTransition;
			}
			set
			{
				if (value != this.m_IsValidTransition)
				{
					this.Transition = Enumerations.TransitionEnum.NONE;
					this.m_IsValidTransition = value;
				}
			}
		}
		[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.UInt4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint NextExecutionElementStorageId
		{
			get
			{
				if (!this.m_IsValidNextExecutionElementStorageId)
				{
					throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
				}
				return this.m_NextExecutionElementStorageId;
			}
			set
			{
				this.CheckAttributeRestriction(1, value);
				this.m_IsValidNextExecutionElementStorageId = true;
				this.m_NextExecutionElementStorageId = value;
				this.NotifyPropertyChanged("NextExecutionElementStorageId");
			}
		}
		public bool IsValidNextExecutionElementStorageId
		{
			get
			{
				return this.m_IsValidNextExecutionElementStorageId;
			}
			set
			{
				if (value != this.m_IsValidNextExecutionElementStorageId)
				{
					this.NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
					this.m_IsValidNextExecutionElementStorageId = value;
				}
			}
		}
		[ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.Local, typeof(TranslatableStringType))]
		public TranslatableStringType Description
		{
			get
			{
				return this.m_Description;
			}
			set
			{
				if (value == null)
				{
					this.m_Description = null;
				}
				else
				{
					this.SetElementName(value, "Description");
					this.m_Description = value;
				}
				this.NotifyPropertyChanged("Description");
			}
		}
		[ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.Local, typeof(ResponseGroupType))]
		public ResponseGroupType Response
		{
			get
			{
				return this.m_Response;
			}
			set
			{
				if (value == null)
				{
					this.m_Response = null;
				}
				else
				{
					this.SetElementName(value, "Response");
					this.m_Response = value;
				}
				this.NotifyPropertyChanged("Response");
			}
		}
		[AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.AsciiString, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string IdToTest
		{
			get
			{
				return this.m_IdToTest;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				this.CheckAttributeRestriction(2, value);
				this.m_IdToTest = value;
				this.NotifyPropertyChanged("IdToTest");
			}
		}
		[AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
		public Enumerations.TrueWhenEnum TrueWhen
		{
			get
			{
				return this.m_TrueWhen;
			}
			set
			{
				this.m_TrueWhen = value;
				this.NotifyPropertyChanged("TrueWhen");
			}
		}
		[AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.UInt4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint MustBeTrueFor_Seconds
		{
			get
			{
				if (!this.m_IsValidMustBeTrueFor_Seconds)
				{
					throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
				}
				return this.m_MustBeTrueFor_Seconds;
			}
			set
			{
				this.CheckAttributeRestriction(4, value);
				this.m_IsValidMustBeTrueFor_Seconds = true;
				this.m_MustBeTrueFor_Seconds = value;
				this.NotifyPropertyChanged("MustBeTrueFor_Seconds");
			}
		}
		public bool IsValidMustBeTrueFor_Seconds
		{
			get
			{
				return this.m_IsValidMustBeTrueFor_Seconds;
			}
			set
			{
				if (value != this.m_IsValidMustBeTrueFor_Seconds)
				{
					this.MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
					this.m_IsValidMustBeTrueFor_Seconds = value;
				}
			}
		}
		[AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.UInt4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Timeout_Seconds
		{
			get
			{
				if (!this.m_IsValidTimeout_Seconds)
				{
					throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
				}
				return this.m_Timeout_Seconds;
			}
			set
			{
				this.CheckAttributeRestriction(5, value);
				this.m_IsValidTimeout_Seconds = true;
				this.m_Timeout_Seconds = value;
				this.NotifyPropertyChanged("Timeout_Seconds");
			}
		}
		public bool IsValidTimeout_Seconds
		{
			get
			{
				return this.m_IsValidTimeout_Seconds;
			}
			set
			{
				if (value != this.m_IsValidTimeout_Seconds)
				{
					this.Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
					this.m_IsValidTimeout_Seconds = value;
				}
			}
		}
		[AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
		public Enumerations.TimeoutEnum TypeOfTimeout
		{
			get
			{
				if (!this.m_IsValidTypeOfTimeout)
				{
					throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
				}
				return this.m_TypeOfTimeout;
			}
			set
			{
				this.m_TypeOfTimeout = value;
				this.m_IsValidTypeOfTimeout = true;
				this.NotifyPropertyChanged("TypeOfTimeout");
			}
		}
		public bool IsValidTypeOfTimeout
		{
			get
			{
				return this.m_IsValidTypeOfTimeout;
			}
			set
			{
				if (value != this.m_IsValidTypeOfTimeout)
				{
					this.TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
					this.m_IsValidTypeOfTimeout = value;
				}
			}
		}
		[AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.AsciiString, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string TimerId
		{
			get
			{
				if (!this.m_IsValidTimerId)
				{
					throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
				}
				return this.m_TimerId;
			}
			set
			{
				this.CheckAttributeRestriction(7, value);
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidTimerId = true;
				this.m_TimerId = value;
				this.NotifyPropertyChanged("TimerId");
			}
		}
		public bool IsValidTimerId
		{
			get
			{
				return this.m_IsValidTimerId;
			}
			set
			{
				if (value != this.m_IsValidTimerId)
				{
					this.TimerId = "";
					this.m_IsValidTimerId = value;
				}
			}
		}
		[AttributeInfoPrimitive("RouteEnumId", "", "IsValidRouteEnumId", Conversions.ConversionType.AsciiString, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string RouteEnumId
		{
			get
			{
				if (!this.m_IsValidRouteEnumId)
				{
					throw new LtInvalidStateException("The Property RouteEnumId is not valid. Set RouteEnumIdValid = true");
				}
				return this.m_RouteEnumId;
			}
			set
			{
				this.CheckAttributeRestriction(8, value);
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidRouteEnumId = true;
				this.m_RouteEnumId = value;
				this.NotifyPropertyChanged("RouteEnumId");
			}
		}
		public bool IsValidRouteEnumId
		{
			get
			{
				return this.m_IsValidRouteEnumId;
			}
			set
			{
				if (value != this.m_IsValidRouteEnumId)
				{
					this.RouteEnumId = "";
					this.m_IsValidRouteEnumId = value;
				}
			}
		}
		[AttributeInfoPrimitive("WhenStarted", "", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool WhenStarted
		{
			get
			{
				return this.m_WhenStarted;
			}
			set
			{
				this.CheckAttributeRestriction(9, value);
				this.m_WhenStarted = value;
				this.NotifyPropertyChanged("WhenStarted");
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
namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "ElementLayoutExtensionType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
	public class ElementLayoutExtensionType : XmlCommonBase
	{
		protected Element m_AnyElement;
		public ElementLayoutExtensionType()
		{
			this._elementName = "ElementLayoutExtensionType";
			this.Init();
		}
		public ElementLayoutExtensionType(string elementName)
		{
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			this.m_AnyElement = null;
		}
		public override object Clone()
		{
			ElementLayoutExtensionType ElementLayoutExtensionType_C = new ElementLayoutExtensionType(this._elementName);
			ElementLayoutExtensionType_C.m_AnyElement = null;
			if (this.m_AnyElement != null)
			{
				ElementLayoutExtensionType_C.m_AnyElement = (Element)this.m_AnyElement.Clone();
			}
			return ElementLayoutExtensionType_C;
		}
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		[ElementInfoSeqUntpdOpt("AnyElement", "", "##any", "http://www.zalrevel.com/Scenario")]
		public Element AnyElement
		{
			get
			{
				return this.m_AnyElement;
			}
			set
			{
				if (value != null)
				{
					XmlObjectBase.TestNamespace(value.Namespace, "##any", "http://www.zalrevel.com/Scenario");
				}
				this.m_AnyElement = value;
				this.NotifyPropertyChanged("AnyElement");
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
namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "ElementLayoutsType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
	public class ElementLayoutsType : XmlCommonBase
	{
		protected bool m_IsValidVersion;
		protected uint m_Version;
		protected XmlObjectCollection<ElementLayoutType> m_ElementLayoutCol;
		public ElementLayoutsType()
		{
			this._elementName = "ElementLayoutsType";
			this.Init();
		}
		public ElementLayoutsType(string elementName)
		{
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			this.m_Version = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
			this.m_IsValidVersion = true;
			this.m_ElementLayoutCol = new XmlObjectCollection<ElementLayoutType>("ElementLayout", "", 1, -1, false);
		}
		public override object Clone()
		{
			ElementLayoutsType ElementLayoutsType_C = new ElementLayoutsType(this._elementName);
			ElementLayoutsType_C.m_Version = this.m_Version;
			ElementLayoutsType_C.m_IsValidVersion = this.m_IsValidVersion;
			foreach (ElementLayoutType ElementLayoutType_L in this.m_ElementLayoutCol)
			{
				ElementLayoutsType_C.m_ElementLayoutCol.Add((ElementLayoutType)ElementLayoutType_L.Clone());
			}
			return ElementLayoutsType_C;
		}
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
		[AttributeInfoPrimitive("Version", "", "IsValidVersion", Conversions.ConversionType.UInt4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Version
		{
			get
			{
				if (!this.m_IsValidVersion)
				{
					throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
				}
				return this.m_Version;
			}
			set
			{
				this.CheckAttributeRestriction(0, value);
				this.m_IsValidVersion = true;
				this.m_Version = value;
				this.NotifyPropertyChanged("Version");
			}
		}
		public bool IsValidVersion
		{
			get
			{
				return this.m_IsValidVersion;
			}
			set
			{
				if (value != this.m_IsValidVersion)
				{
					this.Version = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
					this.m_IsValidVersion = value;
				}
			}
		}
		[ElementInfoSeqClsCol("ElementLayout", "", XmlObjectBase.XmlElementType.Local)]
		public XmlObjectCollection<ElementLayoutType> ElementLayoutCol
		{
			get
			{
				return this.m_ElementLayoutCol;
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
