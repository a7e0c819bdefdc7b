namespace Zalrevel.UnifiedLogLib
{
using LiquidTechnologies.Runtime.Net40;


/// <summary>A LogElementsType corresponds to the XML object
/// named "LogElementsType"
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE , XmlObjectBase.XmlElementType.Normal , "LogElementsType" , "" , true , false , Conversions.ConversionType.NONE , null , false)]
public class LogElementsType : XmlCommonBase
{
 protected XmlObjectCollection<LogElementType> m_LogElementCol;
 #region Construction

 public LogElementsType()
 {
  _elementName = "LogElementsType";
  Init();
 }
 public LogElementsType(string elementName)
 {
  _elementName = elementName;
  Init();
 }

 /// <summary>Resets the object.
 /// (Can replace the constructor as an initialisation routine)
 /// </summary>
 protected override void Init()
 {
  Registration.iRegistrationIndicator = 0;
  m_LogElementCol = new XmlObjectCollection<LogElementType>("LogElement" , "" , 0 , -1 , false);
 }

 /// <summary>Deep-clone itself - include all child properties</summary>
 public override object Clone()
 {
  LogElementsType tcloned = new LogElementsType(_elementName);
        foreach (LogElementType tchild in m_LogElementCol)
         tcloned.m_LogElementCol.Add((LogElementType)((XmlObjectBase)tchild).Clone());
  return tcloned;
 }
 #endregion

 protected override string TargetNamespace
 {
  get
  {
   return "";
  }
 }


 #region Properties


 [ElementInfoSeqClsCol("LogElement" , "" , XmlElementType.Normal)]
 public XmlObjectCollection<LogElementType> LogElementCol
 {
  get
  {
   return m_LogElementCol;
  }
 }
 #endregion

 /// <summary>Holds the namespace of the class - [Required by the IXmlBase interface]</summary>
 public override string Namespace
 {
  get
  {
   return "";
  }
 }

 public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
 {
  return this;
 }

}

}
