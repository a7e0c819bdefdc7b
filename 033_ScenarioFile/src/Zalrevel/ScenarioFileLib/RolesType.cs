/*
 * Wraps the list of roles, each a TranslatableStringType, stored in one XmlObjectCollection under
 * the element name Role. Init creates the empty collection, and RoleCol exposes it without a
 * setter so callers edit it in place. Clone gives a new instance a cloned copy of every entry in
 * enumeration order.
 */
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Utils;
using XmlBase = LiquidTechnologies.Runtime.Net40.XmlObjectBase;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfoAttribute(XmlBase.XmlElementGroupType.Sequence, XmlBase.XmlElementType.Element, "RolesType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.type_none, null, false)]
    public class RolesType : Zalrevel.ScenarioFile.XmlCommonBase 
    {
        protected Zalrevel.ScenarioFile.XmlObjectCollection<TranslatableStringType> m_RoleCol = null;


        // CTOR

        public RolesType()
        {
            _elementName = "RolesType";
            Init();
        }

        public RolesType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Writes the shared Registration static on every construction, including the one in
            // Clone.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Created in Init so that the instance built by Clone starts empty before the copied
            // entries are added.
            m_RoleCol = new Zalrevel.ScenarioFile.XmlObjectCollection<TranslatableStringType>("Role", "", 1, -1, false);
        }

        public override object Clone()
        {
            RolesType newRolesType = new RolesType(_elementName);
            // Entries are copied through TranslatableStringType.Clone rather than shared by
            // reference.
            foreach (TranslatableStringType thisTranslatableStringType in m_RoleCol)
            {
                newRolesType.m_RoleCol.Add((TranslatableStringType)thisTranslatableStringType.Clone());
            }
            return newRolesType;

        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }


        //--------------------------
        // ELEMENT PROPERTIES

        [ElementInfoSeqClsCol("Role", "", XmlBase.XmlElementType.Element)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<TranslatableStringType> RoleCol
        {
            // Get-only: the collection instance cannot be swapped, only its contents changed.
            get
            {
                return m_RoleCol;
            }
        }

        public override string Namespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
