using System;
using System.Xml.Serialization;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.ScoreFileLib
{
  /// <summary>
  /// A collection of abstract objects.
  /// </summary>
  /// <typeparam name="T">The type of object in the collection</typeparam>
  public class XmlAbstractObjectCollection<T> : XmlAbstractCollection<T> where T : XmlObjectInterface
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="elementName">The tag name to use</param>
    /// <param name="targetNamespace">The namespace to use</param>
    /// <param name="minOccurs">The minumum amount of occurrences in the XML string</param>
    /// <param name="maxOccurs">The maximum amount of occurrences in the XML string</param>
    /// <param name="classFactoryType">The classfactory type</param>
    /// <param name="createObjectMethod">The method to use for creating objects</param>
    public XmlAbstractObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type classFactoryType, string createObjectMethod)
      : base(elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod)
    {
    }
    #endregion
  }
}
