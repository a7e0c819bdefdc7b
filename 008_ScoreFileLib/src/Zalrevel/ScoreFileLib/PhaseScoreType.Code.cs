/*
 * Groups the scoring rules for one named phase: a Phase attribute and five child collections of
 * rule and timing objects. Init creates each collection empty, using the same element name that
 * appears in its property's ElementInfoSeqClsCol metadata. Clone gives the copy its own new
 * collections and fills them with clones of each child, in order, so adding to or removing from
 * the copy leaves the source's lists unchanged. The collections are exposed only through getters,
 * so callers change their contents in place rather than replacing them.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NOGROUP, XmlObjectBase.XmlElementType.CHOICE_COMPONENT, "PhaseScoreType", "", true, false)]
    public class PhaseScoreType : XmlCommonBase 
    {
        // attributes
        protected string m_Phase;

        // contained elements
        protected XmlObjectCollection<GroupScoreRuleType> m_GroupScoreRuleCol;
        protected XmlObjectCollection<OrderScoreRuleType> m_OrderScoreRuleCol;
        protected XmlObjectCollection<ScoreRuleType> m_ScoreRuleCol;
        /// <summary>
        /// Holds EventsTimeDiffMetricPerformanceType objects under the element name ImportantTime,
        /// so the property name differs from the item type's name.
        /// </summary>
        protected XmlObjectCollection<EventsTimeDiffMetricPerformanceType> m_ImportantTimeCol;
        protected XmlObjectCollection<ImportantTimeRuleType> m_ImportantTimeRuleCol;


        public PhaseScoreType() 
        {
            _elementName = "PhaseScoreType";
            Init();
        }

        public PhaseScoreType (string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Because both constructors call Init, a new object starts with five empty, non-null
        /// collections.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator=0;

            // class attributes
            m_Phase = "";

            // class elements
            m_GroupScoreRuleCol = new XmlObjectCollection<GroupScoreRuleType>("GroupScoreRule", "", 0, -1, false);
            // Each collection's first argument is its element name, and it matches the name in the
            // ElementInfoSeqClsCol attribute on the matching property.
            m_OrderScoreRuleCol = new XmlObjectCollection<OrderScoreRuleType>("OrderScoreRule", "", 0, -1, false);
            m_ScoreRuleCol = new XmlObjectCollection<ScoreRuleType>("ScoreRule", "", 0, -1, false);
            m_ImportantTimeCol = new XmlObjectCollection<EventsTimeDiffMetricPerformanceType>("ImportantTime", "", 0, -1, false);
            m_ImportantTimeRuleCol = new XmlObjectCollection<ImportantTimeRuleType>("ImportantTimeRule", "", 0, -1, false);
        }

        public override object Clone()
        {
            // The copy's collections come from its own Init, so they are new and empty before the
            // loops fill them.
            PhaseScoreType src = new PhaseScoreType(_elementName);

            // class attributes
            src.m_Phase = m_Phase;

            // class elements
            foreach (GroupScoreRuleType obj in m_GroupScoreRuleCol)
            {
                // Each child is copied through its own Clone and cast back from the returned
                // object; the order within each collection is kept.
                src.m_GroupScoreRuleCol.Add((GroupScoreRuleType)obj.Clone());
            }

            foreach (OrderScoreRuleType obj in m_OrderScoreRuleCol)
            {
                // Same pattern as the loop above, repeated for each of the remaining collections.
                src.m_OrderScoreRuleCol.Add((OrderScoreRuleType)obj.Clone());
            }

            foreach (ScoreRuleType obj in m_ScoreRuleCol)
            {
                src.m_ScoreRuleCol.Add((ScoreRuleType)obj.Clone());
            }

            foreach (EventsTimeDiffMetricPerformanceType obj in m_ImportantTimeCol)
            {
                src.m_ImportantTimeCol.Add((EventsTimeDiffMetricPerformanceType)obj.Clone());
            }

            foreach (ImportantTimeRuleType obj in m_ImportantTimeRuleCol)
            {
                src.m_ImportantTimeRuleCol.Add((ImportantTimeRuleType)obj.Clone());
            }

            return src;
        }

#region attribute and element properties
        /// <summary>
        /// Returns an empty string, matching the namespace argument in the metadata.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        [AttributeInfoPrimitive("Phase", "", Conversions.ConversionType.XS_STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public String Phase
        {
            get
            {
                return m_Phase;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                // Index 0: Phase is the only attribute, so it is the only restriction index used
                // in this class.
                CheckAttributeRestriction(0, value);
                m_Phase = value;
            }
        }

        /// <summary>
        /// There is only a getter; callers add and remove items on the returned collection, which
        /// is this object's own instance.
        /// </summary>
        [ElementInfoSeqClsCol("GroupScoreRule", "", XmlObjectBase.XmlElementType.CHOICE_COMPONENT)]
        public XmlObjectCollection<GroupScoreRuleType> GroupScoreRuleCol
        {
            get
            {
                return m_GroupScoreRuleCol;
            }
        }

        [ElementInfoSeqClsCol("OrderScoreRule", "", XmlObjectBase.XmlElementType.CHOICE_COMPONENT)]
        public XmlObjectCollection<OrderScoreRuleType> OrderScoreRuleCol
        {
            get
            {
                return m_OrderScoreRuleCol;
            }
        }

        [ElementInfoSeqClsCol("ScoreRule", "", XmlObjectBase.XmlElementType.CHOICE_COMPONENT)]
        public XmlObjectCollection<ScoreRuleType> ScoreRuleCol
        {
            get
            {
                return m_ScoreRuleCol;
            }
        }

        /// <summary>
        /// Exposes the ImportantTime elements, whose items are EventsTimeDiffMetricPerformanceType
        /// objects.
        /// </summary>
        [ElementInfoSeqClsCol("ImportantTime", "", XmlObjectBase.XmlElementType.CHOICE_COMPONENT)]
        public XmlObjectCollection<EventsTimeDiffMetricPerformanceType> ImportantTimeCol
        {
            get
            {
                return m_ImportantTimeCol;
            }
        }

        [ElementInfoSeqClsCol("ImportantTimeRule", "", XmlObjectBase.XmlElementType.CHOICE_COMPONENT)]
        public XmlObjectCollection<ImportantTimeRuleType> ImportantTimeRuleCol
        {
            get
            {
                return m_ImportantTimeRuleCol;
            }
        }
#endregion

#region XmlObjectInterface Implementation

        public override string Namespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the object itself as its XML base.
        /// </summary>
        public override XmlObjectBase  GetBase()
        {
            return this;
        }
#endregion
    }
}
