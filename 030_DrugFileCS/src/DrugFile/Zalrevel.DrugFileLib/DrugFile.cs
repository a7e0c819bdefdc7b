using Zalrevel.DrugFileLib;

#pragma warning disable 0219

namespace Zalrevel.DrugFileLib {
  /// <summary>
  /// Creates new instances of the different types of schema components.
  /// </summary>
  public static class ClassFactory {
    /// <summary>
    /// An empty static constructor still delays type initialization until first use.
    /// </summary>
    static ClassFactory() {
    }
  }
}
