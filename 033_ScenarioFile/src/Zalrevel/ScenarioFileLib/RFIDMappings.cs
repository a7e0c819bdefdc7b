/*
 * Wraps a list of RFIDMappingType entries held in one XmlObjectCollection whose items use the
 * element name RFIDMapping. Init creates the empty collection, and the read-only RFIDMappingCol
 * property hands it out for callers to fill or change in place. Clone builds a new instance and
 * adds a clone of each entry in enumeration order.
 */
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Utils;
using XmlBase = LiquidTechnologies.Runtime.Net40.XmlObjectBase;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfoAttribute(XmlBase.XmlElementGroupType.Sequence, XmlBase.XmlElementType.Element, "RFIDMappings", "http://www.zalrevel.com/Scenario", true, false, ConversionType.type_none, null, false)]
    public class RFIDMappings : Zalrevel.ScenarioFile.XmlCommonBase 
    {
        protected Zalrevel.ScenarioFile.XmlObjectCollection<RFIDMappingType> m_RFIDMappingCol = null;


        // CTOR

        public RFIDMappings()
        {
            _elementName = "RFIDMappings";
            Init();
        }

        public RFIDMappings(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Each construction, including the one in Clone, writes this shared static on
            // Registration.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // The collection is created here rather than at declaration, so every constructor
            // path, Clone's included, starts with an empty list.
            m_RFIDMappingCol = new Zalrevel.ScenarioFile.XmlObjectCollection<RFIDMappingType>("RFIDMapping", "", 0, -1, false);
        }

        public override object Clone()
        {
            RFIDMappings newRFIDMappings = new RFIDMappings(_elementName);
            // Entries are cloned one by one through RFIDMappingType.Clone, so editing an entry in
            // the copy does not touch the source's entry object.
            foreach (RFIDMappingType thisRFIDMappingType in m_RFIDMappingCol)
            {
                newRFIDMappings.m_RFIDMappingCol.Add((RFIDMappingType)thisRFIDMappingType.Clone());
            }
            return newRFIDMappings;

        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }


        //--------------------------
        // ELEMENT PROPERTIES

        [ElementInfoSeqClsCol("RFIDMapping", "", XmlBase.XmlElementType.Element)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<RFIDMappingType> RFIDMappingCol
        {
            // There is no setter; callers add and remove entries on this same collection object.
            get
            {
                return m_RFIDMappingCol;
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
