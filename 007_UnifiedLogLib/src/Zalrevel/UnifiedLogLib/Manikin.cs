/**********************************************************************
 * Schema      -UnifiedLogSchema
 * C# Filename -UnifiedLogLib\Manikin.cs
 * Generated   -06/26/2014 22:11:02
 * C# Version  -Version: 6.00013
 * Class       -Manikin
 * Element     -Manikin (name="Manikin")
 * Type        -Zalrevel.UnifiedLogLib.Manikin
 * Group       -
 * Documentation
 *   
 *  ManikinType          : 
 *     Zalrevel Manikin Type: i.e SkillGuide DEFI-P
 *   
 *   
 *  ManikinName          : 
 *     Customer defined name for the manikin i.e TwinkieTwinkie
 *     Default is the Serial Number from the manikin
 *   
 *   
 *   
 *   
 *   
 *  IsVirtual            : 
 *     Indicates if the log is created from the virtual manikin.
 *   
 *   
 *  ServerHostName       : 
 *     Name of the Zalrevel Server to which the manikin is connected
 *   
 *   
 *   
 *  ManikinVariant       : 
 *     Variation of manikin
 *   
 *   
 *   
 *  ManikinFirmwareVersion : 
 *     Version of the software for the manikin
 *   
 *   
 *   
 *   
 *   
 *   
 *  SerialNumber         : 
 *     Manikin chest or artifact serial number
 *   
 *   
 *  CPUSerialNumber      : 
 *     Manikin cpu serial number
 *   
 *   
 *  VersionInfo          : 
 *     Unified manikin and cpr version
 *   
 **********************************************************************/

using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;
using static LiquidTechnologies.Runtime.Net40.WhitespaceUtils;
using Zalrevel.UnifiedLogLib;
namespace Zalrevel.UnifiedLogLib
{
  /// <summary>
  /// Holds one manikin description for the unified log and maps it to and from XML through the
  /// XmlCommonBase machinery, driven by the attributes on each property. ManikinType is mandatory
  /// and has no validity flag. Each other primitive property has a string or bool field plus an
  /// m_IsValid flag that says whether the element is present. LifeTimeInfo is an optional child
  /// object, and it is present whenever it is not null.
  /// </summary>
  public class Manikin : XmlCommonBase
  {
    //***
    //*** Constructors
    //***

    public Manikin() {_elementName="Manikin" ;Init();}
    /// <summary>
    /// Lets the same class be read or written under another element name. Clone passes _elementName
    /// here so that a copy keeps the name of its source.
    /// </summary>
    public Manikin(string elementName) {_elementName=elementName;Init();}

    //***
    //*** Data initialization method
    //***

    protected override void Init()
    {
      Registration.iRegistrationIndicator=0;
      // ManikinType starts as an empty string and has no flag, so its getter never throws, even on
      // a new object.
      m_ManikinType= "";

      m_ManikinName= "";
      // Every optional field starts invalid, so reading any of them on a fresh object throws
      // LtInvalidStateException until it is set or marked valid.
      m_IsValidManikinName= false;

      m_IsVirtual= false;
      m_IsValidIsVirtual= false;

      m_ServerHostName= "";
      m_IsValidServerHostName= false;

      m_ManikinVariant= "";
      m_IsValidManikinVariant= false;

      m_ManikinFirmwareVersion= "";
      m_IsValidManikinFirmwareVersion= false;

      m_SerialNumber= "";
      m_IsValidSerialNumber= false;

      m_CPUSerialNumber= "";
      m_IsValidCPUSerialNumber= false;

      m_MacAddress= "";
      m_IsValidMacAddress= false;

      m_VersionInfo= "";
      m_IsValidVersionInfo= false;

      // A null LifeTimeInfo means the child element is absent; there is no separate flag for it.
      m_LifeTimeInfo= null;
    }

    //***
    //*** Clone method
    //***

