/*
 * Models one phase of a pattern: MinDuration and MaxDuration, both 32-bit integer attributes with
 * collapsed whitespace, plus a collection of Param children. Init sets both durations to zero and
 * creates an empty Param collection. Clone copies the durations and deep-clones each param into a
 * fresh instance that keeps the same element name. The two duration setters check each value on
 * its own and notify listeners after storing it.
 */
using System;

namespace Zalrevel.ScenarioFileLib {
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Single, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "CtgPhase", "http://www.zalrevel.com/Scenario", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None, null, false)]
    public class CtgPhase : Zalrevel.ScenarioFile.XmlCommonBase {
        protected int m_MinDuration;
        protected int m_MaxDuration;
        protected Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam> m_ParamCol;

        public CtgPhase() {
            this._elementName = "CtgPhase";
            this.Init();
        }

        public CtgPhase(string elementName) {
            this._elementName = elementName;
            this.Init();
        }

        protected override void Init() {
            // Every construction writes this shared static field, whichever class is being built.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            this.m_MinDuration = 0;
            // Both durations start at 0, so an untouched phase reports 0 for each.
            this.m_MaxDuration = 0;
            this.m_ParamCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam>("Param", "", 1, -1, false);
            return;
        }

        public override object Clone() {
            CtgPhase copy = new CtgPhase(this._elementName);
            copy.m_MinDuration = this.m_MinDuration;
            copy.m_MaxDuration = this.m_MaxDuration;
            // Params are cloned one by one, so editing a param of the copy leaves the source phase
            // unchanged.
            foreach (CtgParam param in this.m_ParamCol) {
                copy.m_ParamCol.Add((CtgParam)param.Clone());
            }
            return copy;
        }

        protected override string TargetNamespace { get {
            return "http://www.zalrevel.com/Scenario";
        } }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MinDuration", "", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int MinDuration { get {
            return this.m_MinDuration;
        } set {
            // The setter does not compare the value with MaxDuration, so the two durations can be
            // set in either order.
            this.CheckAttributeRestriction(0, value);
            this.m_MinDuration = value;
            this.NotifyPropertyChanged("MinDuration");
            return;
        } }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MaxDuration", "", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Int32, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int MaxDuration { get {
            return this.m_MaxDuration;
        } set {
            // Restriction index 1 is used here and index 0 for MinDuration. The check runs before
            // the field is written and before listeners are notified.
            this.CheckAttributeRestriction(1, value);
            this.m_MaxDuration = value;
            this.NotifyPropertyChanged("MaxDuration");
            return;
        } }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute("Param", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam> ParamCol { get {
            return this.m_ParamCol;
        } }

        public override string Namespace { get {
            return "http://www.zalrevel.com/Scenario";
        } }

        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
            return this;
        }
    }
}
