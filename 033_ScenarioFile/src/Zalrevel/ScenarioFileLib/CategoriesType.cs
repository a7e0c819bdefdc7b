using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Complex Type : CategoriesType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NORMAL, XmlObjectBase.XmlElementType.COMPLEX_TYPE, "CategoriesType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.CONV_NONE, null, false)]
    public class CategoriesType : XmlCommonBase
    {
        // Element CategoryCol
        protected XmlObjectCollection<CategoryType> m_CategoryCol;

        /// <summary>
        /// Constructor
        /// </summary>
        public CategoriesType() : base()
        {
            _elementName = "CategoriesType";
            Init();
        }

        /// <summary>
        /// Constructs an object.
        /// </summary>
        public CategoriesType(string elementName) : base()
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


            m_CategoryCol = new XmlObjectCollection<CategoryType>("Category", "", 1, -1, false);

        }






        /// <summary>
        /// This method is used to deep copy objects.
        /// </summary>
        public override object Clone()
        {
            CategoriesType copy = new CategoriesType(_elementName);


            foreach (CategoryType m in m_CategoryCol)
            {
                copy.m_CategoryCol.Add(m.Clone() as CategoryType);
            }


            return copy;
        }

        protected override System.String TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
        /// <summary> Indexing property for accessing child elements. </summary>
        [ElementInfoSeqClsCol("Category", "", 0)]
        public XmlObjectCollection<CategoryType> CategoryCol { get { return m_CategoryCol; } }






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
