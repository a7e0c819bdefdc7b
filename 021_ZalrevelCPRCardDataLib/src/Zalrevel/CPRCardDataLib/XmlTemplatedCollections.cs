/*
 * Provides thin generic subclasses of the runtime's collection types, so generated classes can
 * declare typed lists of child objects, abstract elements, enums and primitive values. Each
 * constructor passes every argument to its base unchanged and adds no behaviour.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.CPRCardDataLib {
  /// <summary>
  /// Templated Object collection class.
  /// </summary>
  /// 
  public class XmlObjectCollection<T> : XmlCollection<T> where T:XmlObjectBase, new()
  {
	/// <summary>
	/// T must derive from XmlObjectBase and have a parameterless constructor, which CPRCardData's
	/// Session list meets through SessionType.
	/// </summary>
	public XmlObjectCollection(String elementName, String targetNamespace, Int32 minOccurs, Int32 maxOccurs, Boolean isPseudoElement) : base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
		{
		}
	}

  /// <summary>
  /// Templated Abstract Element collection class.
  /// </summary>
  /// 
  public class XmlAbstractObjectCollection<T> : XmlAbstractCollection<T> where T:XmlObjectInterface
  {
	/// <summary>
	/// Takes a factory type and a method name instead of a new() constraint, so items can be typed
	/// by interface.
	/// </summary>
	public XmlAbstractObjectCollection(String elementName, String targetNamespace, Int32 minOccurs, Int32 maxOccurs, Type classFactoryType, string createObjectMethod) : base(elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod)
		{
		}
	}

  /// <summary>
  /// Templated Enum Type collection class.
  /// </summary>
  /// 
  public class XmlEnumTypeCollection<T> : XmlEnumCollection<T> 
  {
	/// <summary>
	/// Items are converted through the named static string methods on enumClass, matching the
	/// FromString and ToString pairs in Enumerations.
	/// </summary>
	public XmlEnumTypeCollection(String elementName, String targetNamespace, Int32 minOccurs, Int32 maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod) : base(elementName, targetNamespace, minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod)
		{
		}
	}

  /// <summary>
  /// Templated Primitive Type collection class.
  /// </summary>
  /// 
  public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T>
  {
	/// <summary>
	/// formatOverride and the whitespace rule are passed once here and apply to the whole
	/// collection, as SessionType's lists do with null and Collapse.
	/// </summary>
	public XmlSimpleTypeCollection(String elementName, String targetNamespace, Conversions.ConversionType dataType, Int32 minOccurs, Int32 maxOccurs, String formatOverride, WhitespaceUtils.WhitespaceRule wsRule, PrimitiveRestrictions primValues) : base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues)
	{
	}
	}
}
