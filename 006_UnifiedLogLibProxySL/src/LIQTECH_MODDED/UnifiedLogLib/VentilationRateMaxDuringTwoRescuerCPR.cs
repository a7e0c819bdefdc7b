/*
 * Represents one XML element carrying a string value attribute and an enumerated unit attribute,
 * each guarded by a validity flag that the getters check before returning. Writing Value or Unit
 * marks it valid, while the IsValid setters clear the data and then force the flag. Init resets
 * all fields to empty and invalid, and Clone copies them onto a new instance.
 */
using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.UnifiedLogLib {
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.eg_element,XmlObjectBase.XmlElementType.et_global_element,"VentilationRateMaxDuringTwoRescuerCPR","",true,false,ConversionType.Unset,null, false)]
	public class VentilationRateMaxDuringTwoRescuerCPR : XmlCommonBase
	{
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;

		public VentilationRateMaxDuringTwoRescuerCPR():base()
		{
			_elementName = "VentilationRateMaxDuringTwoRescuerCPR";
			Init();
		}

		public VentilationRateMaxDuringTwoRescuerCPR(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Value = "";
			m_IsValidValue = false;					 
			m_Unit = Enumerations.TYPEUnit.None	;
			m_IsValidUnit = false;					 
			_primitiveValue = "";
		}

		public override object Clone()
		{
			return new VentilationRateMaxDuringTwoRescuerCPR(_elementName){
				m_Value=this.m_Value, 
				m_IsValidValue=this.m_IsValidValue, 
				m_Unit=this.m_Unit, 
				m_IsValidUnit=this.m_IsValidUnit, 
				_primitiveValue=this._primitiveValue			};
		}

		protected override string TargetNamespace
		{
			get { return "";}
		}


		[AttributeInfoPrimitive("value","","IsValidValue",ConversionType.Unset,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]	// m_value
		public string Value
		{
			get
			{
				// Reading before any write, or after IsValidValue was turned off, throws rather
				// than returning the empty default.
				if ( m_IsValidValue == false )
				{
					throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				}
				return this.m_Value;
			}
			set
			{
				// The restriction check runs before any field changes, so if it throws, the old
				// value and flag are left in place.
				base.CheckAttributeRestriction(0,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value = value;
			}
		}

		public bool IsValidValue 
		{
			get { return m_IsValidValue;}
			set
			{
				if(value != m_IsValidValue)
				{
					// Writing "" through the setter turns the flag on, so the next line must come
					// after it; setting false on a value of "12" ends with "" and false.
					this.Value = "";
					m_IsValidValue = value;
				}
			}
		}

		[AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations),"TYPEUnitFromString","TYPEUnitToString",null)] // m_unit
		public Enumerations.TYPEUnit Unit
		{
			get
			{
				if ( m_IsValidUnit == false )
				{
					throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				}
				return this.m_Unit;
			}
			set
			{
				this.m_Unit = value;
				this.m_IsValidUnit = true;
			}
		}

		public bool IsValidUnit 
		{
			get { return m_IsValidUnit;}
			set
			{
				if(value != m_IsValidUnit)
				{
					// Same order as for the value: the Unit setter forces the flag true, and the
					// next line overwrites it with the requested state.
					Unit = Enumerations.TYPEUnit.None	;
					m_IsValidUnit = value;
				}
			}
		}



		public string PrimitiveValue
		{
			get{return _primitiveValue;}
			set
			{
				_primitiveValue = WhitespaceUtils.Preserve(value);
			}
		}		
 

		public override string Namespace
		{
			get { return "";}
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
