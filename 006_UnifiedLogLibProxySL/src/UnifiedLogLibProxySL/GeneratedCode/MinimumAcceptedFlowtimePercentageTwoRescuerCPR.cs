using System;
using LiquidTechnologies.Runtime.Silverlight50;
using ConversionType = LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Silverlight50.WhitespaceUtils.WhitespaceRule;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Element whose text content is held in PrimitiveValue. It carries two optional attributes,
    /// "value" and "unit", each with its own validity flag.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Default, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR", "", true, false, ConversionType.String, null, false)]
	public class MinimumAcceptedFlowtimePercentageTwoRescuerCPR : XmlCommonBase
	{
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		
		#region constructors
		
		public MinimumAcceptedFlowtimePercentageTwoRescuerCPR()
		{
			_elementName = "MinimumAcceptedFlowtimePercentageTwoRescuerCPR";
			Init();
		}
		
		public MinimumAcceptedFlowtimePercentageTwoRescuerCPR(String elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		#endregion
		
		protected override void Init()
		{
			LiquidTechnologies.Runtime.Silverlight50.Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue = "";
		}
		
		/// <summary>
		/// All fields are strings or value types, so this member-wise copy gives an independent
		/// object.
		/// </summary>
		public override Object Clone()
		{
			MinimumAcceptedFlowtimePercentageTwoRescuerCPR Retval = new MinimumAcceptedFlowtimePercentageTwoRescuerCPR(this._elementName);
			Retval.m_Value = this.m_Value;
			Retval.m_IsValidValue = this.m_IsValidValue;
			Retval.m_Unit = this.m_Unit;
			Retval.m_IsValidUnit = this.m_IsValidUnit;
			Retval._primitiveValue = this._primitiveValue;
			return Retval;
		}

		protected override string TargetNamespace { get { return "";}}
		
		[AttributeInfoPrimitive("value", "", "IsValidValue", ConversionType.String, null, WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String Value
		{
			set
			{
				// The flag is set only after CheckAttributeRestriction returns, so a rejected
				// value leaves the previous value and flag intact.
				CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
			get
			{
				// Throws until either Value or IsValidValue = true has been set.
				if (!m_IsValidValue) throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true"); 
				return m_Value;
			}
		}
		
		/// <summary>
		///       This property is part of the functionality provided for optional attribute value. It is used to specify/indicate whether the Property value contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidValue 
		{
			set
			{
				if (value != m_IsValidValue)
				{
					// Reset first, then store the flag, because the Value setter forces the flag
					// to true. Turning the flag on from off yields "".
					Value = "";
					m_IsValidValue = value;
				}
			}
			get
			{
				return m_IsValidValue;
			}
		}

		[AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit
		{
			set
			{
				// No restriction check here: any enum member, None included, becomes valid.
				m_Unit = value;
				m_IsValidUnit = true;
			}
			get
			{
				if (!m_IsValidUnit) throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true"); 
				return m_Unit;
			}
		}
		
		/// <summary>
		///       This property is part of the functionality provided for optional attribute unit. It is used to specify/indicate whether the Property unit contains a valid value, i.e. if the value contained in this Property is valid and may therefore be sent.
		/// </summary>
		public bool IsValidUnit 
		{
			set
			{
				if (value != m_IsValidUnit)
				{
					// After a toggle in either direction, the stored unit is None.
					Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
			get
			{
				return m_IsValidUnit;
			}
		}
		
		/// <summary>
		/// PrimitiveValue has no validity flag and is never checked. It starts as "" from Init.
		/// </summary>
		public String PrimitiveValue
		{
			set
			{
				_primitiveValue = WhitespaceUtils.Preserve(value);
			}
			get
			{
				return _primitiveValue;
			}
		}
		
		public override string Namespace { get { return "";}}
		
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
