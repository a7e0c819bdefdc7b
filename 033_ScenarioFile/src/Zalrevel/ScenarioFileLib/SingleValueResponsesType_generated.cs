/*
 * Holds a list of SingleValueResponse child elements as an XML-mapped object. Init creates the
 * collection, and the read-only SingleValueResponseCol property exposes it, so callers change its
 * contents rather than replacing it. Clone builds a new instance under the same element name and
 * adds a deep copy of each child in the original order.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace  Zalrevel.ScenarioFileLib {
	[XmlObjectInfo(XmlElementGroupType.ElementAsRef,XmlElementType.Element, "SingleValueResponsesType", @"http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
	public class  SingleValueResponsesType : Zalrevel.ScenarioFile.XmlCommonBase {
		public SingleValueResponsesType()		{
			_elementName = "SingleValueResponsesType" ;
			Init() ;
		}

		public SingleValueResponsesType(string elementName)		{
			_elementName = elementName ;
			Init() ;
		}

		protected override void  Init()		{

			// Sets the static registration indicator to 0 on each initialisation, shared by all
			// instances.
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// A new collection is created on each Init, so its items belong to this instance only.
			m_SingleValueResponseCol = new Zalrevel.ScenarioFile.XmlObjectCollection<SingleValueResponseType>("SingleValueResponse", "", 1, -1, false);
		}		public override Object Clone()		{
			SingleValueResponsesType dest = new SingleValueResponsesType(_elementName);
			// Each item is cloned before being added, so the copy shares no child objects with the
			// source.
			foreach(SingleValueResponseType childClone in m_SingleValueResponseCol){
				dest.m_SingleValueResponseCol.Add((SingleValueResponseType)childClone.Clone());
			}
			return dest;
		}		protected override string TargetNamespace {
			get {
				return "http://www.zalrevel.com/Scenario";
			}
		}
		#region "XML Elements"
		[ElementInfoSeqClsColAttribute("SingleValueResponse", "", XmlElementType.Element)]
		public Zalrevel.ScenarioFile.XmlObjectCollection<SingleValueResponseType> SingleValueResponseCol {
			get {
				return m_SingleValueResponseCol;
			}
		}
		#endregion
		#region "Private Data Members"
		protected Zalrevel.ScenarioFile.XmlObjectCollection<SingleValueResponseType> m_SingleValueResponseCol;
		#endregion

		public override string Namespace{
			get {
				return "http://www.zalrevel.com/Scenario";
			}
		}

		public override XmlObjectBase GetBase(){
			return (XmlObjectBase) this;
		}
	}
}
