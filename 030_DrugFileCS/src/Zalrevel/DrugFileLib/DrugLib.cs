using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.DrugFileLib
{
  /// <summary>
  /// This is the base class for elements and collections of type "DrugLib" defined in "DrugFile.xsd"
  /// Look into that file for the documentation of "DrugLib"
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "DrugLib", "http://www.zalrevel.com/DrugFile", true, false, Conversions.ConversionType.None, null, false)]
  public class DrugLib : Zalrevel.DrugFile.XmlCommonBase
  {
    #region Local Members
    protected DrugInfosType m_DrugInfos;
    protected DrugAdminInfosType m_DrugAdminInfos;
    #endregion
    #region Constructors
    /// <summary> 
    /// Constructor for the DrugLib.
    /// </summary>
    public DrugLib()
    {
      _elementName = "DrugLib";
      Init();
    }

    //This Constructor is really only for internal use but has been left public for access from possible derived classes.
    /// <summary> 
    /// Constructor for the DrugLib.
    /// </summary>
    public DrugLib(String elementName)
    {
      _elementName = elementName;
      Init();
    }
    #endregion
    #region Initialization
    protected override void Init()
    {
      Zalrevel.DrugFile.Registration.iRegistrationIndicator = 0;

      m_DrugInfos = null;
      m_DrugAdminInfos = null;
    }

    /// <summary>
    /// Copies the values of this into a new instance of DrugLib.
    /// </summary>
    /// <returns> An Object that can be cast to DrugLib </returns>
    public override object Clone()
    {
      DrugLib loc_temp = new DrugLib(_elementName);
      loc_temp.m_DrugInfos = null;
      if (this.m_DrugInfos != null)
      {
        loc_temp.m_DrugInfos = (DrugInfosType)m_DrugInfos.Clone();
      }
      loc_temp.m_DrugAdminInfos = null;
      if (this.m_DrugAdminInfos != null)
      {
        loc_temp.m_DrugAdminInfos = (DrugAdminInfosType)m_DrugAdminInfos.Clone();
      }
      return loc_temp;
    }
    #endregion

    #region Accessors
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/DrugFile"; } }
    [ElementInfoSeqClsOptAttribute("DrugInfos", "", XmlObjectBase.XmlElementType.Element, typeof(DrugInfosType))]
    public DrugInfosType DrugInfos { set { if (value == null) m_DrugInfos = null; else { SetElementName(value, "DrugInfos"); m_DrugInfos = value; } NotifyPropertyChanged("DrugInfos"); } get { return m_DrugInfos; } }
    [ElementInfoSeqClsOptAttribute("DrugAdminInfos", "", XmlObjectBase.XmlElementType.Element, typeof(DrugAdminInfosType))]
    public DrugAdminInfosType DrugAdminInfos { set { if (value == null) m_DrugAdminInfos = null; else { SetElementName(value, "DrugAdminInfos"); m_DrugAdminInfos = value; } NotifyPropertyChanged("DrugAdminInfos"); } get { return m_DrugAdminInfos; } }
    public override string Namespace { get { return "http://www.zalrevel.com/DrugFile"; } }

    public override XmlObjectBase GetBase() { return (XmlObjectBase)this; }
    #endregion
    #region Private Members

    #endregion

  } // class DrugLib

} // namespace Zalrevel.DrugFileLib
