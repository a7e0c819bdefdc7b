/*
 * Models a container element holding a sequence of Person child elements, each a ParticipantType.
 * Init creates the collection under the element name "Person". PersonCol exposes it only for
 * in-place changes, so the list cannot be swapped for another.
 */
using System;
using LM = LiquidTechnologies.Runtime.Silverlight50.ErrorHandling.LicenseManager;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Summary description for class: ParticipantsType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ElementBase, XmlObjectBase.XmlElementType.Normal, "ParticipantsType", "", true, false, Conversions.ConversionType.Empty, null, false)]
    public class ParticipantsType : XmlCommonBase {
        protected XmlObjectCollection<ParticipantType> m_PersonCol;

        public ParticipantsType() {
            _elementName = "ParticipantsType";
            Init();
        }

        public ParticipantsType(string elementName) {
            _elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_PersonCol = new XmlObjectCollection<ParticipantType>("Person", "", 0, -1, false);
        }
        /// <summary>
        /// Produces a deep copy. Each person is cloned through ParticipantType.Clone and added to
        /// the new instance's own collection, so changes to the copy's people do not affect the
        /// original.
        /// </summary>
        public override object Clone() {
            var b = new ParticipantsType(_elementName);
            foreach(var item in m_PersonCol)
                b.m_PersonCol.Add((ParticipantType) item.Clone());
            return b;
        }
        protected override string TargetNamespace {
            get { return "";}
        }

        [ElementInfoSeqClsCol("Person", "", XmlObjectBase.XmlElementType.Normal)]
        public XmlObjectCollection<ParticipantType> PersonCol{
            get { return m_PersonCol;}
        }

        public override String Namespace { get { return "";}}

		public override XmlObjectBase GetBase() {
			return this;
		}
    }
}
