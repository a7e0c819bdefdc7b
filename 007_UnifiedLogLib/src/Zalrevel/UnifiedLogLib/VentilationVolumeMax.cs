using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Optional element with no namespace; its text content converts as a string.
	/// </summary>
	[XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.eDefault, global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.eOptional, "VentilationVolumeMax", "", true, false, global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eString, null, false)]
	public class VentilationVolumeMax : 
		XmlCommonBase
	{
		protected bool m_IsValidValue;
		protected string m_Value;
		protected global::Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		/// <summary>
		/// Initialisation/Clean-up functions
		/// </summary>
		/// <summary>
		/// Constructs a new instance of the VentilationVolumeMax Class
		/// </summary>
		public VentilationVolumeMax()
		{
			_elementName = "VentilationVolumeMax";
			// Init runs after the name is assigned and leaves it untouched while resetting every
			// other field.
			Init();
		}

		/// <summary>
		/// Constructs a new instance of the VentilationVolumeMax Class using the supplied element name
		/// </summary>
		public VentilationVolumeMax(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Initialise fields
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = global::Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";;
		}

		/// <summary>
		/// Copys all fields from an existing class instance
		/// </summary>
		public override object Clone()
		{
			// Passing the element name keeps the copy's tag; every field Init set is then replaced
			// from this instance.
			VentilationVolumeMax NewXmlObject = new VentilationVolumeMax(_elementName);
			NewXmlObject.m_Value = m_Value;
			NewXmlObject.m_IsValidValue = m_IsValidValue;
			NewXmlObject.m_Unit = m_Unit;
			NewXmlObject.m_IsValidUnit = m_IsValidUnit;
			NewXmlObject._primitiveValue = _primitiveValue;

			return NewXmlObject;
		}

		/// <summary>
		/// XML Schema Namespace
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Attribute accessor properties.
		/// </summary>
		/// <summary>
		/// The Value property gets/sets the value of the Value attribute.
		/// </summary>
		[AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.eString, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.ePreserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value
		{
			get
			{
				if (!m_IsValidValue)
				{
					// Value and Unit both start invalid after Init, so this throws until Value is
					// assigned or IsValidValue is set.
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return m_Value;
			}
			
			set
			{
				// Restriction index 0 is the value attribute; the flag and text change only once
				// both calls return.
				CheckAttributeRestriction(0, value);
				value = global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				m_IsValidValue = true;
				m_Value = value;
			}
		}

		/// <summary>
		/// The IsValidValue property gets/sets the validity of the Value attribute property.
		/// </summary>
		public bool IsValidValue
		{
			get
			{
				return m_IsValidValue;
			}
			set
			{
				// A real change goes through Value with an empty string, so the text ends empty
				// whether the flag turns on or off.
				if(value != m_IsValidValue)
				{
					Value = "";
					m_IsValidValue = value;
				}
			}
		}
		/// <summary>
		/// The Unit property gets/sets the value of the Unit attribute.
		/// </summary>
		[AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(global::Zalrevel.UnifiedLogLib.Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public global::Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit
		{
			get
			{
				if (!m_IsValidUnit)
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return m_Unit;
			}
			
			set
			{
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}

		/// <summary>
		/// The IsValidUnit property gets/sets the validity of the Unit attribute property.
		/// </summary>
		public bool IsValidUnit
		{
			get
			{
				return m_IsValidUnit;
			}
			set
			{
				if(value != m_IsValidUnit)
				{
					// Toggling resets Unit to None first; enabling therefore reports None until a
					// unit is assigned.
					Unit = global::Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}

		/// <summary>
		/// Primitive accessor properties.
		/// </summary>
		/// <summary>
		/// The PrimitiveValue property gets/sets the primitive value of the element.
		/// </summary>
		public string PrimitiveValue
		{
			get
			{
				return _primitiveValue;
			}
			
			set
			{
				// Element text is kept apart from the value attribute and has no validity flag, so
				// reading never throws.
				value = global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

				_primitiveValue = value;
			}
		}

		/// <summary>
		/// XmlObject interface Implementation
		/// </summary>

		/// <summary>
		/// The Namespace property returns the namespace of the element described by this instance of the VentilationVolumeMax class.
		/// </summary>
		/// <seealso cref="LiquidTechnologies.Runtime.Net40.XmlObjectInterface"/>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// The GetBase method returns a reference to this XmlObject base interface.
		/// </summary>
		/// <seealso cref="LiquidTechnologies.Runtime.Net40.XmlObjectInterface"/>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
