/*
 * Holds the numeric settings of an XML "scale" element as attributes. LsbValue, ScaleMax and
 * ScaleMin have no validity flag, are always readable and default to 0. ScaleUnits,
 * ScaleUnitsPerMM and Offset are optional, and each keeps a flag: its getter throws
 * LtInvalidStateException while the flag is off, and its setter turns the flag on. ScaleUnits
 * starts present with "mV", while the other two start absent. Clone copies all nine fields into a
 * fresh instance.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using System.Xml.Schema;
namespace Zalrevel.UnifiedLogLib{
	public class Scale : XmlCommonBase
	 {
		protected float m_LsbValue;
		protected bool m_IsValidScaleUnits;
		protected string m_ScaleUnits;
		protected bool m_IsValidScaleUnitsPerMM;
		protected float m_ScaleUnitsPerMM;
		protected float m_ScaleMax;
		protected float m_ScaleMin;
		protected bool m_IsValidOffset;
		protected float m_Offset;
		public Scale()
		 {
			_elementName="scale";
			Init();
		}
		
		public Scale(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		protected override void Init()
		 {
			Registration.iRegistrationIndicator = 0;
			m_LsbValue=0F;
			// The default passes the collapse whitespace rule, while values written through
			// ScaleUnits are only preserved; for "mV" both give the same text.
			m_ScaleUnits= Conversions.stringFromString("mV",LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.collapse);
			m_IsValidScaleUnits=true;
			m_ScaleUnitsPerMM=0F;
			m_IsValidScaleUnitsPerMM=false;
			m_ScaleMax=0F;
			m_ScaleMin=0F;
			m_Offset=0F;
			m_IsValidOffset=false;
		}
		
		public override object Clone()	{
		    // The constructor runs Init first, so every field copied below overwrites a default; a
		    // new field must be added here too.
		    var tempobj = new Scale(_elementName);
			tempobj.m_LsbValue= m_LsbValue;
			tempobj.m_ScaleUnits= m_ScaleUnits;
			tempobj.m_IsValidScaleUnits= m_IsValidScaleUnits;
			tempobj.m_ScaleUnitsPerMM= m_ScaleUnitsPerMM;
			tempobj.m_IsValidScaleUnitsPerMM= m_IsValidScaleUnitsPerMM;
			tempobj.m_ScaleMax= m_ScaleMax;
			tempobj.m_ScaleMin= m_ScaleMin;
			tempobj.m_Offset= m_Offset;
			tempobj.m_IsValidOffset= m_IsValidOffset;
			return tempobj;
		}
		protected override string TargetNamespace {
		    get {
		        return ""; 
		    }
		}
		[AttributeInfoPrimitiveAttribute("lsbValue", "", Conversions.ConversionType.single, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public float LsbValue {
			get {
				return m_LsbValue;
			}
			set {
				// The restriction check runs before the store, so if it throws, the previous value
				// stays in place.
				CheckAttributeRestriction(0, value);
				m_LsbValue= value;
			}
		}
		[AttributeInfoPrimitiveAttribute("scaleUnits", "", "IsValidScaleUnits", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, "mV", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string ScaleUnits {
			get {
				if (!m_IsValidScaleUnits) throw new LtInvalidStateException("The Property scaleUnits is not valid. Set scaleUnitsValid = true");
				return m_ScaleUnits;
			}
			set {
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidScaleUnits = true;
				m_ScaleUnits= value;
			}
		}
		public bool IsValidScaleUnits {
			get {
				return m_IsValidScaleUnits;
			}
			set {
				// A change of flag writes "mV" through the public setter, running its restriction
				// check, before the new flag is stored. For example, "uV", then false, then true
				// reads back as "mV", not "uV". Setting the flag it already has leaves the units
				// untouched.
				if (! (value== m_IsValidScaleUnits))
				{
					ScaleUnits=Conversions.stringFromString("mV",LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.collapse);
					m_IsValidScaleUnits = value;
				}
			}
		}
		[AttributeInfoPrimitiveAttribute("scaleUnitsPerMM", "", "IsValidScaleUnitsPerMM", Conversions.ConversionType.single, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public float ScaleUnitsPerMM {
			get {
				if (!m_IsValidScaleUnitsPerMM) throw new LtInvalidStateException("The Property scaleUnitsPerMM is not valid. Set scaleUnitsPerMMValid = true");
				return m_ScaleUnitsPerMM;
			}
			set {
				CheckAttributeRestriction(2, value);
				// The flag is raised even when the value is 0, so an explicit 0 counts as present
				// and is distinct from an absent attribute.
				m_IsValidScaleUnitsPerMM = true;
				m_ScaleUnitsPerMM= value;
			}
		}
		public bool IsValidScaleUnitsPerMM {
			get {
				return m_IsValidScaleUnitsPerMM;
			}
			set {
				// Any change of flag first writes 0 through the setter, so re-enabling makes
				// ScaleUnitsPerMM read 0 rather than its earlier number.
				if (! (value== m_IsValidScaleUnitsPerMM))
				{
					ScaleUnitsPerMM=0F;
					m_IsValidScaleUnitsPerMM = value;
				}
			}
		}
		[AttributeInfoPrimitiveAttribute("scaleMax", "", Conversions.ConversionType.single, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public float ScaleMax {
			get {
				return m_ScaleMax;
			}
			set {
				// ScaleMax and ScaleMin are stored as given, with no flag; the setters do not
				// compare the two.
				CheckAttributeRestriction(3, value);
				m_ScaleMax= value;
			}
		}
		[AttributeInfoPrimitiveAttribute("scaleMin", "", Conversions.ConversionType.single, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public float ScaleMin {
			get {
				return m_ScaleMin;
			}
			set {
				CheckAttributeRestriction(4, value);
				m_ScaleMin= value;
			}
		}
		[AttributeInfoPrimitiveAttribute("offset", "", "IsValidOffset", Conversions.ConversionType.single, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public float Offset {
			get {
				if (!m_IsValidOffset) throw new LtInvalidStateException("The Property offset is not valid. Set offsetValid = true");
				return m_Offset;
			}
			set {
				CheckAttributeRestriction(5, value);
				m_IsValidOffset = true;
				m_Offset= value;
			}
		}
		public bool IsValidOffset {
			get {
				return m_IsValidOffset;
			}
			set {
				// Same reset pattern as the other optional attributes: with a stored Offset of
				// 2.5, setting false and then true makes Offset read 0.
				if (! (value== m_IsValidOffset))
				{
					Offset=0F;
					m_IsValidOffset = value;
				}
			}
		}
		public override string Namespace {
			get {return "";}
		}
		
		
		public override	XmlObjectBase GetBase() {return this;}
	}
}
