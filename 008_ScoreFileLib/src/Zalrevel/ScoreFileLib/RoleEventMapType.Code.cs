/*
 * Maps a role name to a list of event identifiers, as an XML-bound object with a Role attribute
 * and a repeated EventId child of plain strings. Init creates the EventId collection empty, with
 * string conversion and preserved whitespace. Clone builds a new instance and adds each identifier
 * from the source in order, so the two lists can be changed independently. The Role setter applies
 * whitespace and then runs CheckAttributeRestriction at index 0 before storing.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NOGROUP, XmlObjectBase.XmlElementType.CHOICE_COMPONENT, "RoleEventMapType", "", true, false)]
    public class RoleEventMapType : XmlCommonBase 
    {
        // attributes
        protected string m_Role;

        // contained elements
        protected XmlSimpleTypeCollection<string> m_EventIdCol;


        public RoleEventMapType() 
        {
            _elementName = "RoleEventMapType";
            Init();
        }

        public RoleEventMapType (string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator=0;

            // class attributes
            m_Role = "";

            // class elements
            m_EventIdCol = new XmlSimpleTypeCollection<string>("EventId", "",Conversions.ConversionType.XS_STRING,  0, -1, null, WhitespaceUtils.WhitespaceRule.PRESERVE, new PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
        }

        public override object Clone()
        {
            RoleEventMapType src = new RoleEventMapType(_elementName);

            // class attributes
            src.m_Role = m_Role;

            // class elements
            foreach (string v in m_EventIdCol)
            {
                src.m_EventIdCol.Add(v);
            }

            return src;
        }

#region attribute and element properties
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        [AttributeInfoPrimitive("Role", "", Conversions.ConversionType.XS_STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public String Role
        {
            get
            {
                return m_Role;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Role = value;
            }
        }

        /// <summary>
        /// There is only a getter; identifiers are added and removed on the returned collection,
        /// which is this object's own instance.
        /// </summary>
        [ElementInfoSeqPrimCol("EventId", "")]
        public XmlSimpleTypeCollection<string> EventIdCol
        {
            get
            {
                return m_EventIdCol;
            }
        }
#endregion

#region XmlObjectInterface Implementation

        public override string Namespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the object itself as its XML base.
        /// </summary>
        public override XmlObjectBase  GetBase()
        {
            return this;
        }
#endregion
    }
}
