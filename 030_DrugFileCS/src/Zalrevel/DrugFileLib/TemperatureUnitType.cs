using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.DrugFileLib
{
 /// <summary>
 /// This is the base class for elements and collections of type "TemperatureUnitType" defined in "DrugFile.xsd"
 /// Look into that file for the documentation of "TemperatureUnitType"
 /// </summary>
 [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "TemperatureUnitType", "http://www.zalrevel.com/DrugFile", true, false, Conversions.ConversionType.None, null, false)]
 public class TemperatureUnitType : Zalrevel.DrugFile.XmlCommonBase
 {
   #region Local Members
    protected Double m_Value;
    protected Enumerations.TemperatureTypeEnum m_TempType;
  #endregion
  #region Constructors
    /// <summary> 
    /// Constructor for the TemperatureUnitType.
    /// </summary>
    public TemperatureUnitType()
    {
      _elementName = "TemperatureUnitType";
      Init();
    } 
   
    //This Constructor is really only for internal use but has been left public for access from possible derived classes.
    /// <summary> 
    /// Constructor for the TemperatureUnitType.
    /// </summary>
    public TemperatureUnitType(String elementName)
    {
      _elementName = elementName;
      Init();
    }
  #endregion
  #region Initialization
    protected override void Init()
    {
      Zalrevel.DrugFile.Registration.iRegistrationIndicator = 0;
      m_Value = 0;
      m_TempType = Enumerations.TemperatureTypeEnum.Temp_C;
    }

    /// <summary>
    /// Copies the values of this into a new instance of TemperatureUnitType.
    /// </summary>
    /// <returns> An Object that can be cast to TemperatureUnitType </returns>
    public override object Clone()
    {
      TemperatureUnitType loc_temp = new TemperatureUnitType(_elementName);
      loc_temp.m_Value = this.m_Value;
      loc_temp.m_TempType = this.m_TempType;
      return loc_temp;
    }
  #endregion

  #region Accessors
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/DrugFile"; } }
    [ElementInfoSeqPrimMndAttribute("Value", "", null,   Conversions.ConversionType.Double, null, WhitespaceUtils.WhitespaceRule.collapse, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  Double  Value 
    { 
      get 
      { 
        return m_Value;
      } 
      set
      {
        base.CheckElementRestriction(0, value);
        m_Value = value;
 NotifyPropertyChanged("Value");
      }
    }

    [ElementInfoSeqEnumMndAttribute("TempType", "", null ,typeof(Enumerations), "TemperatureTypeEnumFromString", "TemperatureTypeEnumToString")]
    public  Enumerations.TemperatureTypeEnum TempType 
    { 
      get 
      { 
        return m_TempType;
      } 
      set
      {
        m_TempType = value;
 NotifyPropertyChanged("TempType");
      }
    }

    public override string Namespace { get { return "http://www.zalrevel.com/DrugFile"; } }

    public override XmlObjectBase GetBase() { return (XmlObjectBase)this; }
    #endregion
   #region Private Members

   #endregion

  } // class TemperatureUnitType

} // namespace Zalrevel.DrugFileLib
