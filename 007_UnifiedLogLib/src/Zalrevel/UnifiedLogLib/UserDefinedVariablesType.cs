/*
 * Groups a Reporter attribute with a sequence of UDV child elements, each a
 * UserDefinedVariableType. The collection is created in Init and exposed without a setter, so
 * callers add and remove items in place rather than replacing it. Clone makes a deep copy by
 * cloning each item into the new instance's own collection.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using System.Xml.Schema;
namespace Zalrevel.UnifiedLogLib{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Attribute, XmlObjectBase.XmlElementType.Class, "UserDefinedVariablesType", "", true, false, Conversions.ConversionType.None, null, false)]
	public class UserDefinedVariablesType : XmlCommonBase
	 {
		protected string m_Reporter;
		protected XmlObjectCollection<UserDefinedVariableType> m_UDVCol;
		public UserDefinedVariablesType()
		 {
			_elementName="UserDefinedVariablesType";
			Init();
		}
		
		public UserDefinedVariablesType(string elementName)
		{
			_elementName=elementName;
			Init();
		}
		
		protected override void Init()
		 {
			Registration.iRegistrationIndicator = 0;
			m_Reporter="";
			// Each construction runs Init, so every instance owns a separate, initially empty
			// collection bound to the UDV element name.
			m_UDVCol= new XmlObjectCollection<UserDefinedVariableType>("UDV", "", 1, -1, false);
		}
		
		public override object Clone()	{
		    var tempobj = new UserDefinedVariablesType(_elementName);
			tempobj.m_Reporter= m_Reporter;
			// The copy's collection starts empty from Init, and each item is cloned before being
			// added, so editing an item of the copy leaves the original untouched.
			foreach (UserDefinedVariableType it in m_UDVCol)
				tempobj.m_UDVCol.Add((UserDefinedVariableType) it.Clone());
			return tempobj;
		}
		protected override string TargetNamespace {
		    get {
		        return ""; 
		    }
		}
		[AttributeInfoPrimitiveAttribute("Reporter", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Reporter {
			get {
				return m_Reporter;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				// Whitespace handling runs before the restriction check, so the check sees the
				// processed string.
				CheckAttributeRestriction(0, value);
				m_Reporter= value;
			}
		}
		[ElementInfoSeqClsColAttribute("UDV", "", XmlObjectBase.XmlElementType.Class)]
		public XmlObjectCollection<UserDefinedVariableType> UDVCol {
			get {return m_UDVCol; }
		}
		public override string Namespace {
			get {return "";}
		}
		
		
		public override	XmlObjectBase GetBase() {return this;}
	}
}
