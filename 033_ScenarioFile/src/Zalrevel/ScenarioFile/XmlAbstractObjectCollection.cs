using System;
using System.Linq;

using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFile
{
	/// <summary>
	/// This class holds an abstract collection of XML objects
	/// </summary>
	public class XmlAbstractObjectCollection<T> : XmlAbstractCollection<T> where T : LiquidTechnologies.Runtime.Net40.XmlObjectInterface
	{
		/// <summary>
		/// This constructor takes the name of the XML element that holds the abstract collection, plus the target namespace of that element, plus the min and max allowed occurances of the element, plus the 'Factory' class that will be used to create the collection.
		/// </summary>
		public XmlAbstractObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type classFactoryType, string createObjectMethod)
			: base(elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod)
		{
			// no extra code needed here
		}
	}

    /// <summary>
    /// This helper class holds an enumerated type collection.
    /// </summary>
    public class XmlEnumTypeCollection<T> : XmlEnumCollection<T>
    {
        /// <summary>
        /// The constructor provides the meta-data about the collection
        /// </summary>
        /// <param name="elementName">is the name of the element that holds the collcted items</param>
        /// <param name="targetNamespace">is the namespace of that XML element within the schema</param>
        /// <param name="minOccurs">is the minimum number of occurences</param>
        /// <param name="maxOccurs">is the maximum number of occurences</param>
        /// <param name="enumClass">is the class of the enumeration</param>
        /// <param name="fromStringMethod">is the factory method used to convert from a string to the enumeration itself</param>
        /// <param name="toStringMethod">is the method used to convert from an enumeration instance to its string form.</param>
        public XmlEnumTypeCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod)
            : base(elementName, targetNamespace, minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod)
        {
            // no extra code needed here
        }
    }

	/// <summary>
	/// This class holds an simple type collection
	/// </summary>
	public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T>
	{
		/// <summary>
		/// This constructor takes the name of the XML element that holds the abstract collection, plus the target namespace of that element, plus the min and max allowed occurances of the element, plus the data type (which is a enumerated type), plus the formatting overide, plus the white space rule, plus the primitive values.
		/// </summary>
		public XmlSimpleTypeCollection(string elementName, string targetNamespace, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType dataType, int minOccurs, int maxOccurs, string formatOverride, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule wsRule, LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions primValues)
			: base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues)
		{
			// no extra code needed here
		}
	}
}
