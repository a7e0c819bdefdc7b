/*
 * Models a participant element with a Name attribute, an optional Role attribute, and a sequence
 * of ReporterId string child elements. Role pairs a field with a validity flag. Setting Role
 * raises the flag, and reading it while the flag is down throws LtInvalidStateException. The
 * ReporterId list is an XmlSimpleTypeCollection of strings using the String conversion and the
 * Preserve whitespace rule. Init creates it fresh, and ReporterIdCol only exposes it for in-place
 * editing.
 */
using System;
using LM = LiquidTechnologies.Runtime.Silverlight50.ErrorHandling.LicenseManager;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Summary description for class: ParticipantType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ElementBase, XmlObjectBase.XmlElementType.Normal, "ParticipantType", "", true, false, Conversions.ConversionType.Empty, null, false)]
    public class ParticipantType : XmlCommonBase {
        protected string m_Name;
        protected bool m_IsValidRole;
        protected string m_Role;
        /// <summary>
        /// Created in Init with the element name "ReporterId", so each string in it is written as
        /// one ReporterId child.
        /// </summary>
        protected XmlSimpleTypeCollection<string> m_ReporterIdCol;

        public ParticipantType() {
            _elementName = "ParticipantType";
            Init();
        }

        public ParticipantType(string elementName) {
            _elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Name = "";
            m_Role = "";
            m_IsValidRole = false;
            m_ReporterIdCol = new XmlSimpleTypeCollection<string>("ReporterId", "",
                Conversions.ConversionType.String, 0, -1, null,  WhitespaceUtils.WhitespaceRule.Preserve,
                new PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1")
            );
        }
        /// <summary>
        /// Copies Name, Role and its flag, then adds each reporter id to the new instance's own
        /// collection. Strings are immutable, so the copy's list can change without affecting the
        /// original.
        /// </summary>
        public override object Clone() {
            var b = new ParticipantType(_elementName);
            b.m_Name = m_Name;
            b.m_Role = m_Role;
            b.m_IsValidRole = m_IsValidRole;
            foreach(var item in m_ReporterIdCol)
                b.m_ReporterIdCol.Add(item);
            return b;
        }
        protected override string TargetNamespace {
            get { return "";}
        }

        [AttributeInfoPrimitive("Name", "",
         Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "", 
         "", "-1", "-1","-1")]
        public string Name {
            get { return m_Name;}
            set {
                // Name is preserved first and then checked against restriction 0. Role, below,
                // reverses that order and uses index 1.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Name = value;
            }
        }

        [AttributeInfoPrimitive("Role", "",
         "IsValidRole", Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "", 
         "", "-1", "-1","-1")]
        public string Role {
            get {
                if(!m_IsValidRole)
                    throw new LtInvalidStateException("The Property Role is not valid. Set RoleValid = true"); 
                return m_Role;
            }
            set {
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRole = true;
                m_Role = value;
            }
        }

        public bool IsValidRole { 
            get { return m_IsValidRole;}
            set {
                // Only an actual change acts. The reset assigns "" through the Role setter, which
                // raises the flag, and then the requested flag is stored. Example: Role is "lead"
                // and the flag is true. Setting false leaves Role "" and the flag false.
                if(value != m_IsValidRole){
                    Role = "";
                    m_IsValidRole = value;
                }
            }
        }

        [ElementInfoSeqPrimCol("ReporterId", "")]
        public XmlSimpleTypeCollection<string> ReporterIdCol{
            get { return m_ReporterIdCol;}
        }

        public override String Namespace { get { return "";}}

		public override XmlObjectBase GetBase() {
			return this;
		}
    }
}
