/*
 * Models the AedTimeFirstCompression element as an optional string attribute "value" and an
 * optional enumerated attribute "unit", with element text kept in PrimitiveValue. Each attribute
 * has a validity flag. The plain setters raise the flag, the IsValid setters reset the value
 * whenever the flag changes, and the getters throw LtInvalidStateException while the flag is
 * false. Namespace and TargetNamespace are both empty, so neither the element nor its attributes
 * carry a namespace.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
	// Main Type: AedTimeFirstCompression
	[XmlObjectInfo(XmlElementGroupType.Sequence, XmlElementType.Element, "AedTimeFirstCompression", "", true, false, Conversions.ConversionType.type_string, null, false)]
	public class AedTimeFirstCompression : XmlCommonBase
	{
		/// <summary>
		/// The defaults are no value, unit None, both flags false and empty text. The write to the
		/// Registration field is there so that class's static registration runs before the object
		/// is used.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			this._primitiveValue = "";
		}

		public AedTimeFirstCompression()
		{
			_elementName = "AedTimeFirstCompression";
			this.Init();
		}

		public AedTimeFirstCompression(string elementName)
		{
			_elementName = elementName;
			this.Init();
		}
		/// <summary>
		/// The copy keeps the element name, including one passed in through the string constructor,
		/// and takes the fields after Init has reset them.
		/// </summary>
		public override object Clone()
		{
			return new AedTimeFirstCompression(_elementName){m_Value = m_Value, m_IsValidValue = m_IsValidValue, m_Unit = m_Unit, m_IsValidUnit = m_IsValidUnit, _primitiveValue = _primitiveValue};
		}

		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}

		protected bool m_IsValidValue;
		protected string m_Value;
		//////////////////////////////////////////////////////////////////
		// Property: Value
		//////////////////////////////////////////////////////////////////
		[AttributeInfoPrimitive("value", "", "IsValidValue", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		////////////////////////////////////////////////////////////////
		public string Value
		{
			get	
			{
				if (!m_IsValidValue)
				{
					throw new LiquidTechnologies.Runtime.Silverlight50.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value; 
			}
			set {
				CheckAttributeRestriction(0, value); // Attribute 0
				value = LiquidTechnologies.Runtime.Silverlight50.WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value=value;			
			}
		}

		public bool IsValidValue
		{
			get
			{
				return m_IsValidValue;
			}
			// Nothing changes when the flag already matches, so an existing value survives a
			// repeated set. Otherwise the value is reset to "" and the requested flag is stored
			// last.
			set {
				if (value != m_IsValidValue)
				{
					Value="";
					m_IsValidValue = value;
				}
			}
		}

		

		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		//////////////////////////////////////////////////////////////////
		// Property: Unit
		//////////////////////////////////////////////////////////////////
		[AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		////////////////////////////////////////////////////////////////
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				if (!m_IsValidUnit)
				{
					throw new LiquidTechnologies.Runtime.Silverlight50.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
			set {
			m_Unit =value;
			m_IsValidUnit = true;}
		}

		public bool IsValidUnit
		{
			get
			{
				return m_IsValidUnit;
			}
			// Unit = None goes through the Unit setter, which sets the flag to true, so the
			// requested flag is written afterwards. Turning the flag off leaves None stored and
			// makes the Unit getter throw.
			set {
				if (value != m_IsValidUnit)
				{
					Unit=Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}

		

		protected string _primitiveValue;
		public string PrimitiveValue
		{
			get
			{
			 return _primitiveValue;
			}
			set
			{
			_primitiveValue = WhitespaceUtils.Preserve(value);
			}
		}

		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}

	}
}
