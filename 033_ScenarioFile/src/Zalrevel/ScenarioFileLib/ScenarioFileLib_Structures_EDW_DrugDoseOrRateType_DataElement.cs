/*
 * Holds the attributes of a drug dose or rate element: default, minimum and maximum values, a
 * conversion factor, display decimals, whether the value is relative to patient weight, and an
 * infusion rate unit. The five double attributes have no validity flag and read as 0 until
 * assigned. IsRelativePatientWeight starts valid as false, while InfusionRateUnit starts invalid,
 * so its getter throws until it is set. Setters run CheckAttributeRestriction, store the value and
 * raise NotifyPropertyChanged, and Clone copies every field without going through them.
 */
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Unlike DrugConditionType, it implements no interface and carries only attributes, with no
	/// child elements.
	/// </summary>
	[global::LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "DrugDoseOrRateType", "http://www.zalrevel.com/Scenario", true, false, global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_none, null, false)]
	public class DrugDoseOrRateType:global::Zalrevel.ScenarioFile.XmlCommonBase
	{
		/// <summary>
		/// The setters do not compare MinValue, MaxValue and DefaultValue with each other, so no
		/// ordering between them is enforced here.
		/// </summary>
		protected double m_DefaultValue;
		protected double m_MinValue;
		protected double m_MaxValue;
		protected double m_ConversionFactorToISO;
		protected bool m_IsValidIsRelativePatientWeight;
		protected bool m_IsRelativePatientWeight;
		protected double m_DisplayDecimals;
		protected bool m_IsValidInfusionRateUnit;
		protected string m_InfusionRateUnit;
		public DrugDoseOrRateType():base()
		{
			_elementName = @"DrugDoseOrRateType";
			Init();
		}

		public DrugDoseOrRateType(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			// Each construction writes 0 to the same static field that DrugConditionType also
			// resets.
			global::Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_DefaultValue = 0d;
			m_MinValue = 0d;
			m_MaxValue = 0d;
			m_ConversionFactorToISO = 0d;
			// Parses "false" into the bool default. IsValidIsRelativePatientWeight restores the
			// same value when its flag changes.
			m_IsRelativePatientWeight = Conversions.booleanFromString(@"false", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidIsRelativePatientWeight = true;
			m_DisplayDecimals = 0d;
			m_InfusionRateUnit = @"";
			m_IsValidInfusionRateUnit = false;
		}

		/// <summary>
		/// Every field is a value type or a string, so this object-initialiser copy is complete and
		/// shares nothing mutable with the original. Assigning the fields directly skips
		/// restriction checks and change notifications.
		/// </summary>
		public override object Clone()
		{
			return new DrugDoseOrRateType(_elementName) {m_DefaultValue = m_DefaultValue, m_MinValue = m_MinValue, m_MaxValue = m_MaxValue, m_ConversionFactorToISO = m_ConversionFactorToISO, m_IsRelativePatientWeight = m_IsRelativePatientWeight, m_IsValidIsRelativePatientWeight = m_IsValidIsRelativePatientWeight, m_DisplayDecimals = m_DisplayDecimals, m_InfusionRateUnit = m_InfusionRateUnit, m_IsValidInfusionRateUnit = m_IsValidInfusionRateUnit};
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// A double attribute with no validity flag, so the getter never throws. If
		/// CheckAttributeRestriction throws, the field keeps its old value because the store comes
		/// after it.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("DefaultValue", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_r8, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public double DefaultValue
		{
			get
			{
				return m_DefaultValue;
			}
			set
			{
				CheckAttributeRestriction(0, value);
				m_DefaultValue = value;
				NotifyPropertyChanged("DefaultValue");
			}
		}

		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MinValue", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_r8, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public double MinValue
		{
			get
			{
				return m_MinValue;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				m_MinValue = value;
				NotifyPropertyChanged("MinValue");
			}
		}

		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MaxValue", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_r8, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public double MaxValue
		{
			get
			{
				return m_MaxValue;
			}
			set
			{
				CheckAttributeRestriction(2, value);
				m_MaxValue = value;
				NotifyPropertyChanged("MaxValue");
			}
		}

		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("ConversionFactorToISO", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_r8, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public double ConversionFactorToISO
		{
			get
			{
				return m_ConversionFactorToISO;
			}
			set
			{
				CheckAttributeRestriction(3, value);
				m_ConversionFactorToISO = value;
				NotifyPropertyChanged("ConversionFactorToISO");
			}
		}

		/// <summary>
		/// An optional boolean. Any assignment, false included, marks it valid, and the getter
		/// throws only after the flag has been cleared.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("IsRelativePatientWeight", "", "IsValidIsRelativePatientWeight", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_boolean, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool IsRelativePatientWeight
		{
			get
			{
				if (!m_IsValidIsRelativePatientWeight)
				{
					throw new LtInvalidStateException("The Property IsRelativePatientWeight is not valid. Set IsRelativePatientWeightValid = true");
				}
				return m_IsRelativePatientWeight;
			}
			set
			{
				CheckAttributeRestriction(4, value);
				m_IsValidIsRelativePatientWeight = true;
				m_IsRelativePatientWeight = value;
				NotifyPropertyChanged("IsRelativePatientWeight");
			}
		}

		/// <summary>
		/// When the flag changes, it first assigns false through the setter and then stores the
		/// requested flag. For example, with the value true, setting the flag false and then true
		/// reads back false.
		/// </summary>
		public bool IsValidIsRelativePatientWeight
		{
			get
			{
				return m_IsValidIsRelativePatientWeight;
			}
			set
			{
				if (value != m_IsValidIsRelativePatientWeight)
				{
					IsRelativePatientWeight = Conversions.booleanFromString(@"false", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidIsRelativePatientWeight = value;
				}
			}
		}

		/// <summary>
		/// Stored as a double like the other numeric attributes. The setter does no rounding and no
		/// integer check.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("DisplayDecimals", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_r8, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public double DisplayDecimals
		{
			get
			{
				return m_DisplayDecimals;
			}
			set
			{
				CheckAttributeRestriction(5, value);
				m_DisplayDecimals = value;
				NotifyPropertyChanged("DisplayDecimals");
			}
		}

		/// <summary>
		/// The restriction check sees the raw value, before WhitespaceUtils.Preserve. Reading
		/// before assignment throws because Init leaves the flag false.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("InfusionRateUnit", "", "IsValidInfusionRateUnit", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_string, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string InfusionRateUnit
		{
			get
			{
				if (!m_IsValidInfusionRateUnit)
				{
					throw new LtInvalidStateException("The Property InfusionRateUnit is not valid. Set InfusionRateUnitValid = true");
				}
				return m_InfusionRateUnit;
			}
			set
			{
				CheckAttributeRestriction(6, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidInfusionRateUnit = true;
				m_InfusionRateUnit = value;
				NotifyPropertyChanged("InfusionRateUnit");
			}
		}

		/// <summary>
		/// Resets the unit to the empty string whenever the flag changes, so re-enabling the flag
		/// does not bring back an earlier unit.
		/// </summary>
		public bool IsValidInfusionRateUnit
		{
			get
			{
				return m_IsValidInfusionRateUnit;
			}
			set
			{
				if (value != m_IsValidInfusionRateUnit)
				{
					InfusionRateUnit = @"";
					m_IsValidInfusionRateUnit = value;
				}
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
		/// Returns this instance itself as the runtime base object.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
