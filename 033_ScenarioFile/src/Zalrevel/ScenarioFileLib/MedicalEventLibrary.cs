/*
 * Models a library root carrying a schema version number, a library version string and an optional
 * ViewItems child. Init sets the defaults (schema version 1, empty library version, no ViewItems),
 * and both constructors run it. SchemaVersion follows the validity-flag pattern: reading it while
 * IsValidSchemaVersion is false throws, and setting it marks it valid. Clone copies both
 * attributes and the flag, and deep-copies ViewItems when present.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System;



namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "MedicalEventLibrary", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
  public class MedicalEventLibrary : XmlCommonBase
  {
    
    /// <summary>
    /// Decides whether SchemaVersion can be read; it starts true, so a new library reports version
    /// 1.
    /// </summary>
    protected System.Boolean m_IsValidSchemaVersion;
    protected System.UInt32 m_SchemaVersion;
    protected System.String m_LibraryVersion;
    protected ViewItemsType m_ViewItems;
    
    
    public MedicalEventLibrary()
    {
      _elementName = "MedicalEventLibrary";
      Init();
    }
    
    
    public MedicalEventLibrary(System.String elementName)
    {
      _elementName = elementName;
      Init();
    }
    
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // The default comes from parsing "1" with the Collapse whitespace rule, the same default the
      // IsValidSchemaVersion setter writes back.
      m_SchemaVersion = (System.UInt32)(Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse));
      m_IsValidSchemaVersion = true;
      m_LibraryVersion = (System.String)("");
      m_ViewItems = null;
    }
    
    
    public override System.Object Clone()
    {
      MedicalEventLibrary cloned = new MedicalEventLibrary(_elementName);
      cloned.m_SchemaVersion = m_SchemaVersion;
      cloned.m_IsValidSchemaVersion = m_IsValidSchemaVersion;
      cloned.m_LibraryVersion = m_LibraryVersion;
      cloned.m_ViewItems = (m_ViewItems != null) ? (ViewItemsType)m_ViewItems.Clone() : null;
      return cloned;
    }
    
    
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
    
    
    [AttributeInfoPrimitive("SchemaVersion", "", "IsValidSchemaVersion", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.UInt32 SchemaVersion
    {
      get 
      {
        // Throws LtInvalidStateException instead of returning the stored number while the flag is
        // false.
        if (!(m_IsValidSchemaVersion))
        {
          throw new LtInvalidStateException("The Property SchemaVersion is not valid. Set SchemaVersionValid = true");
        }
        else
        {
          return m_SchemaVersion;
        }
      }
      set
      {
        // Restriction index 0 is this first attribute, and LibraryVersion uses 1; the check runs
        // before the flag and value are changed.
        CheckAttributeRestriction(0, value);
        m_IsValidSchemaVersion = true;
        m_SchemaVersion = value;
        NotifyPropertyChanged("SchemaVersion");
      }
    }

    
    public System.Boolean IsValidSchemaVersion
    {
      get
      {
         return m_IsValidSchemaVersion; 
      }
      set
      {
        // Nothing happens unless the flag actually changes. The setter call resets the version to
        // 1 and sets the flag true, so the requested flag must be stored afterwards; clearing it
        // leaves 1 stored but unreadable until SchemaVersion is set again.
        if (value != m_IsValidSchemaVersion)
        {
          SchemaVersion = (System.UInt32)(Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse));
          m_IsValidSchemaVersion = value;
         }
       }
    }
    
    
    [AttributeInfoPrimitive("LibraryVersion", "", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.String LibraryVersion
    {
      get { return m_LibraryVersion; }
      set
      {
        // LibraryVersion has no flag, so it is always readable and is the empty string until set.
        value = WhitespaceUtils.Preserve(value);
        CheckAttributeRestriction(1, value);
        m_LibraryVersion = value;
        NotifyPropertyChanged("LibraryVersion");
      }
    }
    
    
    [ElementInfoSeqClsOpt("ViewItems", "", XmlObjectBase.XmlElementType.Element, typeof(ViewItemsType))]
 public ViewItemsType ViewItems
 {
      get 
      {
        return m_ViewItems;
      }
      set
      {
        // Null removes the optional child; a non-null value is given the element name ViewItems
        // before it is stored.
        if (value == null)
        {
          m_ViewItems = null;
        }
        else
        {
          SetElementName(value, "ViewItems");
          m_ViewItems = value;
        }
        NotifyPropertyChanged("ViewItems");
      }
    }
    
    public override String Namespace
    { 
      get { return "http://www.zalrevel.com/Scenario"; }
      
    }
    
    public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
    {
      return this;
    }
  }
}
