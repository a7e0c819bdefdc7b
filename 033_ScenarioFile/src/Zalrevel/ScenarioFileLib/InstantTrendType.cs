/*
 * Represents a trend element with a curve type and a duration in whole seconds. Both are plain
 * attributes, with defaults LINEAR and 0 from Init. Setters store the value and raise a change
 * notification. Clone copies both fields into a new instance with the same element name.
 */
namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;
    using LiquidTechnologies.Runtime.Net40;

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element_qualified, "InstantTrendType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
    public class InstantTrendType : XmlCommonBase
    {
        protected Enumerations.TrendCurveEnum m_CurveType;
        protected uint m_Duration_Seconds;

        public InstantTrendType()
        {
            this._elementName = "InstantTrendType";
            this.Init();
        }

        public InstantTrendType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            this.m_CurveType = Enumerations.TrendCurveEnum.LINEAR;
            this.m_Duration_Seconds = 0;
        }

        /// <summary>
        /// There are no child elements, so copying the two value fields makes a full copy.
        /// </summary>
        public override object Clone()
        {
            return new InstantTrendType(this._elementName) {
                m_CurveType = this.m_CurveType,
                m_Duration_Seconds = this.m_Duration_Seconds};
        }

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Enum attribute converted to and from text by the named Enumerations methods. Its setter
        /// runs no restriction check and leaves index 0 unused, which is why Duration_Seconds
        /// checks with index 1.
        /// </summary>
        [AttributeInfoEnum("CurveType", "", typeof(Enumerations), "TrendCurveEnumFromString", "TrendCurveEnumToString", null)]
        public Enumerations.TrendCurveEnum CurveType
        {
            get
            {
                return this.m_CurveType;
            }

            set
            {
                this.m_CurveType = value;
                this.NotifyPropertyChanged("CurveType");
            }
        }

        /// <summary>
        /// Unsigned seconds, ranging from 0 to uint.MaxValue. There is no validity flag, so it
        /// reads 0 after Init.
        /// </summary>
        [AttributeInfoPrimitive("Duration_Seconds", "", Conversions.ConversionType.Xsd_unsignedInt, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Duration_Seconds
        {
            get
            {
                return this.m_Duration_Seconds;
            }

            set
            {
                this.CheckAttributeRestriction(1, value);
                this.m_Duration_Seconds = value;
                this.NotifyPropertyChanged("Duration_Seconds");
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
