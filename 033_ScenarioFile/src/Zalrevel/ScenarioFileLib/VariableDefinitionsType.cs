/*
 * Wraps a list of variable definitions, each written as a VariableDefinition child element. It has
 * no scalar state: Init creates an empty collection, and the read-only property hands out that
 * same collection, so callers add and remove entries on it directly. Clone builds a new collection
 * and fills it with a clone of each entry.
 */
#pragma warning disable 108, 472, 114, 3021

using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "VariableDefinitionsType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
    public class VariableDefinitionsType : XmlCommonBase
    {
        /// <summary>
        /// Created once in Init and never replaced, so a reference taken from VariableDefinitionCol
        /// stays the live list.
        /// </summary>
        protected XmlObjectCollection<VariableDefinitionType> m_VariableDefinitionCol;

        public VariableDefinitionsType()
        {
            _elementName = "VariableDefinitionsType";
            Init();
        }

        public VariableDefinitionsType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_VariableDefinitionCol = new XmlObjectCollection<VariableDefinitionType>("VariableDefinition", "", 0, -1, false);
        }

        /// <summary>
        /// Gives a deep copy: the clone starts with its own empty collection from Init, and each
        /// entry is cloned into it in enumeration order.
        /// </summary>
        public override object Clone()
        {
            VariableDefinitionsType clone = new VariableDefinitionsType(_elementName);

            foreach (VariableDefinitionType _variableDefinition in m_VariableDefinitionCol)
            {
                clone.m_VariableDefinitionCol.Add((VariableDefinitionType)_variableDefinition.Clone());
            }
            return clone;
        }

        protected override string TargetNamespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        /// <summary>
        /// Only a getter is offered, so the list is changed through the returned collection and not
        /// by swapping in a new one.
        /// </summary>
        [ElementInfoSeqClsCol(@"VariableDefinition", @"", XmlElementType.Element)]
        public XmlObjectCollection<VariableDefinitionType> VariableDefinitionCol
        {
            get
            {
                return m_VariableDefinitionCol;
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
#pragma warning restore 108, 472, 114, 3021