    public override Object Clone() {
      // Builds the copy through the element-name constructor, so Init has already run on it before
      // the fields below overwrite its defaults.
      Manikin o= new Manikin(_elementName);
      o.m_ManikinType= m_ManikinType;
      o.m_ManikinName= m_ManikinName;
      o.m_IsValidManikinName= m_IsValidManikinName;
      o.m_IsVirtual= m_IsVirtual;
      o.m_IsValidIsVirtual= m_IsValidIsVirtual;
      o.m_ServerHostName= m_ServerHostName;
      o.m_IsValidServerHostName= m_IsValidServerHostName;
      o.m_ManikinVariant= m_ManikinVariant;
      o.m_IsValidManikinVariant= m_IsValidManikinVariant;
      o.m_ManikinFirmwareVersion= m_ManikinFirmwareVersion;
      o.m_IsValidManikinFirmwareVersion= m_IsValidManikinFirmwareVersion;
      o.m_SerialNumber= m_SerialNumber;
      o.m_IsValidSerialNumber= m_IsValidSerialNumber;
      o.m_CPUSerialNumber= m_CPUSerialNumber;
      o.m_IsValidCPUSerialNumber= m_IsValidCPUSerialNumber;
      o.m_MacAddress= m_MacAddress;
      o.m_IsValidMacAddress= m_IsValidMacAddress;
      o.m_VersionInfo= m_VersionInfo;
      o.m_IsValidVersionInfo= m_IsValidVersionInfo;
      // Strings are immutable, so sharing them above is harmless. The child object is mutable, so
      // it is cloned on the next line, and changes to the copy's LifeTimeInfo do not reach the
      // original.
      o.m_LifeTimeInfo= null;
      if(m_LifeTimeInfo!=null) o.m_LifeTimeInfo=(LifeTimeInfo)m_LifeTimeInfo.Clone();
      return o;
    }

    //***
    //*** Target Namespace property
    //***

    protected override string TargetNamespace
    {
      get
      {
        // An empty target namespace places these elements in no namespace; the "" namespace
        // arguments in the property attributes agree with this.
        return "";
      }
    }

    //***
    //*** Property  -  ManikinType        
    //***

    protected string m_ManikinType;

