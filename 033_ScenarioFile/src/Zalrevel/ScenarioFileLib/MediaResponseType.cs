/*
 * Models one media response: a set of attribute values (delay, file name, media type, display
 * flags, close timings) plus a DisplayName child and an optional ReporterRoleIds child. Init sets
 * every default and both constructors run it, so a new object is complete before any property is
 * used. Several attributes pair a value field with a validity flag: their getters throw while the
 * flag is false, their setters set it true, and the IsValid properties reset the value before
 * storing the flag. Clone copies every field and deep-copies both child objects.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System;



namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "MediaResponseType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.type_none, null, false)]
  public class MediaResponseType : XmlCommonBase, IResponseType
  {
    
    /// <summary>
    /// Each m_IsValid flag belongs to the value field of the same name and decides whether that
    /// value can be read; FileName, MediaType and ForceDisplay have no flag and are always
    /// readable.
    /// </summary>
    protected System.Boolean m_IsValidDelay_Seconds;
    protected System.UInt32 m_Delay_Seconds;
    protected System.String m_FileName;
    protected Enumerations.MediaTypeEnum m_MediaType;
    protected System.Boolean m_ForceDisplay;
    protected System.Boolean m_IsValidWaitForOngoing;
    protected System.Boolean m_WaitForOngoing;
    protected Enumerations.MediaSizeEnum m_MediaSize;
    protected System.Boolean m_IsValidMediaSize;
    protected System.Boolean m_IsValidAutoCloseAfter_Seconds;
    /// <summary>
    /// The two close timings are signed Int32 while the delay is UInt32, so only the close timings
    /// can hold negative values.
    /// </summary>
    protected System.Int32 m_AutoCloseAfter_Seconds;
    protected System.Boolean m_IsValidManualCloseAfter_Seconds;
    protected System.Int32 m_ManualCloseAfter_Seconds;
    protected TranslatableStringType m_DisplayName;
    protected ReporterRoleIdsType m_ReporterRoleIds;
    
    
    public MediaResponseType()
    {
      _elementName = "MediaResponseType";
      Init();
    }
    
    
    public MediaResponseType(System.String elementName)
    {
      _elementName = elementName;
      Init();
    }
    
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // Defaults are parsed from their schema strings, giving 0 for the delay and close timings
      // and false for WaitForOngoing, and each flagged value starts valid.
      m_Delay_Seconds = (System.UInt32)(Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
      m_IsValidDelay_Seconds = true;
      m_FileName = (System.String)("");
      m_MediaType = Enumerations.MediaTypeEnum.LAB;
      m_ForceDisplay = (System.Boolean)(false);
      m_WaitForOngoing = (System.Boolean)(Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse));
      m_IsValidWaitForOngoing = true;
      m_MediaSize = Enumerations.MediaSizeEnum.NORMAL;
      m_IsValidMediaSize = true;
      m_AutoCloseAfter_Seconds = (System.Int32)(Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
      m_IsValidAutoCloseAfter_Seconds = true;
      m_ManualCloseAfter_Seconds = (System.Int32)(Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
      m_IsValidManualCloseAfter_Seconds = true;
      // DisplayName starts as a child object already named DisplayName rather than as null, which
      // matches the null check in its setter.
      m_DisplayName = new TranslatableStringType("DisplayName");
      m_ReporterRoleIds = null;
    }
    
    
    public override System.Object Clone()
    {
      // The constructor runs Init, so the copy first gets defaults and a fresh DisplayName, all of
      // which the lines below overwrite.
      MediaResponseType cloned = new MediaResponseType(_elementName);
      cloned.m_Delay_Seconds = m_Delay_Seconds;
      cloned.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
      cloned.m_FileName = m_FileName;
      cloned.m_MediaType = m_MediaType;
      cloned.m_ForceDisplay = m_ForceDisplay;
      cloned.m_WaitForOngoing = m_WaitForOngoing;
      cloned.m_IsValidWaitForOngoing = m_IsValidWaitForOngoing;
      cloned.m_MediaSize = m_MediaSize;
      cloned.m_IsValidMediaSize = m_IsValidMediaSize;
      cloned.m_AutoCloseAfter_Seconds = m_AutoCloseAfter_Seconds;
      cloned.m_IsValidAutoCloseAfter_Seconds = m_IsValidAutoCloseAfter_Seconds;
      cloned.m_ManualCloseAfter_Seconds = m_ManualCloseAfter_Seconds;
      cloned.m_IsValidManualCloseAfter_Seconds = m_IsValidManualCloseAfter_Seconds;
      // Child objects are cloned rather than shared, so changes to the copy's DisplayName or
      // ReporterRoleIds never reach this instance; a null child stays null.
      cloned.m_DisplayName = (m_DisplayName != null) ? (TranslatableStringType)m_DisplayName.Clone() : null;
      cloned.m_ReporterRoleIds = (m_ReporterRoleIds != null) ? (ReporterRoleIdsType)m_ReporterRoleIds.Clone() : null;
      return cloned;
    }
    
    
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
    
    [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.UInt32 Delay_Seconds
    {
      get 
      {
        // Reading while the flag is false throws LtInvalidStateException instead of returning the
        // stored value.
        if (!(m_IsValidDelay_Seconds))
        {
          throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
        }
        else
        {
          return m_Delay_Seconds;
        }
      }
      set
      {
        // The index passed to CheckAttributeRestriction follows the order of the attribute
        // properties: 0 here, 1 FileName, 3 ForceDisplay, 4 WaitForOngoing, 6 and 7 the close
        // timings, with 2 and 5 taken by the unchecked enums.
        CheckAttributeRestriction(0, value);
        // The check runs before the flag and value change, so if it throws, the old state is kept.
        m_IsValidDelay_Seconds = true;
        m_Delay_Seconds = value;
        NotifyPropertyChanged("Delay_Seconds");
      }
    }

    
    public System.Boolean IsValidDelay_Seconds
    {
      get
      {
         return m_IsValidDelay_Seconds; 
      }
      set
      {
        // Only a real change does anything. The default 0 goes through the Delay_Seconds setter,
        // which forces the flag true and raises a change notice, and then the flag is overwritten.
        // For example, setting false leaves value 0 and flag false, so the next read throws.
        // Swapping the two lines would let the setter turn the flag back to true.
        if (value != m_IsValidDelay_Seconds)
        {
          Delay_Seconds = (System.UInt32)(Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
          m_IsValidDelay_Seconds = value;
         }
       }
    }
    
    
    [AttributeInfoPrimitive("FileName", "", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.String FileName
    {
      get { return m_FileName; }
      set
      {
        // Whitespace is handled with the Preserve rule before the restriction check, so the check
        // sees the exact text that is stored.
        value = WhitespaceUtils.Preserve(value);
        CheckAttributeRestriction(1, value);
        m_FileName = value;
        NotifyPropertyChanged("FileName");
      }
    }
    
    
    [AttributeInfoEnum("MediaType", "", typeof(Enumerations), "MediaTypeEnumFromString", "MediaTypeEnumToString", null)]
    public Enumerations.MediaTypeEnum MediaType
    {
      get { return m_MediaType; }
      set
      {
         // MediaType has no validity flag or restriction check; any enum value, LAB by default, is
         // stored as given.
         m_MediaType = value;

        NotifyPropertyChanged("MediaType");
      }
    }
    
    
    [AttributeInfoPrimitive("ForceDisplay", "", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.Boolean ForceDisplay
    {
      get { return m_ForceDisplay; }
      set
      {
        CheckAttributeRestriction(3, value);
        m_ForceDisplay = value;
        NotifyPropertyChanged("ForceDisplay");
      }
    }
    
    
    [AttributeInfoPrimitive("WaitForOngoing", "", "IsValidWaitForOngoing", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.Boolean WaitForOngoing
    {
      get 
      {
        if (!(m_IsValidWaitForOngoing))
        {
          throw new LtInvalidStateException("The Property WaitForOngoing is not valid. Set WaitForOngoingValid = true");
        }
        else
        {
          return m_WaitForOngoing;
        }
      }
      set
      {
        CheckAttributeRestriction(4, value);
        m_IsValidWaitForOngoing = true;
        m_WaitForOngoing = value;
        NotifyPropertyChanged("WaitForOngoing");
      }
    }

    
    public System.Boolean IsValidWaitForOngoing
    {
      get
      {
         return m_IsValidWaitForOngoing; 
      }
      set
      {
        // Same reset order as IsValidDelay_Seconds, with false as the default written through the
        // setter before the requested flag is stored.
        if (value != m_IsValidWaitForOngoing)
        {
          WaitForOngoing = (System.Boolean)(Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse));
          m_IsValidWaitForOngoing = value;
         }
       }
    }
    
    
    [AttributeInfoEnum("MediaSize", "", "IsValidMediaSize", typeof(Enumerations), "MediaSizeEnumFromString", "MediaSizeEnumToString", "NORMAL")]
    public Enumerations.MediaSizeEnum MediaSize
    {
      get 
      {
        if (!(m_IsValidMediaSize))
        {
          throw new LtInvalidStateException("The Property MediaSize is not valid. Set MediaSizeValid = true");
        }
        else
        {
          return m_MediaSize;
        }
      }
      set
      {
         // Enum values skip CheckAttributeRestriction; storing a size also marks it valid.
         m_MediaSize = value;
        m_IsValidMediaSize = true;
        NotifyPropertyChanged("MediaSize");
      }
    }

    
    public System.Boolean IsValidMediaSize
    {
      get
      {
         return m_IsValidMediaSize; 
      }
      set
      {
        if (value != m_IsValidMediaSize)
        {
          // Resets to NORMAL, the same default Init uses and the attribute declares, before
          // storing the requested flag.
          MediaSize = Enumerations.MediaSizeEnum.NORMAL;
          m_IsValidMediaSize = value;
         }
       }
    }
    
    
    [AttributeInfoPrimitive("AutoCloseAfter_Seconds", "", "IsValidAutoCloseAfter_Seconds", Conversions.ConversionType.type_i4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.Int32 AutoCloseAfter_Seconds
    {
      get 
      {
        if (!(m_IsValidAutoCloseAfter_Seconds))
        {
          throw new LtInvalidStateException("The Property AutoCloseAfter_Seconds is not valid. Set AutoCloseAfter_SecondsValid = true");
        }
        else
        {
          return m_AutoCloseAfter_Seconds;
        }
      }
      set
      {
        CheckAttributeRestriction(6, value);
        m_IsValidAutoCloseAfter_Seconds = true;
        m_AutoCloseAfter_Seconds = value;
        NotifyPropertyChanged("AutoCloseAfter_Seconds");
      }
    }

    
    public System.Boolean IsValidAutoCloseAfter_Seconds
    {
      get
      {
         return m_IsValidAutoCloseAfter_Seconds; 
      }
      set
      {
        if (value != m_IsValidAutoCloseAfter_Seconds)
        {
          // Writes 0 through the setter, which sets the flag true, and only then stores the
          // requested flag.
          AutoCloseAfter_Seconds = (System.Int32)(Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
          m_IsValidAutoCloseAfter_Seconds = value;
         }
       }
    }
    
    
    [AttributeInfoPrimitive("ManualCloseAfter_Seconds", "", "IsValidManualCloseAfter_Seconds", Conversions.ConversionType.type_i4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public System.Int32 ManualCloseAfter_Seconds
    {
      get 
      {
        if (!(m_IsValidManualCloseAfter_Seconds))
        {
          throw new LtInvalidStateException("The Property ManualCloseAfter_Seconds is not valid. Set ManualCloseAfter_SecondsValid = true");
        }
        else
        {
          return m_ManualCloseAfter_Seconds;
        }
      }
      set
      {
        CheckAttributeRestriction(7, value);
        m_IsValidManualCloseAfter_Seconds = true;
        m_ManualCloseAfter_Seconds = value;
        NotifyPropertyChanged("ManualCloseAfter_Seconds");
      }
    }

    
    public System.Boolean IsValidManualCloseAfter_Seconds
    {
      get
      {
         return m_IsValidManualCloseAfter_Seconds; 
      }
      set
      {
        if (value != m_IsValidManualCloseAfter_Seconds)
        {
          // Same order as above: the setter call would otherwise undo the flag written after it.
          ManualCloseAfter_Seconds = (System.Int32)(Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse));
          m_IsValidManualCloseAfter_Seconds = value;
         }
       }
    }
    
    
    [ElementInfoSeqClsMnd("DisplayName", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType), false)]
 public TranslatableStringType DisplayName
 {
      get 
      {
        return m_DisplayName;
      }
      set
      {
        // Null goes to Throw_IfPropertyIsNull first; a non-null value is renamed to DisplayName so
        // it is held under that element name whatever name it was created with.
        Throw_IfPropertyIsNull(value, "DisplayName");
        if (value != null)
        {
          SetElementName(value, "DisplayName");
        }
        m_DisplayName = value;
        NotifyPropertyChanged("DisplayName");
      }
    }
    
    
    [ElementInfoSeqClsOpt("ReporterRoleIds", "", XmlObjectBase.XmlElementType.Element, typeof(ReporterRoleIdsType))]
 public ReporterRoleIdsType ReporterRoleIds
 {
      get 
      {
        return m_ReporterRoleIds;
      }
      set
      {
        // Null clears the optional child; otherwise the object gets the element name
        // ReporterRoleIds before it is stored, and either way a change notice is raised.
        if (value == null)
        {
          m_ReporterRoleIds = null;
        }
        else
        {
          SetElementName(value, "ReporterRoleIds");
          m_ReporterRoleIds = value;
        }
        NotifyPropertyChanged("ReporterRoleIds");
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
