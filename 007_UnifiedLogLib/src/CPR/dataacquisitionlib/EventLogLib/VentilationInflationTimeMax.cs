/*
 * Holds a VentilationInflationTimeMax XML element with a string "value" attribute and an
 * enumerated "unit" attribute. Each setter stores its attribute and marks it valid. Each getter
 * throws LtInvalidStateException while its attribute is unset. IsValidValue and IsValidUnit either
 * set an attribute to an empty or None value, or clear it. Clone builds a new instance under the
 * same element name and copies every field, flags included.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Element,"VentilationInflationTimeMax","",true,false,Conversions.ConversionType.type_string,null,false)]
	public class VentilationInflationTimeMax : XmlCommonBase
	{
		protected Boolean m_IsValidValue;
		protected String m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected Boolean m_IsValidUnit;
		protected String _primitiveValue;
		public VentilationInflationTimeMax()
		{
			 _elementName = "VentilationInflationTimeMax";
			 Init() ;				
		}

		/// <summary>
		/// For reuse under another element name; Init still leaves both attributes unset.
		/// </summary>
		public VentilationInflationTimeMax(string elementName)
		{
			 _elementName = elementName;
			 Init() ;				
		}
		protected override void Init()
		{
			 Registration.iRegistrationIndicator = 0;
			 m_Value  =  "";
			 m_IsValidValue  =  false ;
			 m_Unit  =  Enumerations.TYPEUnit.None ;
			 m_IsValidUnit  =  false ;
			 _primitiveValue  =  "";
		}
		/// <summary>
		/// The flags are part of the copy, so set and unset attributes keep their state in the
		/// clone.
		/// </summary>
		public override Object Clone() 
		{ 
			 VentilationInflationTimeMax _xclone = new VentilationInflationTimeMax(_elementName);
			 _xclone.m_Value = m_Value;
			 _xclone.m_IsValidValue = m_IsValidValue;
			 _xclone.m_Unit = m_Unit;
			 _xclone.m_IsValidUnit = m_IsValidUnit;
			 _xclone._primitiveValue = _primitiveValue;
			 return (Object)_xclone;
		}
		[AttributeInfoPrimitive("value","","IsValidValue",Conversions.ConversionType.type_string,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
		public  System.String Value
		{
			get
			{
				if (! m_IsValidValue ) throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return m_Value;
			}
			set 
			{
				// Runs the restriction check for attribute index 0 on the raw value; whitespace
				// handling and marking valid happen only after it returns.
				CheckAttributeRestriction(0,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true ;
				m_Value = value;
			}
		}
		public  System.Boolean IsValidValue
		{
			get 
			{
				return m_IsValidValue;
			}
			set
			{
				// Only a change of flag acts. Value = "" passes through the setter, which marks it
				// valid, and the flag is then set as requested. Turning it on yields "" as a valid
				// value; turning it off drops any previous text.
				if (value != m_IsValidValue) { Value = ""; m_IsValidValue = value;}
			}
		}
		[AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations),"TYPEUnitFromString","TYPEUnitToString",null)]
		public  Enumerations.TYPEUnit Unit
		{
			get
			{
				if (! m_IsValidUnit ) throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
			}
			set 
			{
				m_Unit = value;
				m_IsValidUnit = true ;
			}
		}
		public  System.Boolean IsValidUnit
		{
			get 
			{
				return m_IsValidUnit;
			}
			set
			{
				// Mirrors IsValidValue: the unit goes back to TYPEUnit.None through the setter,
				// then the flag is overwritten with the requested state.
				if (value != m_IsValidUnit) { Unit = Enumerations.TYPEUnit.None; m_IsValidUnit = value;}
			}
		}
		/// <summary>
		/// Separate from the validity flags; holds "" after Init and stores input after
		/// WhitespaceUtils.Preserve.
		/// </summary>
		public  string PrimitiveValue
		{
			get { return _primitiveValue; }
			set { _primitiveValue = WhitespaceUtils.Preserve(value); }
		}
		protected override String TargetNamespace
		{
			get
			{
				return "";
			}
		}

		public override String Namespace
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
