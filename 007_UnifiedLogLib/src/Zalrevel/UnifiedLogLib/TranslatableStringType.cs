/*
 * Represents an XML element whose text content is held in PrimitiveValue and which carries a Lang
 * attribute. Both default to empty and are always readable, since neither has a validity flag.
 * Clone copies both values into a new instance with the same element name.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using System.Xml.Schema;
namespace Zalrevel.UnifiedLogLib{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Attribute, XmlObjectBase.XmlElementType.Class, "TranslatableStringType", "", true, false, Conversions.ConversionType.String, null, false)]
	public class TranslatableStringType : XmlCommonBase
	 {
		protected string m_Lang;
		protected string _primitiveValue;
		public TranslatableStringType()
		 {
			_elementName="TranslatableStringType";
			Init();
		}
		
		public TranslatableStringType(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		protected override void Init()
		 {
			Registration.iRegistrationIndicator = 0;
			m_Lang="";
			_primitiveValue="";
		}
		
		public override object Clone()	{
		    var tempobj = new TranslatableStringType(_elementName);
			tempobj.m_Lang= m_Lang;
			tempobj._primitiveValue=_primitiveValue;
			return tempobj;
		}
		protected override string TargetNamespace {
		    get {
		        return ""; 
		    }
		}
		[AttributeInfoPrimitiveAttribute("Lang", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Lang {
			get {
				return m_Lang;
			}
			set {
				// Whitespace handling runs before the restriction check, so the check judges the
				// processed string; this is the reverse of the order in setters that have a
				// validity flag.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0, value);
				m_Lang= value;
			}
		}
		     public string PrimitiveValue {
			    get {
				    return _primitiveValue;
			    }
			    set {
				    // PrimitiveValue only applies whitespace handling and skips the restriction
				    // check that the Lang setter runs.
				    _primitiveValue=WhitespaceUtils.Preserve(value);
			    }
		    }
		public override string Namespace {
			get {return "";}
		}
		
		
		public override	XmlObjectBase GetBase() {return this;}
	}
}
