using LiquidTechnologies.Runtime.Net40;


namespace Zalrevel.ScoreResultFileLib {
	/// <summary>
	/// A collection of T elements (that implement the XmlObjectInterface)
	/// </summary>
	/// <typeparam name="T">The type of element that must comply with 
	/// the XmlObjectInterface</typeparam>
	public class XmlObjectCollection<T> : XmlCollection<T>
		where T : XmlObjectBase, new() {
		/// <summary>
		/// Create an XML collection
		/// </summary>
		/// <param name="elementName">The name to use for the elements held in the collection</param>
		/// <param name="targetNamespace">The namespace to use for the elements held in this collection</param>
		/// <param name="minOccurs">The minimum number of elements</param>
		/// <param name="maxOccurs">The maximum number of elements (-1 implies no maximum number of elements)</param>
		/// <param name="isPseudoElement">true indicates that this element is a pseudo element (ie, it is not a 'real' element but is only used when serialising collections etc)</param>
		public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement) :
			base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement) {
		}
	}
}
