using System;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.InSequence, XmlObjectBase.XmlElementType.LocalElement, "SingleValueResponseType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
	public class SingleValueResponseType : XmlCommonBase, IResponseType
	{
		protected bool m_IsValidDelay_Seconds;
		protected uint m_Delay_Seconds;
		protected string m_Id;
		protected string m_NewValue;
		protected Enumerations.SetTypeEnum m_SetType;
		protected bool m_IsValidSetType;
		protected bool m_IsValidSetDuration_Seconds;
		protected uint m_SetDuration_Seconds;
		protected Enumerations.TrendCurveEnum m_SetDurationCurveType;
		protected bool m_IsValidSetDurationCurveType;
		protected bool m_IsValidSetBackAfter_Seconds;
		protected uint m_SetBackAfter_Seconds;
		protected bool m_IsValidSetBackDuration_Seconds;
		protected uint m_SetBackDuration_Seconds;
		protected Enumerations.TrendCurveEnum m_SetBackDurationCurveType;
		protected bool m_IsValidSetBackDurationCurveType;

		/// <summary>Initialises an instance of the SingleValueResponseType class</summary>
		public SingleValueResponseType()
		{
			_elementName = "SingleValueResponseType";
			Init();
		}
		/// <summary>Initialises an instance of the SingleValueResponseType class using the specified element name</summary>
		/// <param name="elementName">The element name</param>
		public SingleValueResponseType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#region Init
		/// <summary>Initialises the object</summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_Delay_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidDelay_Seconds = true;
			m_Id = ("");
			m_NewValue = ("");
			m_SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE;
			m_IsValidSetType = true;
			m_SetDuration_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidSetDuration_Seconds = true;
			m_SetDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;
			m_IsValidSetDurationCurveType = true;
			m_SetBackAfter_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidSetBackAfter_Seconds = true;
			m_SetBackDuration_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidSetBackDuration_Seconds = true;
			m_SetBackDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;
			m_IsValidSetBackDurationCurveType = true;
		}
		#endregion
		#region Clone
		/// <summary>Creates a clone of the SingleValueResponseType object</summary>
		/// <returns>The object clone</returns>
		public override object Clone()
		{
			SingleValueResponseType v = new SingleValueResponseType(_elementName);

			v.m_Delay_Seconds = m_Delay_Seconds;
			v.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
			v.m_Id = m_Id;
			v.m_NewValue = m_NewValue;
			v.m_SetType = m_SetType;
			v.m_IsValidSetType = m_IsValidSetType;
			v.m_SetDuration_Seconds = m_SetDuration_Seconds;
			v.m_IsValidSetDuration_Seconds = m_IsValidSetDuration_Seconds;
			v.m_SetDurationCurveType = m_SetDurationCurveType;
			v.m_IsValidSetDurationCurveType = m_IsValidSetDurationCurveType;
			v.m_SetBackAfter_Seconds = m_SetBackAfter_Seconds;
			v.m_IsValidSetBackAfter_Seconds = m_IsValidSetBackAfter_Seconds;
			v.m_SetBackDuration_Seconds = m_SetBackDuration_Seconds;
			v.m_IsValidSetBackDuration_Seconds = m_IsValidSetBackDuration_Seconds;
			v.m_SetBackDurationCurveType = m_SetBackDurationCurveType;
			v.m_IsValidSetBackDurationCurveType = m_IsValidSetBackDurationCurveType;
			return v;
		}
		#endregion
		#region Type Specific Code

		#endregion
		#region Target Namespace
		/// <summary>Declares the Namespace of this object.</summary>
		/// <value>The target namespace</value>
		protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
		#endregion
		#region Delay_Seconds
		/// <summary>Gets/sets the value of the Delay_Seconds attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("Delay_Seconds", "", "IsValidDelay_Seconds",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Delay_Seconds
		{
			get
			{
				if (!m_IsValidDelay_Seconds)
				{
					throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
				}
				return m_Delay_Seconds;
			}
			set
			{
				CheckAttributeRestriction(0, value);
				m_IsValidDelay_Seconds = true;
				m_Delay_Seconds = value;
				NotifyPropertyChanged("Delay_Seconds");
			}
		}
		/// <summary>Flags if the value of the Delay_Seconds attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidDelay_Seconds
		{
			get
			{
				return m_IsValidDelay_Seconds;
			}
			set
			{
				if (value != m_IsValidDelay_Seconds)
				{
					Delay_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);;
					m_IsValidDelay_Seconds = value;
				}
			}
		}
		#endregion
		#region Id
		/// <summary>Gets/sets the value of the Id attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(1, value);
				m_Id = value;
				NotifyPropertyChanged("Id");
			}
		}
		#endregion
		#region NewValue
		/// <summary>Gets/sets the value of the NewValue attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("NewValue", "",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string NewValue
		{
			get
			{
				return m_NewValue;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2, value);
				m_NewValue = value;
				NotifyPropertyChanged("NewValue");
			}
		}
		#endregion
		#region SetType
		/// <summary>Gets/sets the value of the SetType attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoEnumAttribute("SetType", "", "IsValidSetType", typeof(Enumerations), "SetTypeEnumFromString", "SetTypeEnumToString", "SET_ABSOLUTE")]
		public Enumerations.SetTypeEnum SetType
		{
			get
			{
				if (!m_IsValidSetType)
				{
					throw new LtInvalidStateException("The Property SetType is not valid. Set SetTypeValid = true");
				}
				return m_SetType;
			}
			set
			{
				m_SetType = value;
				m_IsValidSetType = true;
				NotifyPropertyChanged("SetType");
			}
		}
		/// <summary>Flags if the value of the SetType attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidSetType
		{
			get
			{
				return m_IsValidSetType;
			}
			set
			{
				if (value != m_IsValidSetType)
				{
					SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE;;
					m_IsValidSetType = value;
				}
			}
		}
		#endregion
		#region SetDuration_Seconds
		/// <summary>Gets/sets the value of the SetDuration_Seconds attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("SetDuration_Seconds", "", "IsValidSetDuration_Seconds",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint SetDuration_Seconds
		{
			get
			{
				if (!m_IsValidSetDuration_Seconds)
				{
					throw new LtInvalidStateException("The Property SetDuration_Seconds is not valid. Set SetDuration_SecondsValid = true");
				}
				return m_SetDuration_Seconds;
			}
			set
			{
				CheckAttributeRestriction(4, value);
				m_IsValidSetDuration_Seconds = true;
				m_SetDuration_Seconds = value;
				NotifyPropertyChanged("SetDuration_Seconds");
			}
		}
		/// <summary>Flags if the value of the SetDuration_Seconds attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidSetDuration_Seconds
		{
			get
			{
				return m_IsValidSetDuration_Seconds;
			}
			set
			{
				if (value != m_IsValidSetDuration_Seconds)
				{
					SetDuration_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);;
					m_IsValidSetDuration_Seconds = value;
				}
			}
		}
		#endregion
		#region SetDurationCurveType
		/// <summary>Gets/sets the value of the SetDurationCurveType attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoEnumAttribute("SetDurationCurveType", "", "IsValidSetDurationCurveType", typeof(Enumerations), "TrendCurveEnumFromString", "TrendCurveEnumToString", "LINEAR")]
		public Enumerations.TrendCurveEnum SetDurationCurveType
		{
			get
			{
				if (!m_IsValidSetDurationCurveType)
				{
					throw new LtInvalidStateException("The Property SetDurationCurveType is not valid. Set SetDurationCurveTypeValid = true");
				}
				return m_SetDurationCurveType;
			}
			set
			{
				m_SetDurationCurveType = value;
				m_IsValidSetDurationCurveType = true;
				NotifyPropertyChanged("SetDurationCurveType");
			}
		}
		/// <summary>Flags if the value of the SetDurationCurveType attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidSetDurationCurveType
		{
			get
			{
				return m_IsValidSetDurationCurveType;
			}
			set
			{
				if (value != m_IsValidSetDurationCurveType)
				{
					SetDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;;
					m_IsValidSetDurationCurveType = value;
				}
			}
		}
		#endregion
		#region SetBackAfter_Seconds
		/// <summary>Gets/sets the value of the SetBackAfter_Seconds attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("SetBackAfter_Seconds", "", "IsValidSetBackAfter_Seconds",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint SetBackAfter_Seconds
		{
			get
			{
				if (!m_IsValidSetBackAfter_Seconds)
				{
					throw new LtInvalidStateException("The Property SetBackAfter_Seconds is not valid. Set SetBackAfter_SecondsValid = true");
				}
				return m_SetBackAfter_Seconds;
			}
			set
			{
				CheckAttributeRestriction(6, value);
				m_IsValidSetBackAfter_Seconds = true;
				m_SetBackAfter_Seconds = value;
				NotifyPropertyChanged("SetBackAfter_Seconds");
			}
		}
		/// <summary>Flags if the value of the SetBackAfter_Seconds attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidSetBackAfter_Seconds
		{
			get
			{
				return m_IsValidSetBackAfter_Seconds;
			}
			set
			{
				if (value != m_IsValidSetBackAfter_Seconds)
				{
					SetBackAfter_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);;
					m_IsValidSetBackAfter_Seconds = value;
				}
			}
		}
		#endregion
		#region SetBackDuration_Seconds
		/// <summary>Gets/sets the value of the SetBackDuration_Seconds attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoPrimitiveAttribute("SetBackDuration_Seconds", "", "IsValidSetBackDuration_Seconds",  LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint SetBackDuration_Seconds
		{
			get
			{
				if (!m_IsValidSetBackDuration_Seconds)
				{
					throw new LtInvalidStateException("The Property SetBackDuration_Seconds is not valid. Set SetBackDuration_SecondsValid = true");
				}
				return m_SetBackDuration_Seconds;
			}
			set
			{
				CheckAttributeRestriction(7, value);
				m_IsValidSetBackDuration_Seconds = true;
				m_SetBackDuration_Seconds = value;
				NotifyPropertyChanged("SetBackDuration_Seconds");
			}
		}
		/// <summary>Flags if the value of the SetBackDuration_Seconds attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidSetBackDuration_Seconds
		{
			get
			{
				return m_IsValidSetBackDuration_Seconds;
			}
			set
			{
				if (value != m_IsValidSetBackDuration_Seconds)
				{
					SetBackDuration_Seconds = LiquidTechnologies.Runtime.Net40.Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);;
					m_IsValidSetBackDuration_Seconds = value;
				}
			}
		}
		#endregion
		#region SetBackDurationCurveType
		/// <summary>Gets/sets the value of the SetBackDurationCurveType attribute</summary>
		/// <value>The attribute value</value>
		[AttributeInfoEnumAttribute("SetBackDurationCurveType", "", "IsValidSetBackDurationCurveType", typeof(Enumerations), "TrendCurveEnumFromString", "TrendCurveEnumToString", "LINEAR")]
		public Enumerations.TrendCurveEnum SetBackDurationCurveType
		{
			get
			{
				if (!m_IsValidSetBackDurationCurveType)
				{
					throw new LtInvalidStateException("The Property SetBackDurationCurveType is not valid. Set SetBackDurationCurveTypeValid = true");
				}
				return m_SetBackDurationCurveType;
			}
			set
			{
				m_SetBackDurationCurveType = value;
				m_IsValidSetBackDurationCurveType = true;
				NotifyPropertyChanged("SetBackDurationCurveType");
			}
		}
		/// <summary>Flags if the value of the SetBackDurationCurveType attribute is valid</summary>
		/// <remarks>You must set the value to true before you set the value of the attribute or you will get an LtInvalidStateException exception</remarks>
		/// <value>A flag specifying the state of the attribute</value>
		public bool IsValidSetBackDurationCurveType
		{
			get
			{
				return m_IsValidSetBackDurationCurveType;
			}
			set
			{
				if (value != m_IsValidSetBackDurationCurveType)
				{
					SetBackDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;;
					m_IsValidSetBackDurationCurveType = value;
				}
			}
		}
		#endregion
		#region Namespace
		/// <summary>Gets the namespace of this object.</summary>
		/// <value>The namespace</value>
		public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
		#endregion
		#region GetBase
		/// <summary>Gets the base object</summary>
		/// <returns>This object</returns>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		#endregion
	}
}
