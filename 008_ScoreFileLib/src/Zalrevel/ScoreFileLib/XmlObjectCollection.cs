using System.Xml.Serialization;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.ScoreFileLib
{
  /// <summary>
  /// Collections of a concrete, non-abstract type.
  /// </summary>
  /// <typeparam name="T">The type in the collection</typeparam>
  public class XmlObjectCollection<T> : XmlCollection<T> where T : XmlObjectBase, new()
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="elementName">The tag name to use</param>
    /// <param name="targetNamespace">The namespace to use</param>
    /// <param name="minOccurs">The minimum amount of occurrences in the XML string</param>
    /// <param name="maxOccurs">The maximum amount of occurrences in the XML string</param>
    /// <param name="isPseudoElement">
    /// If this is true then the entire 
    /// collection is treated as one tag and not a new tag per item.
    /// </param>
    public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement)
      : base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
    {
    }
    #endregion
  }
}
