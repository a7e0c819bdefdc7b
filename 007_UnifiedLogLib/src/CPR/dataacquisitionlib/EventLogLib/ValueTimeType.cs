/*
 * Represents a ValueTimeType XML element with two attributes, a double V and an Int32 T. It has no
 * validity flags, so reading before setting returns the 0.0 and 0 that Init assigns. Each setter
 * runs the attribute restriction check for its own index, 0 for V and 1 for T, before storing.
 * Clone copies both numbers into a new instance with the same element name.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.Element,"ValueTimeType","",true,false,Conversions.ConversionType.type_none,null,false)]
	public class ValueTimeType : XmlCommonBase
	{
		protected System.Double m_V;
		protected Int32 m_T;
		public ValueTimeType()
		{
			 _elementName = "ValueTimeType";
			 Init() ;				
		}

		public ValueTimeType(string elementName)
		{
			 _elementName = elementName;
			 Init() ;				
		}
		protected override void Init()
		{
			 Registration.iRegistrationIndicator = 0;
			 m_V  =  0.0 ;
			 m_T  =  0 ;
		}
		public override Object Clone() 
		{ 
			 ValueTimeType _xclone = new ValueTimeType(_elementName);
			 _xclone.m_V = m_V;
			 _xclone.m_T = m_T;
			 return (Object)_xclone;
		}
		/// <summary>
		/// Maps the property to XML attribute "V" with the type_r8 conversion and the Collapse
		/// whitespace rule; T below uses type_i4.
		/// </summary>
		[AttributeInfoPrimitive("V","",Conversions.ConversionType.type_r8,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
		public  System.Double V
		{
			get
			{
				return m_V;
			}
			set 
			{
				CheckAttributeRestriction(0,value);
				m_V = value;
			}
		}
		[AttributeInfoPrimitive("T","",Conversions.ConversionType.type_i4,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
		public  Int32 T
		{
			get
			{
				return m_T;
			}
			set 
			{
				CheckAttributeRestriction(1,value);
				m_T = value;
			}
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