    /// <summary>
    /// The Mnd form marks the element as required, so no validity-property name is given, unlike
    /// the Opt attributes below.
    /// </summary>
    [ElementInfoSeqPrimMnd("ManikinType","",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ManikinType
    {
      get {return m_ManikinType;}
      set
      {
        // Unlike the optional setters, this one runs Preserve before CheckElementRestriction, so
        // the check sees the whitespace-processed value.
        value= Preserve(value);
        // Each restriction index 0 to 9 follows the order of the primitive elements in this class
        // (ManikinType 0, ManikinName 1 … VersionInfo 9). Keep this numbering in step if you
        // reorder or insert elements.
        CheckElementRestriction(0, value);
        m_ManikinType= value;
      }
    }

    //***
    //*** Property  -  ManikinName        
    //***

    protected bool m_IsValidManikinName;
    protected string m_ManikinName;

    /// <summary>
    /// The third argument names the IsValidManikinName property, which tells the serializer whether
    /// to emit or expect this optional element. The string must keep matching that property's name.
    /// </summary>
    [ElementInfoSeqPrimOpt("ManikinName","", "IsValidManikinName",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ManikinName
    {
      get 
      {
        // Reading an absent optional value is an error rather than returning a default, so callers
        // should test IsValidManikinName first.
        if(!m_IsValidManikinName) throw new LtInvalidStateException("The Property ManikinName is not valid. Set ManikinNameValid = true");
        return m_ManikinName;
      }
      set
      {
        CheckElementRestriction(1, value);
        value= Preserve(value);
        // Any assignment, even of an empty string, marks the element present.
        m_IsValidManikinName= true;
        m_ManikinName= value;
      }
    }

    public bool IsValidManikinName
    {
      get {return m_IsValidManikinName;}
      set
      {
        // Only a real change of state acts; setting the flag to its current value leaves the
        // stored text untouched.
        if(value != m_IsValidManikinName)
        {
          // Goes through the public setter, which also sets the flag to true, so the next line
          // must then force the flag to the requested value. For example, if SerialNumber is "A1"
          // and IsValidSerialNumber is set to false, the text becomes "" and the flag becomes
          // false, so the getter throws. Setting the flag back to true yields a present but empty
          // value.
          ManikinName= "";
          m_IsValidManikinName= value;
        }
      }
    }

    //***
    //*** Property  -  IsVirtual        
    //***

    protected bool m_IsValidIsVirtual;
    protected bool m_IsVirtual;

    /// <summary>
    /// Unlike the string elements, this one is converted as a Boolean with the collapse whitespace
    /// rule, so its setter calls no Preserve.
    /// </summary>
    [ElementInfoSeqPrimOpt("IsVirtual","", "IsValidIsVirtual",null,ConversionType.Boolean, null, WhitespaceRule.collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool IsVirtual
    {
      get 
      {
        if(!m_IsValidIsVirtual) throw new LtInvalidStateException("The Property IsVirtual is not valid. Set IsVirtualValid = true");
        return m_IsVirtual;
      }
      set
      {
        // The bool passes through the same restriction check as the strings, using index 2.
        CheckElementRestriction(2, value);
        m_IsValidIsVirtual= true;
        m_IsVirtual= value;
      }
    }

    public bool IsValidIsVirtual
    {
      get {return m_IsValidIsVirtual;}
      set
      {
        if(value != m_IsValidIsVirtual)
        {
          // Clearing or setting the flag resets the stored bool to false, the same way the string
          // properties reset to "".
          IsVirtual= false;
          m_IsValidIsVirtual= value;
        }
      }
    }

    //***
    //*** Property  -  ServerHostName        
    //***

    protected bool m_IsValidServerHostName;
    protected string m_ServerHostName;

    /// <summary>
    /// Follows the same optional pattern as ManikinName, with restriction index 3 and flag property
    /// IsValidServerHostName.
    /// </summary>
    [ElementInfoSeqPrimOpt("ServerHostName","", "IsValidServerHostName",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ServerHostName
    {
      get 
      {
        if(!m_IsValidServerHostName) throw new LtInvalidStateException("The Property ServerHostName is not valid. Set ServerHostNameValid = true");
        return m_ServerHostName;
      }
      set
      {
        CheckElementRestriction(3, value);
        value= Preserve(value);
        m_IsValidServerHostName= true;
        m_ServerHostName= value;
      }
    }

    public bool IsValidServerHostName
    {
      get {return m_IsValidServerHostName;}
      set
      {
        if(value != m_IsValidServerHostName)
        {
          ServerHostName= "";
          m_IsValidServerHostName= value;
        }
      }
    }

    //***
    //*** Property  -  ManikinVariant        
    //***

    protected bool m_IsValidManikinVariant;
    protected string m_ManikinVariant;

    /// <summary>
    /// Same optional pattern, with restriction index 4.
    /// </summary>
    [ElementInfoSeqPrimOpt("ManikinVariant","", "IsValidManikinVariant",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ManikinVariant
    {
      get 
      {
        if(!m_IsValidManikinVariant) throw new LtInvalidStateException("The Property ManikinVariant is not valid. Set ManikinVariantValid = true");
        return m_ManikinVariant;
      }
      set
      {
        CheckElementRestriction(4, value);
        value= Preserve(value);
        m_IsValidManikinVariant= true;
        m_ManikinVariant= value;
      }
    }

    public bool IsValidManikinVariant
    {
      get {return m_IsValidManikinVariant;}
      set
      {
        if(value != m_IsValidManikinVariant)
        {
          ManikinVariant= "";
          m_IsValidManikinVariant= value;
        }
      }
    }

    //***
    //*** Property  -  ManikinFirmwareVersion        
    //***

    protected bool m_IsValidManikinFirmwareVersion;
    protected string m_ManikinFirmwareVersion;

    /// <summary>
    /// Same optional pattern, with restriction index 5.
    /// </summary>
    [ElementInfoSeqPrimOpt("ManikinFirmwareVersion","", "IsValidManikinFirmwareVersion",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ManikinFirmwareVersion
    {
      get 
      {
        if(!m_IsValidManikinFirmwareVersion) throw new LtInvalidStateException("The Property ManikinFirmwareVersion is not valid. Set ManikinFirmwareVersionValid = true");
        return m_ManikinFirmwareVersion;
      }
      set
      {
        CheckElementRestriction(5, value);
        value= Preserve(value);
        m_IsValidManikinFirmwareVersion= true;
        m_ManikinFirmwareVersion= value;
      }
    }

    public bool IsValidManikinFirmwareVersion
    {
      get {return m_IsValidManikinFirmwareVersion;}
      set
      {
        if(value != m_IsValidManikinFirmwareVersion)
        {
          ManikinFirmwareVersion= "";
          m_IsValidManikinFirmwareVersion= value;
        }
      }
    }

    //***
    //*** Property  -  SerialNumber        
    //***

    protected bool m_IsValidSerialNumber;
    protected string m_SerialNumber;

    /// <summary>
    /// Same optional pattern, with restriction index 6.
    /// </summary>
    [ElementInfoSeqPrimOpt("SerialNumber","", "IsValidSerialNumber",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string SerialNumber
    {
      get 
      {
        if(!m_IsValidSerialNumber) throw new LtInvalidStateException("The Property SerialNumber is not valid. Set SerialNumberValid = true");
        return m_SerialNumber;
      }
      set
      {
        CheckElementRestriction(6, value);
        value= Preserve(value);
        m_IsValidSerialNumber= true;
        m_SerialNumber= value;
      }
    }

    public bool IsValidSerialNumber
    {
      get {return m_IsValidSerialNumber;}
      set
      {
        if(value != m_IsValidSerialNumber)
        {
          // Turning the flag off discards the serial number text, so the old value is lost even if
          // the flag is turned back on.
          SerialNumber= "";
          m_IsValidSerialNumber= value;
        }
      }
    }

    //***
    //*** Property  -  CPUSerialNumber        
    //***

    protected bool m_IsValidCPUSerialNumber;
    protected string m_CPUSerialNumber;

    /// <summary>
    /// Same optional pattern, with restriction index 7.
    /// </summary>
    [ElementInfoSeqPrimOpt("CPUSerialNumber","", "IsValidCPUSerialNumber",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string CPUSerialNumber
    {
      get 
      {
        if(!m_IsValidCPUSerialNumber) throw new LtInvalidStateException("The Property CPUSerialNumber is not valid. Set CPUSerialNumberValid = true");
        return m_CPUSerialNumber;
      }
      set
      {
        CheckElementRestriction(7, value);
        value= Preserve(value);
        m_IsValidCPUSerialNumber= true;
        m_CPUSerialNumber= value;
      }
    }

    public bool IsValidCPUSerialNumber
    {
      get {return m_IsValidCPUSerialNumber;}
      set
      {
        if(value != m_IsValidCPUSerialNumber)
        {
          CPUSerialNumber= "";
          m_IsValidCPUSerialNumber= value;
        }
      }
    }

    //***
    //*** Property  -  MacAddress        
    //***

    protected bool m_IsValidMacAddress;
    protected string m_MacAddress;

    /// <summary>
    /// Same optional pattern, with restriction index 8.
    /// </summary>
    [ElementInfoSeqPrimOpt("MacAddress","", "IsValidMacAddress",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string MacAddress
    {
      get 
      {
        if(!m_IsValidMacAddress) throw new LtInvalidStateException("The Property MacAddress is not valid. Set MacAddressValid = true");
        return m_MacAddress;
      }
      set
      {
        CheckElementRestriction(8, value);
        value= Preserve(value);
        m_IsValidMacAddress= true;
        m_MacAddress= value;
      }
    }

    public bool IsValidMacAddress
    {
      get {return m_IsValidMacAddress;}
      set
      {
        if(value != m_IsValidMacAddress)
        {
          MacAddress= "";
          m_IsValidMacAddress= value;
        }
      }
    }

    //***
    //*** Property  -  VersionInfo        
    //***

    protected bool m_IsValidVersionInfo;
    protected string m_VersionInfo;

    /// <summary>
    /// Same optional pattern, with restriction index 9, the last primitive element before the
    /// LifeTimeInfo child.
    /// </summary>
    [ElementInfoSeqPrimOpt("VersionInfo","", "IsValidVersionInfo",null,ConversionType.String, null, WhitespaceRule.preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string VersionInfo
    {
      get 
      {
        if(!m_IsValidVersionInfo) throw new LtInvalidStateException("The Property VersionInfo is not valid. Set VersionInfoValid = true");
        return m_VersionInfo;
      }
      set
      {
        CheckElementRestriction(9, value);
        value= Preserve(value);
        m_IsValidVersionInfo= true;
        m_VersionInfo= value;
      }
    }

    public bool IsValidVersionInfo
    {
      get {return m_IsValidVersionInfo;}
      set
      {
        if(value != m_IsValidVersionInfo)
        {
          VersionInfo= "";
          m_IsValidVersionInfo= value;
        }
      }
    }

    //***
    //*** Property  -  LifeTimeInfo        
    //***

    protected LifeTimeInfo m_LifeTimeInfo;

    /// <summary>
    /// Describes an optional child element whose content is a LifeTimeInfo object. Its presence is
    /// found by a null check and not by a flag property.
    /// </summary>
    [ElementInfoSeqClsOpt("LifeTimeInfo","",XmlObjectBase.XmlElementType.Element, typeof(LifeTimeInfo))]
    public LifeTimeInfo LifeTimeInfo
    {
      // Returns null when the element is absent instead of throwing, unlike the primitive optional
      // getters.
      get {return m_LifeTimeInfo;}
      set
      {
        // Assigning null removes the child element from output.
        if(value == null) 
          m_LifeTimeInfo = null;
        else
        {
          // Renames the assigned object to "LifeTimeInfo" so that it is written under this element
          // name, whatever name it was built with. The reference itself is stored, not a copy, so
          // later edits through the caller's reference show up here.
          base.SetElementName(value, "LifeTimeInfo");
          m_LifeTimeInfo= value;
        }
      }
    }

    //*** Namespace property

    public override string Namespace
    {
      get
      {
        // Agrees with TargetNamespace: the element has no namespace.
        return "";
      }
    }

    //*** Return root node. This is used for reflection on a class object

    public override XmlObjectBase GetBase()
    {
      // The object is its own root for reflection, so the runtime inspects this class's attributes
      // directly.
      return this;
    }
  }
}
