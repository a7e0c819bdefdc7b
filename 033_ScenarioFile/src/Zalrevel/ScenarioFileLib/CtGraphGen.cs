/*
 * Holds the top-level CtgPatterns element of the scenario namespace as one ordered collection of
 * CtgPatternType children, each written as a "Pattern" element. Both constructors go through Init,
 * which creates a fresh, empty collection. Clone builds a new instance with the same element name
 * and adds a deep copy of every pattern, so the copy shares no pattern objects with the source.
 */
using System;

namespace Zalrevel.ScenarioFileLib {
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Single, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "CtgPatterns", "http://www.zalrevel.com/Scenario", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None, null, false)]
    public class CtgPatterns : Zalrevel.ScenarioFile.XmlCommonBase {
        protected Zalrevel.ScenarioFile.XmlObjectCollection<CtgPatternType> m_PatternCol;

        public CtgPatterns() {
            this._elementName = "CtgPatterns";
            this.Init();
        }

        public CtgPatterns(string elementName) {
            this._elementName = elementName;
            this.Init();
        }

        protected override void Init() {
            // Every construction writes this shared static field, whichever class is being built.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Init replaces the collection outright, so calling it again on a live object would
            // drop any patterns already added.
            this.m_PatternCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CtgPatternType>("Pattern", "", 0, -1, false);
            return;
        }

        public override object Clone() {
            // Passing the current element name means a copy of an object made under a custom
            // element name keeps that name.
            CtgPatterns copy = new CtgPatterns(this._elementName);
            foreach (CtgPatternType pattern in this.m_PatternCol) {
                copy.m_PatternCol.Add((CtgPatternType)pattern.Clone());
            }
            return copy;
        }

        protected override string TargetNamespace { get {
            return "http://www.zalrevel.com/Scenario";
        } }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute("Pattern", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<CtgPatternType> PatternCol { get {
            return this.m_PatternCol;
        } }

        public override string Namespace { get {
            return "http://www.zalrevel.com/Scenario";
        } }

        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
            return this;
        }
    }
}
