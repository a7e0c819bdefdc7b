using System;
using System.Xml.Serialization;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.ScoreFileLib
{
  /// <summary>
  /// A collection of XXXEnum types.
  /// </summary>
  /// <typeparam name="T">An XXXEnum type</typeparam>
  public class XmlEnumTypeCollection<T> : XmlEnumCollection<T>
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="elementName">The tag name to use</param>
    /// <param name="targetNamespace">The namespace to use</param>
    /// <param name="minOccurs">The minimum amount of occurrences in the XML string</param>
    /// <param name="maxOccurs">The maximum amount of occurrences in the XML string</param>
    /// <param name="enumClass">The class representing the enumeration</param>
    /// <param name="fromStringMethod">A method for converting from a string into the enum type set on this collection</param>
    /// <param name="toStringMethod">A method for converting from the enum type set on this collection to a string</param>
    public XmlEnumTypeCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod)
      : base(elementName, targetNamespace, minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod)
    {
    }
    #endregion
  }
}
