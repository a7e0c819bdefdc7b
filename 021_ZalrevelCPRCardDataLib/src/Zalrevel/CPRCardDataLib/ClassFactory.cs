/*
 * Maps XML element names to the generated classes and turns XML text, files, streams or elements
 * into populated objects. Every string, file and stream entry point loads an XmlDocument and
 * passes its root element to FromXmlElement. FromXmlElement picks a class from the static name
 * map, creates it and lets that object read its own content. The overloads without a context use
 * XmlSerializationContext.Default.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.CPRCardDataLib{
public static class ClassFactory{
/// <summary>
/// The outer key is a namespace URI and the inner key an element or type name; the static
/// constructor puts both known names under the empty namespace key.
/// </summary>
private static Dictionary<string, Dictionary<string, Type>> _nsMap;
static ClassFactory(){
    _nsMap = new Dictionary<string, Dictionary<string, Type>>();
    Dictionary<string, Type> map = null;
    map = new Dictionary<string, Type>();
    map.Add("CPRCardData", typeof(Zalrevel.CPRCardDataLib.CPRCardData));
    map.Add("SessionType", typeof(Zalrevel.CPRCardDataLib.SessionType));
    _nsMap.Add("", map);
}

  public static XmlObjectBase FromXml(string xmlIn)
  {
    return FromXml(xmlIn, XmlSerializationContext.Default);
  }
  public static XmlObjectBase FromXml(string xmlIn, XmlSerializationContext context)
  {
    XmlDocument xmldoc;
    xmldoc = XmlObjectBase.LoadXmlDocument(xmlIn, context);
    return ClassFactory.FromXmlElement(xmldoc.DocumentElement, context);
  }
  public static XmlObjectBase FromXmlFile(string FileName)
  {
    return FromXmlFile(FileName, XmlSerializationContext.Default);
  }
  public static XmlObjectBase FromXmlFile(string FileName, XmlSerializationContext context)
  {
    // The file is opened read-only with shared read access, and the using block closes it whether
    // parsing returns or throws.
    using(System.IO.Stream file = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)){
      return ClassFactory.FromXmlStream(file, context);
    }
  }
  public static XmlObjectBase FromXmlStream(System.IO.Stream stream)
  {
    return FromXmlStream(stream, XmlSerializationContext.Default);
  }
  public static XmlObjectBase FromXmlStream(System.IO.Stream stream, XmlSerializationContext context)
  {
    XmlDocument xmldoc;
    xmldoc = XmlObjectBase.LoadXmlDocument(stream, context);
    return ClassFactory.FromXmlElement(xmldoc.DocumentElement, context);
  }
  public static XmlObjectBase FromXmlElement(XmlElement xmlParent)
  {
    return FromXmlElement(xmlParent, XmlSerializationContext.Default);
  }
  public static XmlObjectBase FromXmlElement(XmlElement xmlParent, XmlSerializationContext context)
  {
    String elementName;
    String nameSpace;
    // When ClassFactoryHelper.GetElementType gives a non-empty name, that name and its namespace
    // URI drive the lookup; otherwise the element's own local name and namespace do, e.g. a root
    // <CPRCardData> with no namespace looks up ("", "CPRCardData").
    if(ClassFactoryHelper.GetElementType(xmlParent) == ""){
      elementName = xmlParent.LocalName;
      nameSpace = xmlParent.NamespaceURI;
    } else{
      elementName = ClassFactoryHelper.GetElementType(xmlParent);
      nameSpace = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
    }
    XmlObjectBase newObject = ClassFactoryHelper.CreateObject(_nsMap, elementName, nameSpace, context);
    // A failed lookup comes back as null and is turned into an exception naming the element and
    // namespace rather than being returned.
    if (newObject == null) {
      throw new LtException(String.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", elementName, nameSpace));
    }
    newObject.FromXmlElement(xmlParent, context);
    return newObject;
  }
}
}
