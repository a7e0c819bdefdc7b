using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;

namespace Zalrevel.ScoreResultFileLib {
	/// <summary>
	/// A collection of T elements (that implement the XmlObjectInterface)
	/// </summary>
	/// <typeparam name="T">The type of element that must comply with 
	/// the XmlObjectInterface</typeparam>
	public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T> {
		/// <summary>
		/// Create an XML collection of primitive element types
		/// </summary>
		/// <param name="elementName">The name to use for the elements held in the collection</param>
		/// <param name="targetNamespace">The namespace to use for the elements held in this collection</param>
		/// <param name="dataType">The datatype of each object in the collection</param>
		/// <param name="minOccurs">The minimum number of elements</param>
		/// <param name="maxOccurs">The maximum number of elements (-1 implies no maximum number of elements)</param>
		/// <param name="formatOverride">If not null or empty this value will be passed as a formatting string used when serialising 
		/// a value. All the conventions of the .NET <c>string.Format</c> method apply here</param>
		/// <param name="wsRule">Details how whitespace will be handled when converting the value from a string representation</param>
		/// <param name="primValues">The values that the datatype may take. <c>null</c> indicates no value restrictions.</param>
		public XmlSimpleTypeCollection(string elementName, string targetNamespace, ConversionType dataType, int minOccurs, int maxOccurs, string formatOverride, WhitespaceRule wsRule, PrimitiveRestrictions primValues) : 
			base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues) {
		}
	}
}
