/*
 * Wraps a list of instructor feedback responses, written as repeated InstructorFeedbackResponse
 * elements. Init creates the collection with that element name. The property has no setter, so the
 * same collection object lasts for the wrapper's lifetime, and callers add or remove items on it
 * directly. Clone fills the new instance's collection with clones of each item, in the same order.
 */
namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;
    using LiquidTechnologies.Runtime.Net40;

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element_qualified, "InstructorFeedbackResponsesType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
    public class InstructorFeedbackResponsesType : XmlCommonBase
    {
        protected XmlObjectCollection<InstructorFeedbackResponseType> m_InstructorFeedbackResponseCol;

        public InstructorFeedbackResponsesType()
        {
            this._elementName = "InstructorFeedbackResponsesType";
            this.Init();
        }

        public InstructorFeedbackResponsesType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_InstructorFeedbackResponseCol = new XmlObjectCollection<InstructorFeedbackResponseType>("InstructorFeedbackResponse", "", 1, -1, false);
        }

        public override object Clone()
        {
            InstructorFeedbackResponsesType newop = new InstructorFeedbackResponsesType(this._elementName);
            // An empty source gives a clone with its own empty collection, because the constructor
            // already ran Init.
            foreach (InstructorFeedbackResponseType tempInstructorFeedbackResponse in this.m_InstructorFeedbackResponseCol)
            {
                newop.m_InstructorFeedbackResponseCol.Add((InstructorFeedbackResponseType)tempInstructorFeedbackResponse.Clone());
            }

            return newop;
        }

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// The getter returns the live collection rather than a copy, so changes made through it
        /// alter this object.
        /// </summary>
        [ElementInfoSeqClsCol("InstructorFeedbackResponse", "", XmlObjectBase.XmlElementType.Element_qualified)]
        public XmlObjectCollection<InstructorFeedbackResponseType> InstructorFeedbackResponseCol
        {
            get
            {
                return this.m_InstructorFeedbackResponseCol;
            }
        }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
