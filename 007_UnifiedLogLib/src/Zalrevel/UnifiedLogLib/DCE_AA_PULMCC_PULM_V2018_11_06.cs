using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.UnifiedLogLib {
  /// <summary>
  /// Two string attributes with no IsValid flags, so Name and Value read as "" until set and their
  /// getters never throw.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "NameValueType", "", (bool)(true), (bool)(false), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(0), (string)(null), (bool)(false))]
  public class NameValueType : XmlCommonBase {
    protected string m_Name;
    
    protected string m_Value;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    /// <summary>
    /// The default constructor uses the class name as the element name; Init has to run after that
    /// assignment so every field starts from its default before the object is used.
    /// </summary>
    public NameValueType() {
      _elementName = "NameValueType";
      Init();
    }
    
    /// <summary>
    /// Lets a caller choose the element's tag name; Clone uses this overload so that a copy keeps
    /// the source's name instead of falling back to "NameValueType".
    /// </summary>
    public NameValueType(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    /// <summary>
    /// Called from both constructors, so any new field needs its default set here as well as a copy
    /// line in Clone.
    /// </summary>
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      m_Name = "";
      
      m_Value = "";
    }
    
    /// <summary>
    /// The new instance's constructor has already run Init, so each copied field overwrites a
    /// default; strings are immutable, so the copy and the source stay independent after either one
    /// is changed.
    /// </summary>
    public override System.Object Clone() {
      NameValueType outputObj = new NameValueType(_elementName);
      
      outputObj.m_Name = this.m_Name;
      
      outputObj.m_Value = this.m_Value;
      
      return outputObj;
    }
    #endregion
    
    /// <summary>
    /// TargetNamespace here and Namespace below both return "", so this element belongs to no
    /// namespace.
    /// </summary>
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    /// <summary>
    /// The setter runs Preserve on the value first and then passes the result to
    /// CheckAttributeRestriction with index 0, the index this class uses for Name; the field is
    /// assigned only after the check returns.
    /// </summary>
    [AttributeInfoPrimitiveAttribute("Name", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Name {
      get {
        return m_Name;
      }
      set {
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        CheckAttributeRestriction(0, value);
        
        m_Name = value;
      }
    }
    
    [AttributeInfoPrimitiveAttribute("Value", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Value {
      get {
        return m_Value;
      }
      set {
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        // Value is checked at index 1, following Name at 0; because the assignment comes after the
        // check, the previous value stays in place if the check throws.
        CheckAttributeRestriction(1, value);
        
        m_Value = value;
      }
    }
    #endregion
    
    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    /// <summary>
    /// Returns the object itself, giving callers its XmlObjectBase view.
    /// </summary>
    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// Element with text in PrimitiveValue plus two optional attributes, value and unit, each guarded
  /// by its own flag.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "NumPreVentilations", "", (bool)(true), (bool)(false), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (bool)(false))]
  public class NumPreVentilations : XmlCommonBase {
    /// <summary>
    /// True once Value has been assigned; while it is false the Value getter throws instead of
    /// returning the stored "".
    /// </summary>
    protected bool m_IsValidValue;

    protected string m_Value;

    /// <summary>
    /// Defaults to TYPEUnit.None; whether a unit was given is recorded by m_IsValidUnit, not by the
    /// enum value.
    /// </summary>
    protected Enumerations.TYPEUnit m_Unit;

    protected bool m_IsValidUnit;

    /// <summary>
    /// Element text, held apart from the value attribute; it has no flag and reads as "" when
    /// unset.
    /// </summary>
    protected string _primitiveValue;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public NumPreVentilations() {
      _elementName = "NumPreVentilations";
      Init();
    }
    
    public NumPreVentilations(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    /// <summary>
    /// Both flags start false, so a fresh instance reports neither a value nor a unit until a
    /// setter or a flag change raises them.
    /// </summary>
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      m_Value = "";
      m_IsValidValue = false;
      
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      
      _primitiveValue = "";
    }
    
    /// <summary>
    /// Flags are copied with their values, so an attribute that is unset in the source stays unset,
    /// and unreadable, in the copy.
    /// </summary>
    public override System.Object Clone() {
      NumPreVentilations outputObj = new NumPreVentilations(_elementName);
      
      outputObj.m_Value = this.m_Value;
      outputObj.m_IsValidValue = this.m_IsValidValue;
      
      outputObj.m_Unit = this.m_Unit;
      outputObj.m_IsValidUnit = this.m_IsValidUnit;
      
      outputObj._primitiveValue = this._primitiveValue;
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    /// <summary>
    /// Unlike NameValueType, this setter passes the raw string to CheckAttributeRestriction at
    /// index 0 and applies Preserve afterwards.
    /// </summary>
    [AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Value {
      get {
        // Reading before any assignment, or after IsValidValue has been set to false, throws
        // rather than returning "".
        if (!(m_IsValidValue))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
        
        return m_Value;
      }
      set {
        CheckAttributeRestriction(0, value);
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        // Any assignment, including "", marks the attribute as present.
        m_IsValidValue = true;
        
        m_Value = value;
      }
    }

    /// <summary>
    /// Changing the flag resets the text through the Value setter, so the restriction check also
    /// runs on "". Turning it off from on runs Value = "", which sets the flag to true, and then
    /// writes false, leaving m_Value "" and unreadable. Turning it on gives a readable "".
    /// Assigning the flag its current value does nothing, so an existing value survives.
    /// </summary>
    public bool IsValidValue {
      get {
        return m_IsValidValue;
      }
      set {
        if (value != m_IsValidValue) {
          Value = "";
          m_IsValidValue = value;
        }
      }
    }

    /// <summary>
    /// The metadata names Enumerations' TYPEUnitFromString and TYPEUnitToString for converting the
    /// unit text; the setter below runs no restriction check.
    /// </summary>
    [AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", (string)null)]
    public Enumerations.TYPEUnit Unit {
      get {
        if (!(m_IsValidUnit))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
        
        return m_Unit;
      }
      set
      {
        // Assigning TYPEUnit.None still marks the unit as present; only IsValidUnit = false hides
        // it.
        m_Unit = value;
        
        m_IsValidUnit = true;
      }
    }

    /// <summary>
    /// Follows the same pattern as IsValidValue: the reset assigns TYPEUnit.None through the Unit
    /// setter, which sets the flag to true before the requested state overwrites it.
    /// </summary>
    public bool IsValidUnit {
      get {
        return m_IsValidUnit;
      }
      set {
        if (value != m_IsValidUnit) {
          Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }

    /// <summary>
    /// Text passes through Preserve with no restriction check and no flag.
    /// </summary>
    public string PrimitiveValue {
      get {
        return _primitiveValue;
      }
      set {
        _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
      }
    }
    #endregion
    
    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    /// <summary>
    /// Returns this instance as its XmlObjectBase.
    /// </summary>
    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// Parameter element with a type attribute that has no flag and optional value and units
  /// attributes; its default tag name is "param", in lower case, where the other classes use their
  /// class name.
  /// </summary>
  public class Param : XmlCommonBase {
    protected string m_Type;

    protected bool m_IsValidValue;

    protected string m_Value;

    /// <summary>
    /// Its field and attribute are named "units", where the other unit-bearing classes here use
    /// "unit".
    /// </summary>
    protected Enumerations.TYPEUnit m_Units;

    protected bool m_IsValidUnits;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public Param() {
      _elementName = "param";
      Init();
    }
    
    public Param(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    /// <summary>
    /// Leaves Type as "" and both optional attributes unset.
    /// </summary>
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      m_Type = "";
      
      m_Value = "";
      m_IsValidValue = false;
      
      m_Units = Enumerations.TYPEUnit.None;
      m_IsValidUnits = false;
      
    }
    
    /// <summary>
    /// Param has no collections, so copying the fields one by one is a complete copy.
    /// </summary>
    public override System.Object Clone() {
      Param outputObj = new Param(_elementName);
      
      outputObj.m_Type = this.m_Type;
      
      outputObj.m_Value = this.m_Value;
      outputObj.m_IsValidValue = this.m_IsValidValue;
      
      outputObj.m_Units = this.m_Units;
      outputObj.m_IsValidUnits = this.m_IsValidUnits;
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    /// <summary>
    /// Type is checked at index 0 and value at index 1; units has no check.
    /// </summary>
    [AttributeInfoPrimitiveAttribute("type", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Type {
      get {
        return m_Type; 
      }
      set {
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        CheckAttributeRestriction(0, value);
        
        m_Type = value;
      }
    }
    
    [AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Value {
      get {
        if (!(m_IsValidValue))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
        
        return m_Value;
      }
      set {
        // As in the other optional string setters, the check sees the raw string before Preserve
        // runs.
        CheckAttributeRestriction(1, value);
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        m_IsValidValue = true;
        
        m_Value = value;
      }
    }

    public bool IsValidValue {
      get {
        return m_IsValidValue;
      }
      set {
        // Turning the flag off stores "" and makes Value throw; turning it back on gives "" rather
        // than the earlier text.
        if (value != m_IsValidValue) {
          Value = "";
          m_IsValidValue = value;
        }
      }
    }

    [AttributeInfoEnumAttribute("units", "", "IsValidUnits", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", (string)null)]
    public Enumerations.TYPEUnit Units {
      get {
        if (!(m_IsValidUnits))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property units is not valid. Set unitsValid = true");
        
        return m_Units;
      }
      set
      {
        // Units = TYPEUnit.None still counts as present.
        m_Units = value;
        
        m_IsValidUnits = true;
      }
    }

    public bool IsValidUnits {
      get {
        return m_IsValidUnits;
      }
      set {
        // The reset goes through the Units setter, so for a moment the flag is true before the
        // requested state is written.
        if (value != m_IsValidUnits) {
          Units = Enumerations.TYPEUnit.None;
          m_IsValidUnits = value;
        }
      }
    }
    #endregion
    
    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// Container pairing a Reporter attribute with a sequence of ParameterValue child elements.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "ParameterValuesType", "", (bool)(true), (bool)(false), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(0), (string)(null), (bool)(false))]
  public class ParameterValuesType : XmlCommonBase {
    protected string m_Reporter;

    /// <summary>
    /// Created once in Init and exposed only through a getter, so callers fill this instance in
    /// place rather than replacing it.
    /// </summary>
    protected XmlObjectCollection<ParameterValueType> m_ParameterValueCol;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public ParameterValuesType() {
      _elementName = "ParameterValuesType";
      Init();
    }
    
    public ParameterValuesType(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      m_Reporter = "";
      
      // Child elements are named "ParameterValue"; the third argument is 1 here, where
      // ParticipantsType's collection passes 0.
      m_ParameterValueCol = new XmlObjectCollection<ParameterValueType>("ParameterValue", "", 1, -1, false);
    }
    
    /// <summary>
    /// Deep copy: Init in the new instance has already made an empty collection, and each source
    /// item is cloned before being added, so changing a child of the copy leaves the source
    /// untouched. An empty source gives an empty collection in the copy.
    /// </summary>
    public override System.Object Clone() {
      ParameterValuesType outputObj = new ParameterValuesType(_elementName);
      
      outputObj.m_Reporter = this.m_Reporter;
      
      // Add is reached through a cast of the target collection to
      // XmlTemplatedCollectionBase<ParameterValueType>.
      foreach(ParameterValueType itemum in m_ParameterValueCol)
      {
      ((LiquidTechnologies.Runtime.Net40.XmlTemplatedCollectionBase<ParameterValueType>)(outputObj.m_ParameterValueCol)).Add((ParameterValueType)itemum.Clone());
      }
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    [AttributeInfoPrimitiveAttribute("Reporter", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Reporter {
      get {
        return m_Reporter; 
      }
      set {
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        // Reporter is the only attribute here, so it uses index 0.
        CheckAttributeRestriction(0, value);
        
        m_Reporter = value;
      }
    }

    /// <summary>
    /// The getter hands out the live collection, not a copy.
    /// </summary>
    [ElementInfoSeqClsColAttribute("ParameterValue", "", (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0))]
    public XmlObjectCollection<ParameterValueType> ParameterValueCol {
      get {
        return m_ParameterValueCol;
      }
    }
    #endregion
    
    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// One graded parameter: two optional grades, numeric and string, next to ParamId and ParamValue,
  /// which have no flags. IGradeableLogItemType, XmlObjectInterface and ICloneable are met by the
  /// members of this class and its base.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "ParameterValueType", "", (bool)(true), (bool)(true), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(0), (string)(null), (bool)(false))]
  public class ParameterValueType : XmlCommonBase, IGradeableLogItemType, LiquidTechnologies.Runtime.Net40.XmlObjectInterface, System.ICloneable {
    /// <summary>
    /// Each grade has its own flag, so an instance can carry no grade, one of the two, or both.
    /// </summary>
    protected bool m_IsValidNumericGrade;

    protected int m_NumericGrade;

    protected bool m_IsValidStringGrade;

    protected string m_StringGrade;

    protected string m_ParamId;

    protected string m_ParamValue;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public ParameterValueType() {
      _elementName = "ParameterValueType";
      Init();
    }
    
    public ParameterValueType(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      // NumericGrade starts at 0 with its flag false, so a stored 0 means "set" only when the flag
      // is true.
      m_NumericGrade = 0;
      m_IsValidNumericGrade = false;
      
      m_StringGrade = "";
      m_IsValidStringGrade = false;
      
      m_ParamId = "";
      
      m_ParamValue = "";
    }
    
    public override System.Object Clone() {
      ParameterValueType outputObj = new ParameterValueType(_elementName);
      
      outputObj.m_NumericGrade = this.m_NumericGrade;
      outputObj.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
      
      outputObj.m_StringGrade = this.m_StringGrade;
      outputObj.m_IsValidStringGrade = this.m_IsValidStringGrade;
      
      outputObj.m_ParamId = this.m_ParamId;
      
      outputObj.m_ParamValue = this.m_ParamValue;
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    /// <summary>
    /// The setter for this integer attribute skips Preserve and passes the int directly to
    /// CheckAttributeRestriction at index 0.
    /// </summary>
    [AttributeInfoPrimitiveAttribute("NumericGrade", "", "IsValidNumericGrade", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(5), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(3), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int NumericGrade {
      get {
        // Throws until a grade has been assigned or the flag turned on.
        if (!(m_IsValidNumericGrade))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
        
        return m_NumericGrade;
      }
      set
      {
        CheckAttributeRestriction(0, value);
        
        m_IsValidNumericGrade = true;
        
        m_NumericGrade = value;
      }
    }

    /// <summary>
    /// Turning the flag off runs NumericGrade = 0 first, so turning it back on later reads 0, not
    /// the old grade. Example: with grade 7 set, IsValidNumericGrade = false leaves m_NumericGrade
    /// 0 and the flag false; IsValidNumericGrade = true then makes NumericGrade return 0.
    /// </summary>
    public bool IsValidNumericGrade {
      get {
        return m_IsValidNumericGrade;
      }
      set {
        if (value != m_IsValidNumericGrade) {
          NumericGrade = 0;
          m_IsValidNumericGrade = value;
        }
      }
    }

    [AttributeInfoPrimitiveAttribute("StringGrade", "", "IsValidStringGrade", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string StringGrade {
      get {
        if (!(m_IsValidStringGrade))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
        
        return m_StringGrade;
      }
      set {
        // StringGrade is checked at index 1 on the raw string, before Preserve.
        CheckAttributeRestriction(1, value);
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        m_IsValidStringGrade = true;
        
        m_StringGrade = value;
      }
    }

    public bool IsValidStringGrade {
      get {
        return m_IsValidStringGrade;
      }
      set {
        // The reset to "" also clears any earlier string grade, so re-enabling the flag yields "".
        if (value != m_IsValidStringGrade) {
          StringGrade = "";
          m_IsValidStringGrade = value;
        }
      }
    }

    /// <summary>
    /// ParamId (index 2) and ParamValue (index 3) have no flags and read as "" until set.
    /// </summary>
    [AttributeInfoPrimitiveAttribute("ParamId", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ParamId {
      get {
        return m_ParamId;
      }
      set {
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        CheckAttributeRestriction(2, value);
        
        m_ParamId = value;
      }
    }
    
    [AttributeInfoPrimitiveAttribute("ParamValue", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ParamValue {
      get {
        return m_ParamValue;
      }
      set {
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        // Preserve runs before the check here, the same order NameValueType uses.
        CheckAttributeRestriction(3, value);
        
        m_ParamValue = value;
      }
    }
    #endregion
    
    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// Holds a sequence of Person child elements, each a ParticipantType, and no attributes.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "ParticipantsType", "", (bool)(true), (bool)(false), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(0), (string)(null), (bool)(false))]
  public class ParticipantsType : XmlCommonBase {
    protected XmlObjectCollection<ParticipantType> m_PersonCol;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public ParticipantsType() {
      _elementName = "ParticipantsType";
      Init();
    }
    
    public ParticipantsType(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      // Created empty in Init; PersonCol always returns this same instance.
      m_PersonCol = new XmlObjectCollection<ParticipantType>("Person", "", 0, -1, false);
    }
    
    /// <summary>
    /// This type has no attributes, so the copy consists only of cloned participants added to the
    /// empty collection that the new instance's Init created.
    /// </summary>
    public override System.Object Clone() {
      ParticipantsType outputObj = new ParticipantsType(_elementName);
      
      
      foreach(ParticipantType itemum in m_PersonCol)
      {
      ((LiquidTechnologies.Runtime.Net40.XmlTemplatedCollectionBase<ParticipantType>)(outputObj.m_PersonCol)).Add((ParticipantType)itemum.Clone());
      }
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    [ElementInfoSeqClsColAttribute("Person", "", (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0))]
    public XmlObjectCollection<ParticipantType> PersonCol {
      get {
        return m_PersonCol;
      }
    }
    #endregion
    
    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// Participant with a Name, an optional Role and any number of ReporterId string elements.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "ParticipantType", "", (bool)(true), (bool)(false), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(0), (string)(null), (bool)(false))]
  public class ParticipantType : XmlCommonBase {
    protected string m_Name;

    protected bool m_IsValidRole;

    protected string m_Role;

    /// <summary>
    /// Holds repeated ReporterId child elements as plain strings rather than as attributes.
    /// </summary>
    protected XmlSimpleTypeCollection<string> m_ReporterIdCol;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public ParticipantType() {
      _elementName = "ParticipantType";
      Init();
    }
    
    public ParticipantType(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      m_Name = "";
      
      m_Role = "";
      m_IsValidRole = false;
      
      // Built with the same conversion type, whitespace rule and restriction arguments that this
      // file's string attributes carry in their metadata, so each ReporterId is handled like those
      // attributes.
      m_ReporterIdCol = new XmlSimpleTypeCollection<string>("ReporterId", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), 0, -1, null, (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), new LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
    }
    
    /// <summary>
    /// Strings are added to the new collection directly; they are immutable, so no per-item Clone
    /// is needed.
    /// </summary>
    public override System.Object Clone() {
      ParticipantType outputObj = new ParticipantType(_elementName);
      
      outputObj.m_Name = this.m_Name;
      
      outputObj.m_Role = this.m_Role;
      outputObj.m_IsValidRole = this.m_IsValidRole;
      
      foreach(string itemum in m_ReporterIdCol)
      {
      ((LiquidTechnologies.Runtime.Net40.XmlTemplatedCollectionBase<string>)(outputObj.m_ReporterIdCol)).Add(itemum);
      }
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    [AttributeInfoPrimitiveAttribute("Name", "", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Name {
      get {
        return m_Name;
      }
      set {
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        // Name is checked at index 0 after Preserve.
        CheckAttributeRestriction(0, value);
        
        m_Name = value;
      }
    }
    
    [AttributeInfoPrimitiveAttribute("Role", "", "IsValidRole", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Role {
      // Role throws until it has been assigned or IsValidRole turned on.
      get {
        if (!(m_IsValidRole))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Role is not valid. Set RoleValid = true");
        
        return m_Role;
      }
      set {
        // Role is checked at index 1 on the raw string, before Preserve.
        CheckAttributeRestriction(1, value);
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        m_IsValidRole = true;
        
        m_Role = value;
      }
    }

    public bool IsValidRole {
      get {
        return m_IsValidRole;
      }
      set {
        // Turning the flag off stores "" and hides Role; turning it on gives a readable "".
        if (value != m_IsValidRole) {
          Role = "";
          m_IsValidRole = value;
        }
      }
    }

    /// <summary>
    /// Returns the live collection; callers add ReporterId strings to it directly.
    /// </summary>
    [ElementInfoSeqPrimColAttribute("ReporterId", "")]
    public XmlSimpleTypeCollection<string> ReporterIdCol {
      get {
        return m_ReporterIdCol;
      }
    }
    #endregion
    
    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// Has the same fields, defaults and flag rules as NumPreVentilations and differs only in its
  /// default element name, so a change to one of the three matching classes has to be repeated in
  /// the others to keep them alike.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "PreVentilationsMax", "", (bool)(true), (bool)(false), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (bool)(false))]
  public class PreVentilationsMax : XmlCommonBase {
    protected bool m_IsValidValue;

    protected string m_Value;

    protected Enumerations.TYPEUnit m_Unit;

    protected bool m_IsValidUnit;

    protected string _primitiveValue;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public PreVentilationsMax() {
      _elementName = "PreVentilationsMax";
      Init();
    }
    
    public PreVentilationsMax(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    /// <summary>
    /// Both flags start false and the text starts as "".
    /// </summary>
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      m_Value = "";
      m_IsValidValue = false;
      
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      
      _primitiveValue = "";
    }
    
    /// <summary>
    /// Copies values, flags and text, so the copy reports the same presence as the source.
    /// </summary>
    public override System.Object Clone() {
      PreVentilationsMax outputObj = new PreVentilationsMax(_elementName);
      
      outputObj.m_Value = this.m_Value;
      outputObj.m_IsValidValue = this.m_IsValidValue;
      
      outputObj.m_Unit = this.m_Unit;
      outputObj.m_IsValidUnit = this.m_IsValidUnit;
      
      outputObj._primitiveValue = this._primitiveValue;
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    [AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Value {
      get {
        if (!(m_IsValidValue))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
        
        return m_Value;
      }
      set {
        // The raw string is checked at index 0 and Preserve runs afterwards.
        CheckAttributeRestriction(0, value);
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        m_IsValidValue = true;
        
        m_Value = value;
      }
    }

    public bool IsValidValue {
      get {
        return m_IsValidValue;
      }
      set {
        // Changing the flag stores "" through the Value setter; re-enabling does not bring back an
        // earlier value.
        if (value != m_IsValidValue) {
          Value = "";
          m_IsValidValue = value;
        }
      }
    }

    [AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", (string)null)]
    public Enumerations.TYPEUnit Unit {
      get {
        if (!(m_IsValidUnit))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
        
        return m_Unit;
      }
      set
      {
        // Assigning TYPEUnit.None still marks the unit as present.
        m_Unit = value;
        
        m_IsValidUnit = true;
      }
    }

    public bool IsValidUnit {
      get {
        return m_IsValidUnit;
      }
      set {
        // The reset to TYPEUnit.None briefly raises the flag before the requested state overwrites
        // it.
        if (value != m_IsValidUnit) {
          Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }

    /// <summary>
    /// Element text with no flag and no check; reads "" when unset.
    /// </summary>
    public string PrimitiveValue {
      get {
        return _primitiveValue;
      }
      set {
        _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
      }
    }
    #endregion

    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }

  /// <summary>
  /// Mirrors PreVentilationsMax and NumPreVentilations, apart from its default element name.
  /// </summary>
  [XmlObjectInfoAttribute((LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType)(0), (LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType)(0), "PreVentilationsMin", "", (bool)(true), (bool)(false), (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (bool)(false))]
  public class PreVentilationsMin : XmlCommonBase {
    protected bool m_IsValidValue;

    protected string m_Value;

    protected Enumerations.TYPEUnit m_Unit;

    protected bool m_IsValidUnit;

    protected string _primitiveValue;
    
    #region Auto generated helper functions defined in LiquidXML Studio
    public PreVentilationsMin() {
      _elementName = "PreVentilationsMin";
      Init();
    }
    
    public PreVentilationsMin(string elementName) {
      _elementName = elementName;
      Init();
    }
    
    /// <summary>
    /// Same defaults as the other two classes of this shape: text "", value unset, unit None and
    /// unset.
    /// </summary>
    protected override void Init() {
      Registration.iRegistrationIndicator = 0;
      
      m_Value = "";
      m_IsValidValue = false;
      
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      
      _primitiveValue = "";
    }
    
    /// <summary>
    /// Copies each field, including both flags, into a new instance made with the same element
    /// name.
    /// </summary>
    public override System.Object Clone() {
      PreVentilationsMin outputObj = new PreVentilationsMin(_elementName);
      
      outputObj.m_Value = this.m_Value;
      outputObj.m_IsValidValue = this.m_IsValidValue;
      
      outputObj.m_Unit = this.m_Unit;
      outputObj.m_IsValidUnit = this.m_IsValidUnit;
      
      outputObj._primitiveValue = this._primitiveValue;
      
      return outputObj;
    }
    #endregion
    
    protected override string TargetNamespace {
      get {
        return "";
      }
    }
    
    #region Auto generated properties defined in LiquidXML Studio
    [AttributeInfoPrimitiveAttribute("value", "", "IsValidValue", (LiquidTechnologies.Runtime.Net40.Conversions.ConversionType)(23), (string)(null), (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule)(1), (string)(null), "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Value {
      get {
        if (!(m_IsValidValue))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true");
        
        return m_Value;
      }
      set {
        // As in its twin classes, the check sees the string before Preserve.
        CheckAttributeRestriction(0, value);
        value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
        
        m_IsValidValue = true;
        
        m_Value = value;
      }
    }

    public bool IsValidValue {
      get {
        return m_IsValidValue;
      }
      set {
        // Clearing the flag stores "" and makes Value throw; setting it again gives "".
        if (value != m_IsValidValue) {
          Value = "";
          m_IsValidValue = value;
        }
      }
    }

    [AttributeInfoEnumAttribute("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", (string)null)]
    public Enumerations.TYPEUnit Unit {
      get {
        if (!(m_IsValidUnit))
          throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
        
        return m_Unit;
      }
      set
      {
        // Any unit, including TYPEUnit.None, marks the attribute as present.
        m_Unit = value;
        
        m_IsValidUnit = true;
      }
    }

    public bool IsValidUnit {
      get {
        return m_IsValidUnit;
      }
      set {
        // Resets to TYPEUnit.None only when the requested state differs from the current one.
        if (value != m_IsValidUnit) {
          Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }

    /// <summary>
    /// Text content passes through Preserve with no validity tracking.
    /// </summary>
    public string PrimitiveValue {
      get {
        return _primitiveValue;
      }
      set {
        _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
      }
    }
    #endregion

    #region XmlObjectInterface Members
    public override string Namespace {
      get {
        return "";
      }
    }

    /// <summary>
    /// Returns this instance as its XmlObjectBase, as every class in this file does.
    /// </summary>
    public override XmlObjectBase GetBase() {
      return this;
    }
    #endregion
  }
}
