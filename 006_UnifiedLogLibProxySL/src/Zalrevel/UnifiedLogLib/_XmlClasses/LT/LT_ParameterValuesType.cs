/*
 * Models an element that pairs a Reporter string attribute with a sequence of ParameterValue child
 * elements, each a ParameterValueType. Init sets the reporter to "" and creates the collection,
 * which is named "ParameterValue" so its items are written under that element name. Callers fill
 * the list through ParameterValueCol, which only has a getter.
 */
using System;
using LM = LiquidTechnologies.Runtime.Silverlight50.ErrorHandling.LicenseManager;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Summary description for class: ParameterValuesType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ElementBase, XmlObjectBase.XmlElementType.Normal, "ParameterValuesType", "", true, false, Conversions.ConversionType.Empty, null, false)]
    public class ParameterValuesType : XmlCommonBase {
        protected string m_Reporter;
        /// <summary>
        /// Created in Init and never replaced afterwards, so a reference taken from
        /// ParameterValueCol stays tied to this instance.
        /// </summary>
        protected XmlObjectCollection<ParameterValueType> m_ParameterValueCol;

        public ParameterValuesType() {
            _elementName = "ParameterValuesType";
            Init();
        }

        public ParameterValuesType(string elementName) {
            _elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Reporter = "";
            m_ParameterValueCol = new XmlObjectCollection<ParameterValueType>("ParameterValue", "", 1, -1, false);
        }
        /// <summary>
        /// Produces a deep copy. Each child is cloned through its own Clone and cast back to
        /// ParameterValueType, so editing a child of the copy does not touch the original.
        /// </summary>
        public override object Clone() {
            var b = new ParameterValuesType(_elementName);
            b.m_Reporter = m_Reporter;
            foreach(var item in m_ParameterValueCol)
                b.m_ParameterValueCol.Add((ParameterValueType) item.Clone());
            return b;
        }
        protected override string TargetNamespace {
            get { return "";}
        }

        [AttributeInfoPrimitive("Reporter", "",
         Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "", 
         "", "-1", "-1","-1")]
        public string Reporter {
            get { return m_Reporter;}
            set {
                // The value passes through WhitespaceUtils.Preserve and then restriction check 0
                // before it is stored.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Reporter = value;
            }
        }

        [ElementInfoSeqClsCol("ParameterValue", "", XmlObjectBase.XmlElementType.Normal)]
        public XmlObjectCollection<ParameterValueType> ParameterValueCol{
            get { return m_ParameterValueCol;}
        }

        public override String Namespace { get { return "";}}

		public override XmlObjectBase GetBase() {
			return this;
		}
    }
}
