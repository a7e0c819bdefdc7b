using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.DrugFileLib
{
  /// <summary>
  /// This is the base class for elements and collections of type "Unit" defined in "DrugFile.xsd"
  /// Look into that file for the documentation of "Unit"
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "Unit", "http://www.zalrevel.com/DrugFile", true, false, Conversions.ConversionType.None, null, false)]
  public class Unit : Zalrevel.DrugFile.XmlCommonBase
  {
    #region Local Members
    protected Zalrevel.DrugFile.XmlObjectCollection<UnitElementType> m_UnitElementCol;
    #endregion
    #region Constructors
    /// <summary> 
    /// Constructor for the Unit.
    /// </summary>
    public Unit()
    {
      _elementName = "Unit";
      Init();
    }

    // This Constructor is really only for internal use but has been left public for access from possible derived classes.
    /// <summary> 
    /// Constructor for the Unit.
    /// </summary>
    public Unit(String elementName)
    {
      _elementName = elementName;
      Init();
    }
    #endregion
    #region Initialization
    protected override void Init()
    {
      Zalrevel.DrugFile.Registration.iRegistrationIndicator = 0;

      m_UnitElementCol = new Zalrevel.DrugFile.XmlObjectCollection<UnitElementType>("UnitElement", "", 1, -1, false);
    }

    /// <summary>
    /// Copies the values of this into a new instance of Unit.
    /// </summary>
    /// <returns> An Object that can be cast to Unit </returns>
    public override object Clone()
    {
      Unit loc_temp = new Unit(_elementName);
      foreach (UnitElementType loc_currElem in m_UnitElementCol)
      {
        loc_temp.m_UnitElementCol.Add((UnitElementType)loc_currElem.Clone());
      }
      return loc_temp;
    }
    #endregion

    #region Accessors
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/DrugFile"; } }
    [ElementInfoSeqClsColAttribute("UnitElement", "", XmlObjectBase.XmlElementType.Element)]
    public Zalrevel.DrugFile.XmlObjectCollection<UnitElementType> UnitElementCol { get { return m_UnitElementCol; } }
    public override string Namespace { get { return "http://www.zalrevel.com/DrugFile"; } }

    public override XmlObjectBase GetBase() { return (XmlObjectBase)this; }
    #endregion
    #region Private Members

    #endregion

  } // class Unit

} // namespace Zalrevel.DrugFileLib
