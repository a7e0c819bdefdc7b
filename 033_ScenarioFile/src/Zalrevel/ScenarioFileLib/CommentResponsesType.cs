using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Complex Type : CommentResponsesType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NORMAL, XmlObjectBase.XmlElementType.COMPLEX_TYPE, "CommentResponsesType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.CONV_NONE, null, false)]
    public class CommentResponsesType : XmlCommonBase
    {
        // Element CommentResponseCol
        protected XmlObjectCollection<CommentResponseType> m_CommentResponseCol;

        /// <summary>
        /// Constructor
        /// </summary>
        public CommentResponsesType() : base()
        {
            _elementName = "CommentResponsesType";
            Init();
        }

        /// <summary>
        /// Constructs an object.
        /// </summary>
        public CommentResponsesType(string elementName) : base()
        {
            _elementName = elementName;
            Init();
        }



        /// <summary>
        /// Initialiser
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;


            m_CommentResponseCol = new XmlObjectCollection<CommentResponseType>("CommentResponse", "", 1, -1, false);

        }






        /// <summary>
        /// This method is used to deep copy objects.
        /// </summary>
        public override object Clone()
        {
            CommentResponsesType copy = new CommentResponsesType(_elementName);


            foreach (CommentResponseType m in m_CommentResponseCol)
            {
                copy.m_CommentResponseCol.Add(m.Clone() as CommentResponseType);
            }


            return copy;
        }

        protected override System.String TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        /// <summary> Indexing property for accessing child elements. </summary>
        [ElementInfoSeqClsCol("CommentResponse", "", 0)]
        public XmlObjectCollection<CommentResponseType> CommentResponseCol { get { return m_CommentResponseCol; } }






        /// <summary>
        /// This method returns the namespace of the object (i.e. tnMyNamespace).
        /// </summary>
        public override System.String Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// This method is needed to effectivly extend XmlObjectBase
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
}
