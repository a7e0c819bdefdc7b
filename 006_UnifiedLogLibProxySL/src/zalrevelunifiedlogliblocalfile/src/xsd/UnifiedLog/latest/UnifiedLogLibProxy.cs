namespace Zalrevel.UnifiedLogLib
{
  using System;
  using System.Xml.Schema;
  using LiquidTechnologies.Runtime.Silverlight50;

  /// <summary>
  /// Maps the EventType element. It carries the grade attributes of IGradeableLogItemType plus
  /// event attributes and a sequence of EventValue strings. The grade members repeat those of
  /// GradeableLogItemType and must be kept in step with them.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.ReferenceType,"EventType","",true,true,Conversions.ConversionType.Default,null,false)]
  public class EventType : XmlCommonBase, IGradeableLogItemType
  {
    protected bool m_IsValidNumericGrade;
    protected int m_NumericGrade;
    protected bool m_IsValidStringGrade;
    protected string m_StringGrade;
    protected string m_EventId;
    protected bool m_IsValidLang;
    protected string m_Lang;
    protected bool m_IsValidAlias;
    protected string m_Alias;
    protected string m_Role;
    protected string m_Reporter;
    protected bool m_IsValidNotInScenario;
    protected bool m_NotInScenario;
    protected XmlSimpleTypeCollection<string> m_EventValueCol;

    /// <summary>
    /// Default constructor. Creates an empty EventType object
    /// </summary>
    public EventType()
    {
      _elementName = "EventType";
      Init();
    }

    /// <summary>
    /// Lets the same type read and write under another element name. Clone relies on this to keep
    /// the name.
    /// </summary>
    public EventType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    /// <summary>
    /// Both constructors end here, and so does the constructor Clone uses. Every optional attribute
    /// starts switched off and every required one starts at "" or 0, so reading a required
    /// attribute is always allowed.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_NumericGrade = 0;
      m_IsValidNumericGrade = false;
      m_StringGrade = "";
      m_IsValidStringGrade = false;
      m_EventId = "";
      m_Lang = "";
      m_IsValidLang = false;
      m_Alias = "";
      m_IsValidAlias = false;
      m_Role = "";
      m_Reporter = "";
      m_NotInScenario = false;
      m_IsValidNotInScenario = false;
      // The EventValue collection is created once here and is never replaced afterwards.
      // EventValueCol has no setter.
      m_EventValueCol = new XmlSimpleTypeCollection<string>("EventValue","",Conversions.ConversionType.SoapString,0,-1,null,WhitespaceUtils.WhitespaceRule.Preserve,new PrimitiveRestrictions("","-1","-1","","","","","-1","-1","-1"));
    }

    /// <summary>
    /// Fields are copied directly and bypass the setters. No restriction checks or whitespace
    /// handling run, and each validity flag is carried over as it is. The clone keeps this object's
    /// element name.
    /// </summary>
    public override object Clone()
    {
      var clone = new EventType(_elementName);
      clone.m_NumericGrade = m_NumericGrade;
      clone.m_IsValidNumericGrade = m_IsValidNumericGrade;
      clone.m_StringGrade = m_StringGrade;
      clone.m_IsValidStringGrade = m_IsValidStringGrade;
      clone.m_EventId = m_EventId;
      clone.m_Lang = m_Lang;
      clone.m_IsValidLang = m_IsValidLang;
      clone.m_Alias = m_Alias;
      clone.m_IsValidAlias = m_IsValidAlias;
      clone.m_Role = m_Role;
      clone.m_Reporter = m_Reporter;
      clone.m_NotInScenario = m_NotInScenario;
      clone.m_IsValidNotInScenario = m_IsValidNotInScenario;
      // The new object's own Init has already created an empty EventValue collection, so items are
      // appended to it rather than replacing it. Strings are immutable, so sharing the items is
      // enough.
      foreach(var item in m_EventValueCol)
        clone.m_EventValueCol.Add(item);
      return clone;
    }
    
    //target namespace
    protected override string TargetNamespace
    {
      get
      {
        // Empty: the elements and attributes of this type belong to no namespace.
        return "";
      }
    }

    //properties


				
				/// <summary>
				/// Gets / Set the NumericGrade property
        /// Defined as "int" in the XML Schema
        /// Optional property - if the NumericGradeValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("NumericGrade","","IsValidNumericGrade",Conversions.ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
				public int NumericGrade
				{
					get
					{
						// An optional attribute that has never been set, or has been switched off,
						// cannot be read. Test IsValidNumericGrade first to avoid
						// LtInvalidStateException.
						if (m_IsValidNumericGrade == false)
						  throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
						return m_NumericGrade;
					}
					set
					{
						// The flag and value are assigned only after the restriction check. If the
						// check throws, both keep their previous state.
						CheckAttributeRestriction(0,value);
						m_IsValidNumericGrade = true;
						m_NumericGrade = value;
					}
				}
				
				public bool IsValidNumericGrade
				{
					get
					{
						return(m_IsValidNumericGrade);
					}
					set
					{
						// Flipping the flag in either direction first resets the stored grade to
						// 0, so a grade never survives a round trip. Example: NumericGrade = 7,
						// then IsValidNumericGrade = false, then true, reads 0, not 7. Setting the
						// flag to the value it already has changes nothing and keeps 7.
						if(value != m_IsValidNumericGrade)
						{
							// This goes through the NumericGrade setter, which forces the flag to
							// true. The assignment on the next line must stay after it, or
							// switching the flag off would leave it on.
							NumericGrade = 0;
							// Must run after the reset above, because that reset always leaves the
							// flag true.
							m_IsValidNumericGrade = value;
						}
					}
				}
				
				/// <summary>
				/// Gets / Set the StringGrade property
        /// Defined as "string" in the XML Schema
        /// Optional property - if the StringGradeValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("StringGrade","","IsValidStringGrade",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string StringGrade
				{
					get
					{
						if (m_IsValidStringGrade == false)
						  throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
						return m_StringGrade;
					}
					set
					{
						CheckAttributeRestriction(1,value);
						// Here the restriction check sees the raw value, and whitespace handling
						// comes after it. The required string attributes such as EventId do the
						// opposite.
						value = WhitespaceUtils.Preserve(value);
						m_IsValidStringGrade = true;
						m_StringGrade = value;
					}
				}
				
				public bool IsValidStringGrade
				{
					get
					{
						return(m_IsValidStringGrade);
					}
					set
					{
						// Same reset rule as IsValidNumericGrade: a flip stores "" through the
						// StringGrade setter, which sets the flag, and the next line then applies
						// the requested flag.
						if(value != m_IsValidStringGrade)
						{
							StringGrade = "";
							m_IsValidStringGrade = value;
						}
					}
				}

				
				/// <summary>
				/// Gets / Set the EventId property
        /// Defined as "string" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("EventId","",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string EventId
				{
					get
					{
						return(m_EventId);
					}
					set
					{
						// Whitespace handling runs before the restriction check, so the check sees
						// the value that will be stored.
						value = WhitespaceUtils.Preserve(value);
						// The restriction indices follow the declaration order of the attribute
						// properties in this class, from 0 for NumericGrade to 7 for
						// NotInScenario.
						CheckAttributeRestriction(2,value);
						m_EventId = value;
					}
				}
				
				/// <summary>
				/// Gets / Set the Lang property
        /// Defined as "string" in the XML Schema
        /// Optional property - if the LangValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("Lang","","IsValidLang",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string Lang
				{
					get
					{
						if (m_IsValidLang == false)
						  throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
						return m_Lang;
					}
					set
					{
						CheckAttributeRestriction(3,value);
						value = WhitespaceUtils.Preserve(value);
						m_IsValidLang = true;
						m_Lang = value;
					}
				}
				
				public bool IsValidLang
				{
					get
					{
						return(m_IsValidLang);
					}
					set
					{
						// A flip clears Lang to "" before applying the flag, so re-enabling it
						// reads "" rather than the earlier language.
						if(value != m_IsValidLang)
						{
							Lang = "";
							m_IsValidLang = value;
						}
					}
				}
				
				/// <summary>
				/// Gets / Set the Alias property
        /// Defined as "string" in the XML Schema
        /// Optional property - if the AliasValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("Alias","","IsValidAlias",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string Alias
				{
					get
					{
						if (m_IsValidAlias == false)
						  throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
						return m_Alias;
					}
					set
					{
						CheckAttributeRestriction(4,value);
						value = WhitespaceUtils.Preserve(value);
						m_IsValidAlias = true;
						m_Alias = value;
					}
				}
				
				public bool IsValidAlias
				{
					get
					{
						return(m_IsValidAlias);
					}
					set
					{
						// A flip clears Alias to "" before applying the flag. The order matters
						// for the same reason as for the grades.
						if(value != m_IsValidAlias)
						{
							Alias = "";
							m_IsValidAlias = value;
						}
					}
				}
				
				/// <summary>
				/// Gets / Set the Role property
        /// Defined as "string" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("Role","",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string Role
				{
					get
					{
						return(m_Role);
					}
					set
					{
						value = WhitespaceUtils.Preserve(value);
						CheckAttributeRestriction(5,value);
						m_Role = value;
					}
				}
				
				/// <summary>
				/// Gets / Set the Reporter property
        /// Defined as "string" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("Reporter","",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string Reporter
				{
					get
					{
						return(m_Reporter);
					}
					set
					{
						value = WhitespaceUtils.Preserve(value);
						CheckAttributeRestriction(6,value);
						m_Reporter = value;
					}
				}
				
				/// <summary>
				/// Gets / Set the NotInScenario property
        /// Defined as "boolean" in the XML Schema
        /// Optional property - if the NotInScenarioValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("NotInScenario","","IsValidNotInScenario",Conversions.ConversionType.SoapBoolean,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
				public bool NotInScenario
				{
					get
					{
						if (m_IsValidNotInScenario == false)
						  throw new LtInvalidStateException("The Property NotInScenario is not valid. Set NotInScenarioValid = true");
						return m_NotInScenario;
					}
					set
					{
						// Setting any value, including false, marks NotInScenario as present.
						CheckAttributeRestriction(7,value);
						m_IsValidNotInScenario = true;
						m_NotInScenario = value;
					}
				}
				
				public bool IsValidNotInScenario
				{
					get
					{
						return(m_IsValidNotInScenario);
					}
					set
					{
						// A flip stores false before applying the flag. Re-enabling it therefore
						// reads false whatever was set before.
						if(value != m_IsValidNotInScenario)
						{
							NotInScenario = false;
							m_IsValidNotInScenario = value;
						}
					}
				}

				
				/// <summary>
				/// Gets / Set the EventValueCol property
        /// Defined as "string" in the XML Schema
        /// This property must be set to a valid value
				/// </summary>
				[ElementInfoSeqPrimCol("EventValue","")]
				public XmlSimpleTypeCollection<string> EventValueCol
				{
					// Read-only: add or remove EventValue entries on the returned collection. It
					// cannot be swapped for another one.
					get
					{
						return(m_EventValueCol);
					}
				}
				
    /// <summary>
    /// Empty for the same reason as TargetNamespace, and the two must agree.
    /// </summary>
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    public override XmlObjectBase GetBase()
    {
      // Returns this same object, not a copy.
      return (XmlObjectBase)this;
    }
  }

  /// <summary>
  /// Maps the evt element: a required type and msecs, an optional caption, and any number of param
  /// children.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.ReferenceType,"evt","",true,false,Conversions.ConversionType.Default,null,false)]
  public class Evt : XmlCommonBase
  {
    protected string m_Type;
    protected long m_Msecs;
    protected bool m_IsValidCaption;
    protected string m_Caption;
    protected XmlObjectCollection<Param> m_ParamCol;

    /// <summary>
    /// Default constructor. Creates an empty Evt object
    /// </summary>
    public Evt()
    {
      _elementName = "evt";
      Init();
    }

    public Evt(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_Type = "";
      m_Msecs = 0;
      m_Caption = "";
      m_IsValidCaption = false;
      // Created empty here. The zero lower bound lets an evt exist without any param children.
      m_ParamCol = new XmlObjectCollection<Param>("param","",0,-1,false);
    }

    public override object Clone()
    {
      var clone = new Evt(_elementName);
      clone.m_Type = m_Type;
      clone.m_Msecs = m_Msecs;
      clone.m_Caption = m_Caption;
      clone.m_IsValidCaption = m_IsValidCaption;
      // Each Param is cloned, so changing a parameter of the copy does not touch the original.
      foreach(var item in m_ParamCol)
        clone.m_ParamCol.Add((Param)item.Clone());
      return clone;
    }
    
    //target namespace
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

    //properties


				
				/// <summary>
				/// Gets / Set the Type property
        /// Defined as "string" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("type","",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string Type
				{
					get
					{
						return(m_Type);
					}
					set
					{
						value = WhitespaceUtils.Preserve(value);
						// Indices here count only evt's own attributes: 0 type, 1 msecs, 2
						// caption.
						CheckAttributeRestriction(0,value);
						m_Type = value;
					}
				}
				
				/// <summary>
				/// Gets / Set the Msecs property
        /// Defined as "long" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("msecs","",Conversions.ConversionType.Long,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
				public long Msecs
				{
					get
					{
						return(m_Msecs);
					}
					// Msecs is a long, unlike the int Seconds fields of the fast-forward types. It
					// can hold counts beyond 2147483647.
					set
					{
						CheckAttributeRestriction(1,value);
						m_Msecs = value;
					}
				}
				
				/// <summary>
				/// Gets / Set the Caption property
        /// Defined as "string" in the XML Schema
        /// Optional property - if the CaptionValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("caption","","IsValidCaption",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string Caption
				{
					get
					{
						if (m_IsValidCaption == false)
						  throw new LtInvalidStateException("The Property caption is not valid. Set captionValid = true");
						return m_Caption;
					}
					set
					{
						CheckAttributeRestriction(2,value);
						value = WhitespaceUtils.Preserve(value);
						m_IsValidCaption = true;
						m_Caption = value;
					}
				}
				
				public bool IsValidCaption
				{
					get
					{
						return(m_IsValidCaption);
					}
					set
					{
						// A flip clears Caption to "" before applying the flag, so a caption is
						// never restored by toggling.
						if(value != m_IsValidCaption)
						{
							Caption = "";
							m_IsValidCaption = value;
						}
					}
				}

				
				/// <summary>
				/// Gets / Set the ParamCol property
        /// This property must be set to a valid value
				/// </summary>
				[ElementInfoSeqClsCol("param","",XmlObjectBase.XmlElementType.ReferenceType)]
				public XmlObjectCollection<Param> ParamCol
				{
					// Read-only: change the param entries on the returned collection in place.
					get
					{
						return(m_ParamCol);
					}
				}
				
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase)this;
    }
  }

  /// <summary>
  /// Maps externalFile, which has only a single required fileName attribute. It defaults to "", so
  /// an unset name writes as empty.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.ReferenceType,"externalFile","",true,false,Conversions.ConversionType.Default,null,false)]
  public class ExternalFile : XmlCommonBase
  {
    protected string m_FileName;

    /// <summary>
    /// Default constructor. Creates an empty ExternalFile object
    /// </summary>
    public ExternalFile()
    {
      _elementName = "externalFile";
      Init();
    }

    public ExternalFile(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_FileName = "";
    }

    public override object Clone()
    {
      var clone = new ExternalFile(_elementName);
      clone.m_FileName = m_FileName;
      return clone;
    }
    
    //target namespace
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

    //properties


				
				/// <summary>
				/// Gets / Set the FileName property
        /// Defined as "string" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("fileName","",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string FileName
				{
					get
					{
						return(m_FileName);
					}
					set
					{
						value = WhitespaceUtils.Preserve(value);
						CheckAttributeRestriction(0,value);
						m_FileName = value;
					}
				}

				
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase)this;
    }
  }

  /// <summary>
  /// Maps FastForwardStartType. Seconds and Reporter are required, default to 0 and "", and are
  /// always readable.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.ReferenceType,"FastForwardStartType","",true,false,Conversions.ConversionType.Default,null,false)]
  public class FastForwardStartType : XmlCommonBase
  {
    protected int m_Seconds;
    protected string m_Reporter;

    /// <summary>
    /// Default constructor. Creates an empty FastForwardStartType object
    /// </summary>
    public FastForwardStartType()
    {
      _elementName = "FastForwardStartType";
      Init();
    }

    public FastForwardStartType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_Seconds = 0;
      m_Reporter = "";
    }

    public override object Clone()
    {
      var clone = new FastForwardStartType(_elementName);
      clone.m_Seconds = m_Seconds;
      clone.m_Reporter = m_Reporter;
      return clone;
    }
    
    //target namespace
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

    //properties


				
				/// <summary>
				/// Gets / Set the Seconds property
        /// Defined as "int" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("Seconds","",Conversions.ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
				public int Seconds
				{
					get
					{
						return(m_Seconds);
					}
					set
					{
						CheckAttributeRestriction(0,value);
						m_Seconds = value;
					}
				}
				
				/// <summary>
				/// Gets / Set the Reporter property
        /// Defined as "string" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("Reporter","",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string Reporter
				{
					get
					{
						return(m_Reporter);
					}
					set
					{
						value = WhitespaceUtils.Preserve(value);
						CheckAttributeRestriction(1,value);
						m_Reporter = value;
					}
				}

				
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase)this;
    }
  }

  /// <summary>
  /// Maps FastForwardStopType. Both values are required ints that default to 0, so they are always
  /// readable.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.ReferenceType,"FastForwardStopType","",true,false,Conversions.ConversionType.Default,null,false)]
  public class FastForwardStopType : XmlCommonBase
  {
    protected int m_Seconds;
    protected int m_ReallyElapsed_msec;

    /// <summary>
    /// Default constructor. Creates an empty FastForwardStopType object
    /// </summary>
    public FastForwardStopType()
    {
      _elementName = "FastForwardStopType";
      Init();
    }

    public FastForwardStopType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_Seconds = 0;
      m_ReallyElapsed_msec = 0;
    }

    public override object Clone()
    {
      var clone = new FastForwardStopType(_elementName);
      clone.m_Seconds = m_Seconds;
      clone.m_ReallyElapsed_msec = m_ReallyElapsed_msec;
      return clone;
    }
    
    //target namespace
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

    //properties


				
				/// <summary>
				/// Gets / Set the Seconds property
        /// Defined as "int" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("Seconds","",Conversions.ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
				public int Seconds
				{
					get
					{
						return(m_Seconds);
					}
					set
					{
						CheckAttributeRestriction(0,value);
						m_Seconds = value;
					}
				}
				
				/// <summary>
				/// Gets / Set the ReallyElapsed_msec property
        /// Defined as "int" in the XML Schema
				/// </summary>
				[AttributeInfoPrimitive("ReallyElapsed_msec","",Conversions.ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
				public int ReallyElapsed_msec
				{
					get
					{
						return(m_ReallyElapsed_msec);
					}
					set
					{
						CheckAttributeRestriction(1,value);
						m_ReallyElapsed_msec = value;
					}
				}

				
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase)this;
    }
  }

  /// <summary>
  /// Maps the grade-only type. Both grades are optional and independent, so an item may carry a
  /// numeric grade, a string grade, both or neither.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,XmlObjectBase.XmlElementType.ReferenceType,"GradeableLogItemType","",true,true,Conversions.ConversionType.Default,null,false)]
  public class GradeableLogItemType : XmlCommonBase, IGradeableLogItemType
  {
    protected bool m_IsValidNumericGrade;
    protected int m_NumericGrade;
    protected bool m_IsValidStringGrade;
    protected string m_StringGrade;

    /// <summary>
    /// Default constructor. Creates an empty GradeableLogItemType object
    /// </summary>
    public GradeableLogItemType()
    {
      _elementName = "GradeableLogItemType";
      Init();
    }

    public GradeableLogItemType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_NumericGrade = 0;
      m_IsValidNumericGrade = false;
      m_StringGrade = "";
      m_IsValidStringGrade = false;
    }

    public override object Clone()
    {
      var clone = new GradeableLogItemType(_elementName);
      clone.m_NumericGrade = m_NumericGrade;
      clone.m_IsValidNumericGrade = m_IsValidNumericGrade;
      clone.m_StringGrade = m_StringGrade;
      clone.m_IsValidStringGrade = m_IsValidStringGrade;
      return clone;
    }
    
    //target namespace
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

    //properties


				
				/// <summary>
				/// Gets / Set the NumericGrade property
        /// Defined as "int" in the XML Schema
        /// Optional property - if the NumericGradeValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("NumericGrade","","IsValidNumericGrade",Conversions.ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,null,"","-1","-1","","","","","-1","-1","-1")]
				public int NumericGrade
				{
					get
					{
						if (m_IsValidNumericGrade == false)
						  throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
						return m_NumericGrade;
					}
					set
					{
						CheckAttributeRestriction(0,value);
						m_IsValidNumericGrade = true;
						m_NumericGrade = value;
					}
				}
				
				/// <summary>
				/// Same toggle rule as in EventType: a flip resets the grade to 0 through the
				/// setter, and the flag is assigned last.
				/// </summary>
				public bool IsValidNumericGrade
				{
					get
					{
						return(m_IsValidNumericGrade);
					}
					set
					{
						if(value != m_IsValidNumericGrade)
						{
							NumericGrade = 0;
							m_IsValidNumericGrade = value;
						}
					}
				}
				
				/// <summary>
				/// Gets / Set the StringGrade property
        /// Defined as "string" in the XML Schema
        /// Optional property - if the StringGradeValid is set to false accessing this property will result in an exception
				/// </summary>
				[AttributeInfoPrimitive("StringGrade","","IsValidStringGrade",Conversions.ConversionType.SoapString,null,WhitespaceUtils.WhitespaceRule.Preserve,null,"","-1","-1","","","","","-1","-1","-1")]
				public string StringGrade
				{
					get
					{
						if (m_IsValidStringGrade == false)
						  throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
						return m_StringGrade;
					}
					set
					{
						CheckAttributeRestriction(1,value);
						value = WhitespaceUtils.Preserve(value);
						m_IsValidStringGrade = true;
						m_StringGrade = value;
					}
				}
				
				public bool IsValidStringGrade
				{
					get
					{
						return(m_IsValidStringGrade);
					}
					set
					{
						// A flip stores "" through the setter before applying the flag, so
						// re-enabling reads "".
						if(value != m_IsValidStringGrade)
						{
							StringGrade = "";
							m_IsValidStringGrade = value;
						}
					}
				}

				
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase)this;
    }
  }
}
