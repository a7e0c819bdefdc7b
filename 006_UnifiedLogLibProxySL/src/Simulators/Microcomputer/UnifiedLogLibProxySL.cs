/*
 * Maps an XML element, named waveFormList unless a name is given, to a list of waveForm children
 * in no namespace. Each constructor runs Init, which creates the collection, and Clone builds a
 * new list under the same element name from per-item clones.
 */
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib {
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.XmlElementGroupType_None, XmlObjectBase.XmlElementType.XmlElementType_None, "waveFormList", "",
                            true, false, LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType.ConversionType_None, null, false)]
    public class WaveFormList : XmlCommonBase {
        #region Members
        /// <summary>
        /// Every Init call replaces this, so each constructor leaves it non-null, and WaveFormCol
        /// exposes this same instance.
        /// </summary>
        protected XmlObjectCollection<WaveForm> m_WaveFormCol;
        #endregion
        #region Constructors
        public WaveFormList() {
            _elementName = "waveFormList";
            Init();
        }

        /// <summary>
        /// Lets the same structure serialize under another element name, and Clone uses it to keep
        /// that name on the copy.
        /// </summary>
        public WaveFormList(string elementName) {
            _elementName = elementName;
            Init();
        }
        #endregion
        #region Overrides
        protected override void Init() {
            Zalrevel.UnifiedLogLib.Registration.iRegistrationIndicator = 0;
            // Child elements are matched by the name waveForm in the empty namespace.
            m_WaveFormCol = new XmlObjectCollection<WaveForm>("waveForm", "", 0, -1, false);
        }

        public override object Clone() {
            // This constructor runs Init, so the copy starts with its own empty collection instead
            // of sharing this one.
            WaveFormList result = new WaveFormList(_elementName);
            
			foreach(WaveForm waveForm3 in m_WaveFormCol) {
                // Items go into the copy through their own Clone, not as references to the
                // original objects.
                result.m_WaveFormCol.Add((WaveForm)waveForm3.Clone());
			}
            return result;
        }

        protected override string TargetNamespace {
            get {
                return "";
            }
        }
        #endregion
        #region Serialized Properties
        [ElementInfoSeqClsCol("waveForm", "", XmlObjectBase.XmlElementType.XmlElementType_None)]
        public XmlObjectCollection<WaveForm> WaveFormCol {
            get { return m_WaveFormCol; }
        }

        public override string Namespace {
            get { return ""; }
        }
        #endregion
        #region Methods
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }

    public abstract class XmlCommonBase : XmlGeneratedClass {
        protected XmlCommonBase() : base() {
        }
    }

    /// <summary>
    /// Adds nothing to XmlTypeCollection, and its constructor passes every argument through
    /// unchanged.
    /// </summary>
    public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T> {
        public XmlSimpleTypeCollection(string elementName, string targetNamespace, LiquidTechnologies.Runtime.Silverlight50.Conversions.ConversionType dataType, int minOccurs, int maxOccurs, string formatOverride, LiquidTechnologies.Runtime.Silverlight50.WhitespaceUtils.WhitespaceRule wsRule, LiquidTechnologies.Runtime.Silverlight50.PrimitiveRestrictions primValues)
            : base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues) {
        }
    }
}
