/*
 * Models one user-defined variable as an XML element with four attributes. Id and Value are
 * required strings that are always readable. NumericGrade (int) and StringGrade (string) are
 * optional grades, each guarded by a validity flag: the setter turns the flag on, the getter
 * throws LtInvalidStateException while it is off, and changing the flag resets the grade to 0 or
 * "". The two grades are independent, so nothing here stops both, or neither, from being present.
 * UserDefinedVariablesType clones these items one by one when it is copied.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using System.Xml.Schema;
namespace Zalrevel.UnifiedLogLib{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Attribute, XmlObjectBase.XmlElementType.Class, "UserDefinedVariableType", "", true, true, Conversions.ConversionType.None, null, false)]
	public class UserDefinedVariableType : XmlCommonBase
		,IGradeableLogItemType
		,XmlObjectInterface
		,ICloneable
	 {
		protected bool m_IsValidNumericGrade;
		protected int m_NumericGrade;
		protected bool m_IsValidStringGrade;
		protected string m_StringGrade;
		protected string m_Id;
		protected string m_Value;
		public UserDefinedVariableType()
		 {
			_elementName="UserDefinedVariableType";
			Init();
		}
		
		public UserDefinedVariableType(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		protected override void Init()
		 {
			Registration.iRegistrationIndicator = 0;
			m_NumericGrade=0;
			m_IsValidNumericGrade=false;
			m_StringGrade="";
			m_IsValidStringGrade=false;
			m_Id="";
			m_Value="";
		}
		
		public override object Clone()	{
		    // The constructor runs Init, and the copy then overwrites all six fields, so both
		    // grade flags carry over with their values.
		    var tempobj = new UserDefinedVariableType(_elementName);
			tempobj.m_NumericGrade= m_NumericGrade;
			tempobj.m_IsValidNumericGrade= m_IsValidNumericGrade;
			tempobj.m_StringGrade= m_StringGrade;
			tempobj.m_IsValidStringGrade= m_IsValidStringGrade;
			tempobj.m_Id= m_Id;
			tempobj.m_Value= m_Value;
			return tempobj;
		}
		protected override string TargetNamespace {
		    get {
		        return ""; 
		    }
		}
		[AttributeInfoPrimitiveAttribute("NumericGrade", "", "IsValidNumericGrade", Conversions.ConversionType.int32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int NumericGrade {
			get {
				if (!m_IsValidNumericGrade) throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
				return m_NumericGrade;
			}
			set {
				// The check runs before the flag is raised, so if it throws, the earlier grade and
				// flag stay as they were.
				CheckAttributeRestriction(0, value);
				// A stored 0 with the flag on counts as a present grade, distinct from an absent
				// one.
				m_IsValidNumericGrade = true;
				m_NumericGrade= value;
			}
		}
		public bool IsValidNumericGrade {
			get {
				return m_IsValidNumericGrade;
			}
			set {
				// Only a real change acts. With NumericGrade 7, setting false writes 0 through the
				// setter and then clears the flag, and setting true afterwards leaves NumericGrade
				// at 0, not 7.
				if (! (value== m_IsValidNumericGrade))
				{
					NumericGrade=0;
					m_IsValidNumericGrade = value;
				}
			}
		}
		[AttributeInfoPrimitiveAttribute("StringGrade", "", "IsValidStringGrade", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string StringGrade {
			get {
				if (!m_IsValidStringGrade) throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
				return m_StringGrade;
			}
			set {
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidStringGrade = true;
				m_StringGrade= value;
			}
		}
		public bool IsValidStringGrade {
			get {
				return m_IsValidStringGrade;
			}
			set {
				// Same reset for the text grade: any flag change stores "" first, so a re-enabled
				// StringGrade reads "".
				if (! (value== m_IsValidStringGrade))
				{
					StringGrade="";
					m_IsValidStringGrade = value;
				}
			}
		}
		[AttributeInfoPrimitiveAttribute("Id", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Id {
			get {
				return m_Id;
			}
			set {
				// Id and Value apply whitespace handling before the restriction check, the reverse
				// order of the StringGrade setter.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2, value);
				m_Id= value;
			}
		}
		[AttributeInfoPrimitiveAttribute("Value", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Value {
			get {
				return m_Value;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(3, value);
				m_Value= value;
			}
		}
		public override string Namespace {
			get {return "";}
		}
		
		
		public override	XmlObjectBase GetBase() {return this;}
	}
}
