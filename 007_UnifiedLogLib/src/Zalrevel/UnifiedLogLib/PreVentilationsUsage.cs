/*
 * Models an XML element whose text content sits in PrimitiveValue and which carries two optional
 * attributes: a free-text value and a unit from Enumerations.TYPEUnit. Each attribute pairs a
 * stored field with a validity flag. Writing the attribute turns its flag on, and reading it while
 * the flag is off throws LtInvalidStateException. The IsValid properties let a caller drop an
 * attribute or bring it back. Clone copies both fields and both flags, so the copy reports the
 * same attributes as present.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using System.Xml.Schema;
namespace Zalrevel.UnifiedLogLib{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Attribute, XmlObjectBase.XmlElementType.Class, "PreVentilationsUsage", "", true, false, Conversions.ConversionType.String, null, false)]
	public class PreVentilationsUsage : XmlCommonBase
	 {
		protected bool m_IsValidValue;
		protected string m_Value;
		protected Enumerations.TYPEUnit m_Unit;
		protected bool m_IsValidUnit;
		protected string _primitiveValue;
		public PreVentilationsUsage()
		 {
			_elementName="PreVentilationsUsage";
			Init();
		}
		
		public PreVentilationsUsage(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		protected override void Init()
		 {
			Registration.iRegistrationIndicator = 0;
			m_Value="";
			m_IsValidValue=false;
			m_Unit=Enumerations.TYPEUnit.None;
			m_IsValidUnit=false;
			_primitiveValue="";
		}
		
		public override object Clone()	{
		    // The constructor already runs Init, so the copy starts at defaults and each field is
		    // then overwritten; a field added to the class must also be copied here or clones
		    // silently lose it.
		    var tempobj = new PreVentilationsUsage(_elementName);
			tempobj.m_Value= m_Value;
			tempobj.m_IsValidValue= m_IsValidValue;
			tempobj.m_Unit= m_Unit;
			tempobj.m_IsValidUnit= m_IsValidUnit;
			tempobj._primitiveValue=_primitiveValue;
			return tempobj;
		}
		protected override string TargetNamespace {
		    get {
		        return ""; 
		    }
		}
		[AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value {
			get {
				if (!m_IsValidValue) throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return m_Value;
			}
			set {
				// The restriction check sees the string as passed in, before whitespace handling.
				CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidValue = true;
				m_Value= value;
			}
		}
		public bool IsValidValue {
			get {
				return m_IsValidValue;
			}
			set {
				// A change of flag first writes "" through the Value setter, which runs the
				// restriction check and turns the flag on, and only then stores the requested
				// flag. Setting false therefore leaves "" marked absent, and setting true later
				// yields "" rather than the earlier text. Setting the flag it already has keeps
				// the stored text.
				if (! (value== m_IsValidValue))
				{
					Value="";
					m_IsValidValue = value;
				}
			}
		}
		[AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
		public Enumerations.TYPEUnit Unit {
			get {
				if (!m_IsValidUnit) throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
			}
			set {
				// Unlike Value, no restriction check runs here; any enum member, None included, is
				// stored and marked present.
				m_Unit = value;
				m_IsValidUnit = true;
			}
		}
		public bool IsValidUnit {
			get {
				return m_IsValidUnit;
			}
			set {
				if (! (value== m_IsValidUnit))
				{
					Unit= Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
				}
			}
		}
		     public string PrimitiveValue {
			    get {
				    return _primitiveValue;
			    }
			    set {
				    _primitiveValue=WhitespaceUtils.Preserve(value);
			    }
		    }
		public override string Namespace {
			get {return "";}
		}
		
		
		public override	XmlObjectBase GetBase() {return this;}
	}
}
