using System.Xml.Serialization;
using System.Xml.Schema;

using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.ScoreFileLib
{
  /// <summary>
  /// XmlCommonBase forms a base class from which key classes can inherit from. This allows
  /// these classes to inherit useful functionality, and provides a common 
  /// type that can be returned and cast from when parsing any XML file.
  /// </summary>
  public abstract class XmlCommonBase : XmlGeneratedClass
  {
    /// <summary>
    /// Constructor
    /// </summary>
    protected XmlCommonBase()
      : base()
    {
    }
  }
}
