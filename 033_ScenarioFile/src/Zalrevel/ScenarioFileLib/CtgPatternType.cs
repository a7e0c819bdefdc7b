/*
 * Models one pattern: a string Id, a Type from Enumerations.CtgPatternEnum, an optional
 * Description, and two child collections, Phase and Param, each written as repeated elements. The
 * Description attribute is guarded by the m_IsValidDescription flag. The getter refuses to return
 * text until the flag is set, and setting either Description or IsValidDescription keeps flag and
 * text in step. Setters for Id and Description pass values through CheckAttributeRestriction and
 * NotifyPropertyChanged, while Clone copies fields directly and deep-clones every phase and param.
 */
using System;

namespace Zalrevel.ScenarioFileLib {
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Single, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "CtgPatternType", "http://www.zalrevel.com/Scenario", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.None, null, false)]
    public class CtgPatternType : Zalrevel.ScenarioFile.XmlCommonBase {
        protected string m_Id;
        protected Enumerations.CtgPatternEnum m_Type;
        /// <summary>
        /// Tracks whether Description counts as present; it starts false, so a new pattern has no
        /// description.
        /// </summary>
        protected bool m_IsValidDescription;
        protected string m_Description;
        protected Zalrevel.ScenarioFile.XmlObjectCollection<CtgPhase> m_PhaseCol;
        protected Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam> m_ParamCol;

        public CtgPatternType() {
            this._elementName = "CtgPatternType";
            this.Init();
        }

        public CtgPatternType(string elementName) {
            this._elementName = elementName;
            this.Init();
        }

        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            this.m_Id = "";
            // FHR is only the starting value; the Type setter runs no restriction check, so any
            // enum value can be assigned later.
            this.m_Type = Enumerations.CtgPatternEnum.FHR;
            this.m_Description = "";
            this.m_IsValidDescription = false;
            this.m_PhaseCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CtgPhase>("Phase", "", 1, -1, false);
            this.m_ParamCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CtgParam>("Param", "", 0, -1, false);
            return;
        }

        public override object Clone() {
            CtgPatternType copy = new CtgPatternType(this._elementName);
            copy.m_Id = this.m_Id;
            copy.m_Type = this.m_Type;
            // Fields are copied directly rather than through the setters, so cloning raises no
            // change notifications and runs no restriction checks. Copying the flag too keeps an
            // absent description absent in the copy.
            copy.m_Description = this.m_Description;
            copy.m_IsValidDescription = this.m_IsValidDescription;
            foreach (CtgPhase phase in this.m_PhaseCol) {
                copy.m_PhaseCol.Add((CtgPhase)phase.Clone());
            }
            foreach (CtgParam param in this.m_ParamCol) {
                copy.m_ParamCol.Add((CtgParam)param.Clone());
            }
            return copy;
        }

        protected override string TargetNamespace { get {
            return "http://www.zalrevel.com/Scenario";
        } }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Id", "", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id { get {
            return this.m_Id;
        } set {
            // Whitespace handling runs before the restriction check, so the check sees exactly the
            // text that will be stored.
            value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
            this.CheckAttributeRestriction(0, value);
            this.m_Id = value;
            this.NotifyPropertyChanged("Id");
            return;
        } }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("Type", "", typeof(Enumerations), "CtgPatternEnumFromString", "CtgPatternEnumToString", null)]
        public Enumerations.CtgPatternEnum Type { get {
            return this.m_Type;
        } set {
            this.m_Type = value;
            this.NotifyPropertyChanged("Type");
            return;
        } }

        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Description { get {
            // Reading an absent description throws rather than returning the stored empty string,
            // so callers should test IsValidDescription first.
            if (!this.m_IsValidDescription) {
                throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
            }
            return this.m_Description;
        } set {
            // The restriction check runs before whitespace handling. Any assignment, even of an
            // empty string, marks the description present.
            this.CheckAttributeRestriction(2, value);
            value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
            this.m_IsValidDescription = true;
            this.m_Description = value;
            this.NotifyPropertyChanged("Description");
            return;
        } }

        public bool IsValidDescription { get {
            return this.m_IsValidDescription;
        } set {
            // A change in either direction first clears the text through the Description setter,
            // which sets the flag true and raises a notification, and then stores the requested
            // flag. For example, going from true to false leaves the text "" and the flag false.
            // Going from false to true gives a present but empty description. Assigning the
            // current value does nothing.
            if (value != this.m_IsValidDescription) {
                this.Description = "";
                this.m_IsValidDescription = value;
            }
        } }

        [LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute("Phase", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<CtgPhase> PhaseCol { get {
            return this.m_PhaseCol;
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
