/*
 * Holds one session record: a card number, a timestamp, three optional enumerated fields, eight
 * integer totals and three integer sample lists. Each enum field has an IsValid flag beside it,
 * which the enum's getter checks and which its XML attribute names for reading and writing. The
 * scalar setters pass values through CheckElementRestriction before storing them. Init gives every
 * field its empty default, and both constructors and Clone rely on it before any data is copied
 * in.
 */
using System;
using System.Xml;

using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.CPRCardDataLib{
  /// <summary>
  /// Loader class for element <c>SessionType</c>
  /// </summary>
  /// <remarks>
  /// Loader class for element <c>SessionType</c>./>
  /// </remarks>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.NotAGroup, XmlObjectBase.XmlElementType.NotAType, "SessionType", "", true, false, Conversions.ConversionType.None, null, false)]
  public class SessionType : XmlCommonBase{
    #region Instance Variables
    protected string m_CardNo;
    protected XmlDateTime m_TimeStamp;
    protected Enumerations.SessionTypeType m_SessionType;
    /// <summary>
    /// Each m_IsValid flag says whether the enum field beside it holds a real value; in the paths
    /// shown here, a false flag goes with the value NONE.
    /// </summary>
    protected Boolean m_IsValidSessionType;
    protected Enumerations.PatientType m_Patient;
    protected Boolean m_IsValidPatient;
    protected Enumerations.SurfaceType m_Surface;
    protected Boolean m_IsValidSurface;
    protected int m_Cycles;
    protected int m_Compressions;
    protected int m_Duration_Seconds;
    protected int m_AverageDepth_mm;
    protected int m_AverageRate_perMinute;
    protected int m_AdequateDepth_Percent;
    protected int m_AdequateRate_Percent;
    protected int m_HandsOnTime_Seconds;
    /// <summary>
    /// Each sample list is built in Init with the same bound, 6, passed as both minOccurs and
    /// maxOccurs.
    /// </summary>
    protected XmlSimpleTypeCollection<int> m_Depth_mmCol;
    protected XmlSimpleTypeCollection<int> m_Rate_perMinuteCol;
    protected XmlSimpleTypeCollection<int> m_PauseCol;
    #endregion

    #region Constructors
    public SessionType(){
      _elementName = "SessionType";
      Init();
    }
    public SessionType(string elementName){
      _elementName = elementName;
      Init();
    }
    #endregion

    #region Base Class Overrides

    protected override void Init(){
      // Writing this static field forces Registration's initializer to run first, so runtime
      // registration is done before any instance is used; the 0 written afterwards is not read in
      // this code.
      Registration.iRegistrationIndicator = 0;
      m_CardNo = "";
      // The timestamp starts as an XmlDateTime of the DateTime kind, and the TimeStamp setter
      // keeps that kind.
      m_TimeStamp = new XmlDateTime(XmlDateTime.DateType.DateTime);
      m_SessionType = Enumerations.SessionTypeType.NONE;
      m_IsValidSessionType = false;
      m_Patient = Enumerations.PatientType.NONE;
      m_IsValidPatient = false;
      m_Surface = Enumerations.SurfaceType.NONE;
      m_IsValidSurface = false;
      m_Cycles = 0;
      m_Compressions = 0;
      m_Duration_Seconds = 0;
      m_AverageDepth_mm = 0;
      m_AverageRate_perMinute = 0;
      m_AdequateDepth_Percent = 0;
      m_AdequateRate_Percent = 0;
      m_HandsOnTime_Seconds = 0;
      // The three lists read elements named Depth_mm, Rate_perMinute and Pause in the empty
      // namespace, parsed as integers with whitespace collapsed.
      m_Depth_mmCol = new XmlSimpleTypeCollection<int>("Depth_mm", "", Conversions.ConversionType.Integer, 6, 6, null, WhitespaceUtils.WhitespaceRule.Collapse, new PrimitiveRestrictions("","-1","-1","","","","","-1","-1","-1"));
      m_Rate_perMinuteCol = new XmlSimpleTypeCollection<int>("Rate_perMinute", "", Conversions.ConversionType.Integer, 6, 6, null, WhitespaceUtils.WhitespaceRule.Collapse, new PrimitiveRestrictions("","-1","-1","","","","","-1","-1","-1"));
      m_PauseCol = new XmlSimpleTypeCollection<int>("Pause", "", Conversions.ConversionType.Integer, 6, 6, null, WhitespaceUtils.WhitespaceRule.Collapse, new PrimitiveRestrictions("","-1","-1","","","","","-1","-1","-1"));
    }
/// <summary>
/// Clones this instance.
/// </summary>
///<remarks>
/// Note: the cloned instance is created explicitly on the heap and treated as an independant entity. Currently not
/// registered with any parent collections or elements. To do so it would be necessary to call the Xml<Child>Info.ClassRefCol<Collection>.Add(clone);
///</remarks>
	public override object Clone() {
		// The constructor runs Init, so the clone starts with empty lists and a fresh timestamp.
		// The enum and flag fields are then copied directly rather than through the setters, which
		// would force each flag to true.
		SessionType clone = new SessionType(_elementName);
		clone.m_CardNo = m_CardNo;
		// The timestamp goes through its own Clone instead of being assigned by reference.
		clone.m_TimeStamp = (XmlDateTime)m_TimeStamp.Clone();
		clone.m_SessionType = m_SessionType;
		clone.m_IsValidSessionType = m_IsValidSessionType;
		clone.m_Patient = m_Patient;
		clone.m_IsValidPatient = m_IsValidPatient;
		clone.m_Surface = m_Surface;
		clone.m_IsValidSurface = m_IsValidSurface;
		clone.m_Cycles = m_Cycles;
		clone.m_Compressions = m_Compressions;
		clone.m_Duration_Seconds = m_Duration_Seconds;
		clone.m_AverageDepth_mm = m_AverageDepth_mm;
		clone.m_AverageRate_perMinute = m_AverageRate_perMinute;
		clone.m_AdequateDepth_Percent = m_AdequateDepth_Percent;
		clone.m_AdequateRate_Percent = m_AdequateRate_Percent;
		clone.m_HandsOnTime_Seconds = m_HandsOnTime_Seconds;
		// Samples are copied one by one in their original order; int is a value type, so no deeper
		// copy is needed.
		foreach ( int iType in m_Depth_mmCol) {
			clone.m_Depth_mmCol.Add(iType);		}
		foreach ( int iType in m_Rate_perMinuteCol) {
			clone.m_Rate_perMinuteCol.Add(iType);		}
		foreach ( int iType in m_PauseCol) {
			clone.m_PauseCol.Add(iType);		}
		return clone;
		}

    protected override string TargetNamespace {get { return "";}}
    #endregion //Base Class Overrides

    #region Public Members
    [ElementInfoSeqPrimMndAttribute("CardNo", "", null, Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string CardNo{
      get{ return m_CardNo; }
      set{
        // Whitespace is kept as given. If the restriction check throws, the assignment below is
        // skipped and the old card number stays.
        value = WhitespaceUtils.Preserve(value);
        CheckElementRestriction(0, value);
        m_CardNo = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("TimeStamp", "", null, Conversions.ConversionType.DateTime, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public XmlDateTime TimeStamp{
      get{ return m_TimeStamp; }
      set{
        // CheckElementRestriction indexes follow element order: CardNo 0, TimeStamp 1, the three
        // enums 2 to 4 (which call no check), then Cycles 5 through HandsOnTime_Seconds 12; keep
        // this numbering in step with the property order.
        CheckElementRestriction(1, value);
        // The stored XmlDateTime object is kept and only its value is replaced, with its existing
        // kind; the caller's object is never stored.
        m_TimeStamp.SetDateTime(value, m_TimeStamp.Type);
      }
    }
    /// <summary>
    /// Maps to the SessionType element; the attribute names IsValidSessionType as its presence flag
    /// and the Enumerations string converters for reading and writing.
    /// </summary>
    [ElementInfoSeqEnumOptAttribute("SessionType", "", "IsValidSessionType", null, typeof(Enumerations), "SessionTypeTypeFromString", "SessionTypeTypeToString")]
    public Enumerations.SessionTypeType SessionTypeA{
      // Reading before a value was set or loaded throws LtInvalidStateException instead of
      // returning NONE.
      get{ 
        if(!m_IsValidSessionType)
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property SessionType is not valid. Set SessionTypeValid = true");
        return m_SessionType; 
      }
      set{
        // Any assignment, NONE included, marks the value present.
        m_SessionType = value;
        m_IsValidSessionType = true;
      }
    }
    public Boolean IsValidSessionType{
      get { return m_IsValidSessionType; }
      set {
        // Only a change of state does anything. The enum is reset to NONE through the setter,
        // which briefly sets the flag true, and then the flag takes the new value. So true to
        // false leaves NONE with flag false, and false to true gives a present NONE.
        if(value != m_IsValidSessionType){
          SessionTypeA = Enumerations.SessionTypeType.NONE;
          m_IsValidSessionType = value;
        }
      }
    }
    [ElementInfoSeqEnumOptAttribute("Patient", "", "IsValidPatient", null, typeof(Enumerations), "PatientTypeFromString", "PatientTypeToString")]
    public Enumerations.PatientType Patient{
      get{ 
        if(!m_IsValidPatient)
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Patient is not valid. Set PatientValid = true");
        return m_Patient; 
      }
      set{
        m_Patient = value;
        m_IsValidPatient = true;
      }
    }
    public Boolean IsValidPatient{
      get { return m_IsValidPatient; }
      set {
        // Same reset order as IsValidSessionType, so clearing Patient leaves it NONE.
        if(value != m_IsValidPatient){
          Patient = Enumerations.PatientType.NONE;
          m_IsValidPatient = value;
        }
      }
    }
    [ElementInfoSeqEnumOptAttribute("Surface", "", "IsValidSurface", null, typeof(Enumerations), "SurfaceTypeFromString", "SurfaceTypeToString")]
    public Enumerations.SurfaceType Surface{
      get{ 
        if(!m_IsValidSurface)
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Surface is not valid. Set SurfaceValid = true");
        return m_Surface; 
      }
      set{
        m_Surface = value;
        m_IsValidSurface = true;
      }
    }
    public Boolean IsValidSurface{
      get { return m_IsValidSurface; }
      set {
        // Same reset order as IsValidSessionType, so enabling Surface from unset yields a present
        // NONE.
        if(value != m_IsValidSurface){
          Surface = Enumerations.SurfaceType.NONE;
          m_IsValidSurface = value;
        }
      }
    }
    /// <summary>
    /// A plain int with no presence flag, so Init's 0 cannot be told apart from a loaded or
    /// assigned 0.
    /// </summary>
    [ElementInfoSeqPrimMndAttribute("Cycles", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int Cycles{
      get{ return m_Cycles; }
      set{
        CheckElementRestriction(5, value);
        m_Cycles = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("Compressions", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int Compressions{
      get{ return m_Compressions; }
      set{
        CheckElementRestriction(6, value);
        m_Compressions = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("Duration_Seconds", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int Duration_Seconds{
      get{ return m_Duration_Seconds; }
      set{
        CheckElementRestriction(7, value);
        m_Duration_Seconds = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("AverageDepth_mm", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int AverageDepth_mm{
      get{ return m_AverageDepth_mm; }
      set{
        CheckElementRestriction(8, value);
        m_AverageDepth_mm = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("AverageRate_perMinute", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int AverageRate_perMinute{
      get{ return m_AverageRate_perMinute; }
      set{
        CheckElementRestriction(9, value);
        m_AverageRate_perMinute = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("AdequateDepth_Percent", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int AdequateDepth_Percent{
      get{ return m_AdequateDepth_Percent; }
      set{
        CheckElementRestriction(10, value);
        m_AdequateDepth_Percent = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("AdequateRate_Percent", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int AdequateRate_Percent{
      get{ return m_AdequateRate_Percent; }
      set{
        CheckElementRestriction(11, value);
        m_AdequateRate_Percent = value;
      }
    }
    [ElementInfoSeqPrimMndAttribute("HandsOnTime_Seconds", "", null, Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int HandsOnTime_Seconds{
      get{ return m_HandsOnTime_Seconds; }
      set{
        CheckElementRestriction(12, value);
        m_HandsOnTime_Seconds = value;
      }
    }
    /// <summary>
    /// Getter only: callers change the samples through the returned collection itself, which Init
    /// created with 6 as both its minimum and maximum count.
    /// </summary>
    [ElementInfoSeqPrimColAttribute("Depth_mm", "")]
    public XmlSimpleTypeCollection<int> Depth_mmCol{
      get{ return m_Depth_mmCol; }
    }
    [ElementInfoSeqPrimColAttribute("Rate_perMinute", "")]
    public XmlSimpleTypeCollection<int> Rate_perMinuteCol{
      get{ return m_Rate_perMinuteCol; }
    }
    [ElementInfoSeqPrimColAttribute("Pause", "")]
    public XmlSimpleTypeCollection<int> PauseCol{
      get{ return m_PauseCol; }
    }
    #endregion

    public override String Namespace{
    get{
    return "";
    }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  } // class SessionType
} // namespace Zalrevel.CPRCardDataLib
