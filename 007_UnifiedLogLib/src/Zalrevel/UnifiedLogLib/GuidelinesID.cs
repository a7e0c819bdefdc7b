/*
 * Represents a GuidelinesID element: an optional string attribute "value", an optional enumerated
 * attribute "unit", and the element's own text in PrimitiveValue. Each attribute keeps a stored
 * field plus a validity flag. Its getter throws LtInvalidStateException while the flag is false,
 * and its setter raises the flag. Both constructors record the element name and then call Init,
 * which clears every field to "", None or false.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Helpers = LiquidTechnologies.Runtime.Net40.Helpers;
using StrCollRes = LiquidTechnologies.Runtime.Net40.StrCollRes;

namespace Zalrevel.UnifiedLogLib
{
	#region GuidelinesID
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Class,"GuidelinesID","",true,false,Conversions.ConversionType.String,null,false)]
	public class GuidelinesID : XmlCommonBase 
	{
	
	
		// local variable declarations 
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;

		
	
		/// <summary>
		/// Text content of the element; it has no validity flag, so it reads as "" until assigned.
		/// </summary>
		protected string _primitiveValue;


		public GuidelinesID() 
		{ 
			_elementName = "GuidelinesID";
			Init();
		}
	
		public GuidelinesID(string elementName) 
		{
			_elementName = elementName;
			Init();
		}
		
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Value="";
			m_IsValidValue=false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;

			_primitiveValue = "";
		}


		/// <summary>
		/// The copy gets the same element name and every field, flags included, so it throws on
		/// exactly the reads the original would.
		/// </summary>
		public override object Clone()
		{
			GuidelinesID other = new GuidelinesID(_elementName);

			other.m_Value = m_Value;
			other.m_IsValidValue = m_IsValidValue;
			other.m_Unit = m_Unit;
			other.m_IsValidUnit = m_IsValidUnit;


		
			other._primitiveValue = _primitiveValue;
	

			return other;
		}
	
		protected override string TargetNamespace { get { return "";} }
		
		#region Attribute Value

		[AttributeInfoPrimitive("value","","IsValidValue",Conversions.ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PRESERVE,null,"","-1","-1","","","","","-1","-1","-1")]
		public string  Value 
		{						
			get 
			{ 
                    if (m_IsValidValue == false)
                        throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
                    else
					    return m_Value; 
			}	
			set 
			{ 
				// The restriction check sees the raw value; whitespace handling and the flag
				// update come after it.
				CheckAttributeRestriction(0,value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue=true;
				m_Value = value;
			}	
		}

		public bool IsValidValue
		{
			get { return m_IsValidValue; }
			set
			{
				// Acts only on a change. Setting false assigns "" through Value, which briefly
				// marks it valid, then forces the flag back to false. Setting true leaves Value
				// valid as "", so reads return "" instead of throwing.
				if (value != m_IsValidValue)
				{
					Value = "";
					m_IsValidValue = value;
				}
			}
		}
		#endregion  // end of Value attribute

		#region Attribute Unit

		[AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations),"TYPEUnitFromString","TYPEUnitToString",null)]
		public Enumerations.TYPEUnit  Unit 
		{						
			get 
			{ 
                    if (m_IsValidUnit == false)
                        throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
                    else
					    return m_Unit; 
			}	
			set 
			{ 
				
				m_Unit = value;
				m_IsValidUnit = true;
			}	
		}

		public bool IsValidUnit
		{
			get { return m_IsValidUnit; }
			set
			{
				if (value != m_IsValidUnit)
				{
					Unit =  Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		#endregion  // end of Unit attribute


	
		public string PrimitiveValue
        {
			get { return _primitiveValue; }
			set { _primitiveValue = WhitespaceUtils.Preserve(value); }
		}
	



		#region Namespace

		public override string Namespace { get { return "";}}

		#endregion  // end of namespace

		public override XmlObjectBase GetBase()
		{
			return this;
		}		
	}
	#endregion

}
