using System.Xml.Serialization;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.ScoreFileLib
{
  /// <summary>
  /// A collection of a simple data type.
  /// </summary>
  /// <typeparam name="T">The type of the simple data type used to create them</typeparam>
  public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T>
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="elementName">The tag name to use</param>
    /// <param name="targetNamespace">The namespace to use</param>
    /// <param name="dataType">The data type to be used</param>
    /// <param name="minOccurs">The minimum amount of occurrences in the XML string</param>
    /// <param name="maxOccurs">The maximum amount of occurrences in the XML string</param>
    /// <param name="formatOverride"> 
    /// If not an empty string, describes a custom format to use 
    /// for converting to and from xs:date, xs:dateTime, and xs:time strings. 
    /// Starting with "local:"
    /// uses the LocalMethod on the xmlClass to convert to and from xs:string. 
    /// Starting with "enum:" converts an enumeration value to and from
    /// xs:string elements in the XML file. Enumeration values are represented as: 
    /// "enum:enumClassName:fromStringMethod:toStringMethod".
    /// </param>
    /// <param name="wsRule">The type of whitespace handling that should be performed.</param>
    /// <param name="primValues">A structure specifying any restrictions that the datatype has.</param>
    public XmlSimpleTypeCollection(string elementName, string targetNamespace, ConversionType dataType, int minOccurs, int maxOccurs, string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, PrimitiveRestrictions primValues)
      : base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues)
    {
    }
    #endregion
  }
}
