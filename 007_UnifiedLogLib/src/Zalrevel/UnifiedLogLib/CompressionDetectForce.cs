/*
 * Holds one XML element that carries a string "value" attribute and a "unit" enumeration
 * attribute, each paired with a flag saying whether it is set. Both start unset, and reading an
 * unset one throws. Assigning a value marks it set. Toggling a flag resets its value to a default.
 * Clone copies every field into a new instance with the same element name.
 */
namespace Zalrevel.UnifiedLogLib
{
	using System.Xml.Schema;
	using LiquidTechnologies.Runtime.Net40;
	using Zalrevel.UnifiedLogLib;

		/// <summary>Force needed to detect good CPR compression. Used as CPR coaching threshold.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompressionDetectForce", "", true, false, Conversions.ConversionType.Ignore, null, false)]
	public  class CompressionDetectForce : XmlCommonBase
	{

		#region "Constructors && Initialisation"

		/// <summary>
		/// The parameterless form uses the class's own element name, while the other form lets the
		/// same type be written under a different name; both reset state through Init.
		/// </summary>
		public CompressionDetectForce()
		{
			_elementName = "CompressionDetectForce";
			Init();
		} // Constructor

		public CompressionDetectForce(string elementName)
		{
			_elementName = elementName;
			Init();
		} // Constructor
		

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;


			// Value and Unit begin unset, so their getters throw until a value is assigned or the
			// flag is set.
			m_Value = "";
			m_IsValidValue = false;

			m_Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";

		} // Init

		#endregion

		/// <summary>Clone
		/// </summary>
		public override object Clone()
		{
			// Passing _elementName keeps a custom element name on the copy; the fields Init just
			// reset are then overwritten from this instance.
			CompressionDetectForce cloned = new CompressionDetectForce(_elementName);

			cloned.m_Value = this.m_Value;
			cloned.m_IsValidValue = this.m_IsValidValue;
			cloned.m_Unit = this.m_Unit;
			cloned.m_IsValidUnit = this.m_IsValidUnit;

			cloned._primitiveValue = this._primitiveValue;
			
			return cloned;

		} // Clone

		#region Properties

		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
		
		// Properties
		[AttributeInfoPrimitive("value", "", "IsValidValue", Conversions.ConversionType.Ignore, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value
		{
			/// <summary>the T:Zalrevel.UnifiedLogLib.CompressionDetectForce value
			/// </summary>
			get
			{
				// This throws right after construction, and also after IsValidValue is set to
				// false.
				if (IsValidValue != true) throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true"); 
				return m_Value; 
			}
			set
			{
				
				// The restriction check runs before any field changes, so an exception from it
				// leaves the old value and flag untouched.
				CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
		}

		public bool IsValidValue
		{
			get { return m_IsValidValue; }
			set
			{
				if (value != m_IsValidValue)
				{
					// initialise the property to its default value (property value must be initialised first) 
					this.Value = "";
					
					m_IsValidValue = value;
				}
			}
		}
		
		[AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit Unit
		{
			/// <summary>the T:Zalrevel.UnifiedLogLib.Enumerations+TYPEUnit value
			/// </summary>
			get
			{
				if (IsValidUnit != true) throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true"); 
				return m_Unit; 
			}
			// No check is made on the enum; any assignment marks the unit as set.
			set {m_Unit = value; m_IsValidUnit = true;}
		}

		public bool IsValidUnit
		{
			get { return m_IsValidUnit; }
			set
			{
				// Same reset pattern as IsValidValue, using TYPEUnit.None as the default.
				if (value != m_IsValidUnit)
				{
					// initialise the property to its default value (property value must be initialised first) 
					this.Unit = Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit.None;
					
					m_IsValidUnit = value;
				}
			}
		}
		
			
		public string PrimitiveValue
		{
			/// <summary>This property allow you to pass a value to the base type
			/// </summary>
			get { return _primitiveValue; }
			// It has no validity flag, so reading it never throws; it starts as "".
			set { _primitiveValue = WhitespaceUtils.Preserve(value); }
		}


		#endregion

		#region GetHashCode & Equals


		protected bool	m_IsValidValue;
		protected string	m_Value;
		protected Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit	m_Unit;
		protected bool	m_IsValidUnit;
		protected string _primitiveValue;
		#endregion

		#region "Schema"
		// for internal use

		
		
		public override string Namespace
		{
			get
			{
				return "";
			}
		}
		#endregion

		#region "Casting methods"

		public override XmlObjectBase GetBase()
		{
			return this;
		}
		#endregion
	
	} // class CompressionDetectForce
	
} // namespace
