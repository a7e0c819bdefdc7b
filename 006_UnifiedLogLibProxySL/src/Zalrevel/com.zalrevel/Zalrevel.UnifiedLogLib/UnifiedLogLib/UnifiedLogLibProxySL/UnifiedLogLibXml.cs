/*
 * Defines XML data-binding classes on the LiquidTechnologies runtime, one per element, each
 * deriving from XmlCommonBase. Seven of them carry an optional string value attribute and an
 * optional unit enum attribute. Each of those attributes is paired with a flag that its getter
 * checks, and the element text is held separately in PrimitiveValue. ValueTimeType instead carries
 * a double V and an int T that can always be read. Every constructor stores the element name and
 * then calls Init to reset all fields, and Clone builds a new instance through the named
 * constructor before copying the fields across.
 */
using System;
using Lte = LiquidTechnologies;
using Primitives = LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Xsd;
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Binds the UsingDefaultValues element, which has no namespace. Its value and unit attributes each
/// start out absent. Reading either property while its flag is false throws LtInvalidStateException
/// instead of returning a default.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"UsingDefaultValues", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, false)]
 public  class UsingDefaultValues : XmlCommonBase
 {
 /// <summary>
 /// False means the value attribute is absent. The flag is needed because m_Value holds "" both
 /// when nothing was set and when an empty string was set on purpose.
 /// </summary>
 protected bool m_IsValidValue;
protected string m_Value;
/// <summary>
/// attribute value
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"value", @"", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public string Value
{
  get
  {
   // The check runs on every read, so callers must test IsValidValue first or catch
   // LtInvalidStateException for an element that had no value attribute.
   if (m_IsValidValue == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property value is not valid. Set valueValid = true");
   }
   return m_Value;
  }
  set
  {
   // Index 0 names the value attribute for the restriction check. The check runs on the raw input
   // before whitespace handling. Field and flag are assigned only after both calls return, so if
   // either call throws, the previous value and flag stay as they were.
   this.CheckAttributeRestriction(0, value);
   value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
   // Storing a value is what marks the attribute present. No separate step is needed to make it
   // readable.
   m_IsValidValue = true; m_Value = (string)value;
  }
}
public bool IsValidValue
{
  get
  {
   return m_IsValidValue;
  }
  set
  {
   // Only a real change of the flag does anything. The value is first reset to "" through the
   // Value setter, which itself sets the flag true, and then the flag is overwritten with the
   // requested state. Example: with Value "5", setting IsValidValue to false leaves m_Value "" and
   // the flag false. Setting it back to true then exposes "" rather than "5".
   if (value != m_IsValidValue)
   {
    this.Value = "";
    m_IsValidValue = value;
   }
  }
}
 /// <summary>
 /// The unit attribute uses the same presence scheme as value. TYPEUnit.None is the state it is
 /// reset to.
 /// </summary>
 protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
/// <summary>
/// attribute unit
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoEnum(@"unit", @"", "IsValidUnit", typeof(Enumerations), @"TYPEUnitFromString", "TYPEUnitToString", null)]
public Enumerations.TYPEUnit Unit
{
  get
  {
   if (m_IsValidUnit == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property unit is not valid. Set unitValid = true");
   }
   return m_Unit;
  }
  set
  {
   // Unlike Value, this setter runs no restriction check, so any enum value is stored and marks
   // the attribute present.
   m_Unit = value;
   m_IsValidUnit = true;
  }
}
public bool IsValidUnit
{
  get
  {
   return m_IsValidUnit;
  }
  set
  {
   // Toggling the flag resets Unit to None through the setter, which marks it valid, and then
   // writes the requested flag. A unit that is cleared and then re-enabled reads back as None, not
   // as its old value.
   if (value != m_IsValidUnit)
   {
    this.Unit = Enumerations.TYPEUnit.None;
    m_IsValidUnit = value;
   }
  }
}
/// <summary>
/// Element text content, kept apart from the two attributes. It has no presence flag and reads as
/// "" after Init.
/// </summary>
protected string _primitiveValue;
public string PrimitiveValue
{
  get
  {
   return _primitiveValue;
  }
  set
  {
      // Whitespace in the text is kept as given, and no restriction check is applied to it.
      _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
  }
}
/// <summary>
/// The parameterless constructor names the element after the class. The other overload lets the
/// same type be read or written under a different element name.
/// </summary>
public UsingDefaultValues()
{
 _elementName = @"UsingDefaultValues";
 Init();
}
public UsingDefaultValues(string elementName)
{
 _elementName = elementName;
 Init();
}
/// <summary>
/// Puts every field into its absent or empty state. The constructors call it after setting
/// _elementName, and Clone depends on this before it overwrites the fields.
/// </summary>
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_Value = "";
 m_IsValidValue = false;
 m_Unit = Enumerations.TYPEUnit.None;
 m_IsValidUnit = false;
 _primitiveValue = "";
}

public override Object Clone()
{
 // The copy is built through the named constructor so it keeps this object's element name. Fields
 // are then assigned directly, bypassing the setters, so no restriction check runs and both flags
 // carry over exactly, including an absent attribute.
 UsingDefaultValues newcloneObject = new UsingDefaultValues(_elementName);
 newcloneObject.m_Value = m_Value;
 newcloneObject.m_IsValidValue = m_IsValidValue;
 newcloneObject.m_Unit = m_Unit;
 newcloneObject.m_IsValidUnit = m_IsValidUnit;
 newcloneObject._primitiveValue = _primitiveValue;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  // This and Namespace both return "", so the element is handled with no namespace.
  get
  {
   return @"";
  }
 }
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
/// <summary>
/// The object serves as its own XmlObjectBase.
/// </summary>
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Same layout as UsingDefaultValues, bound to the UsingHandPosForScore element, with an optional
/// value attribute, an optional unit attribute and separate text content.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"UsingHandPosForScore", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, false)]
 public  class UsingHandPosForScore : XmlCommonBase
 {
 protected bool m_IsValidValue;
protected string m_Value;
/// <summary>
/// attribute value
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"value", @"", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public string Value
{
  get
  {
   // Throws rather than returning "" when the value attribute is absent, so an absent attribute is
   // never mistaken for an empty one.
   if (m_IsValidValue == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property value is not valid. Set valueValid = true");
   }
   return m_Value;
  }
  set
  {
   // The restriction check sees the value before whitespace handling. The flag is set only once
   // the new string is stored.
   this.CheckAttributeRestriction(0, value);
   value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
   m_IsValidValue = true; m_Value = (string)value;
  }
}
public bool IsValidValue
{
  get
  {
   return m_IsValidValue;
  }
  set
  {
   // A no-op when the flag already matches. Otherwise the value becomes "" before the flag takes
   // its new state, so a later re-enable never brings back an older value.
   if (value != m_IsValidValue)
   {
    this.Value = "";
    m_IsValidValue = value;
   }
  }
}
 protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
/// <summary>
/// attribute unit
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoEnum(@"unit", @"", "IsValidUnit", typeof(Enumerations), @"TYPEUnitFromString", "TYPEUnitToString", null)]
public Enumerations.TYPEUnit Unit
{
  get
  {
   if (m_IsValidUnit == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property unit is not valid. Set unitValid = true");
   }
   return m_Unit;
  }
  set
  {
   // The unit is stored without any check, and assigning it marks the attribute present.
   m_Unit = value;
   m_IsValidUnit = true;
  }
}
public bool IsValidUnit
{
  get
  {
   return m_IsValidUnit;
  }
  set
  {
   // Resetting goes through the Unit setter, so the unit becomes None before the requested flag is
   // written over the true that the setter left.
   if (value != m_IsValidUnit)
   {
    this.Unit = Enumerations.TYPEUnit.None;
    m_IsValidUnit = value;
   }
  }
}
protected string _primitiveValue;
public string PrimitiveValue
{
  get
  {
   return _primitiveValue;
  }
  set
  {
      // Text content has no presence flag, so it can be read at any time and is "" until set.
      _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
  }
}
public UsingHandPosForScore()
{
 _elementName = @"UsingHandPosForScore";
 Init();
}
public UsingHandPosForScore(string elementName)
{
 _elementName = elementName;
 Init();
}
/// <summary>
/// Called by both constructors. It clears value, unit and text and marks both attributes absent.
/// </summary>
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_Value = "";
 m_IsValidValue = false;
 m_Unit = Enumerations.TYPEUnit.None;
 m_IsValidUnit = false;
 _primitiveValue = "";
}

public override Object Clone()
{
 // Copies the raw fields without the setters, so the clone has the same presence flags and unit as
 // this object even when an attribute is absent.
 UsingHandPosForScore newcloneObject = new UsingHandPosForScore(_elementName);
 newcloneObject.m_Value = m_Value;
 newcloneObject.m_IsValidValue = m_IsValidValue;
 newcloneObject.m_Unit = m_Unit;
 newcloneObject.m_IsValidUnit = m_IsValidUnit;
 newcloneObject._primitiveValue = _primitiveValue;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  get
  {
   return @"";
  }
 }
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Binds the ValueTimeType element, whose content is declared as Double, with two attributes: V as
/// a double and T as an int. Neither has a presence flag, so both can always be read, are 0 until
/// set, and never throw.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"ValueTimeType", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Double, null, false)]
 public  class ValueTimeType : XmlCommonBase
 {
/// <summary>
/// V and T use the Collapse whitespace rule on their attribute text, unlike the Preserve rule of
/// the string value attributes in the other classes.
/// </summary>
protected double m_V;
/// <summary>
/// attribute V
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"V", @"", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Double, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public double V
{
  get
  {
   return m_V;
  }
  set
  {
   // Index 0 is V and index 1 is T, in declaration order. The field changes only after the check
   // returns.
   this.CheckAttributeRestriction(0, value);
   m_V = value;
  }
}
protected int m_T;
/// <summary>
/// attribute T
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"T", @"", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Integer, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public int T
{
  get
  {
   return m_T;
  }
  set
  {
   // T's setter checks against index 1. If the two properties are reordered, these indices must
   // still point at the matching attribute entries.
   this.CheckAttributeRestriction(1, value);
   m_T = value;
  }
}
public ValueTimeType()
{
 _elementName = @"ValueTimeType";
 Init();
}
public ValueTimeType(string elementName)
{
 _elementName = elementName;
 Init();
}
/// <summary>
/// Both attributes start at 0. That state cannot be told apart from an explicit 0, because nothing
/// records whether they were set.
/// </summary>
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_V = 0;
 m_T = 0;
}

public override Object Clone()
{
 // Only the two numbers need copying, because no presence flags or text field exist on this type.
 ValueTimeType newcloneObject = new ValueTimeType(_elementName);
 newcloneObject.m_V = m_V;
 newcloneObject.m_T = m_T;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  get
  {
   return @"";
  }
 }
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
/// <summary>
/// The object serves as its own XmlObjectBase, with an empty target namespace.
/// </summary>
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Bound to the VentilationDetectVolume element, with the same optional value and unit attributes
/// and the same text content as the classes above.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"VentilationDetectVolume", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, false)]
 public  class VentilationDetectVolume : XmlCommonBase
 {
 protected bool m_IsValidValue;
protected string m_Value;
/// <summary>
/// attribute value
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"value", @"", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public string Value
{
  get
  {
   if (m_IsValidValue == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property value is not valid. Set valueValid = true");
   }
   return m_Value;
  }
  set
  {
   // Check first, whitespace handling second, store last. Example: if "12 " passes the check, it
   // is stored unchanged, trailing space included, under the Preserve rule.
   this.CheckAttributeRestriction(0, value);
   value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
   m_IsValidValue = true; m_Value = (string)value;
  }
}
public bool IsValidValue
{
  get
  {
   return m_IsValidValue;
  }
  set
  {
   // Flipping the flag always wipes the stored value to "", whichever direction it flips.
   if (value != m_IsValidValue)
   {
    this.Value = "";
    m_IsValidValue = value;
   }
  }
}
 protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
/// <summary>
/// attribute unit
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoEnum(@"unit", @"", "IsValidUnit", typeof(Enumerations), @"TYPEUnitFromString", "TYPEUnitToString", null)]
public Enumerations.TYPEUnit Unit
{
  get
  {
   if (m_IsValidUnit == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property unit is not valid. Set unitValid = true");
   }
   return m_Unit;
  }
  set
  {
   m_Unit = value;
   m_IsValidUnit = true;
  }
}
public bool IsValidUnit
{
  get
  {
   return m_IsValidUnit;
  }
  set
  {
   // After the flag is toggled, the unit is None, so disabling and re-enabling the unit discards
   // the earlier setting.
   if (value != m_IsValidUnit)
   {
    this.Unit = Enumerations.TYPEUnit.None;
    m_IsValidUnit = value;
   }
  }
}
protected string _primitiveValue;
public string PrimitiveValue
{
  get
  {
   return _primitiveValue;
  }
  set
  {
      _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
  }
}
public VentilationDetectVolume()
{
 _elementName = @"VentilationDetectVolume";
 Init();
}
public VentilationDetectVolume(string elementName)
{
 _elementName = elementName;
 Init();
}
/// <summary>
/// Init restores the absent state for both attributes and empties the text, so a fresh object
/// throws on Value and Unit until they are set.
/// </summary>
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_Value = "";
 m_IsValidValue = false;
 m_Unit = Enumerations.TYPEUnit.None;
 m_IsValidUnit = false;
 _primitiveValue = "";
}

public override Object Clone()
{
 // Clone keeps the element name and every field, including the flags, without running the
 // restriction check.
 VentilationDetectVolume newcloneObject = new VentilationDetectVolume(_elementName);
 newcloneObject.m_Value = m_Value;
 newcloneObject.m_IsValidValue = m_IsValidValue;
 newcloneObject.m_Unit = m_Unit;
 newcloneObject.m_IsValidUnit = m_IsValidUnit;
 newcloneObject._primitiveValue = _primitiveValue;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  get
  {
   return @"";
  }
 }
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Bound to the VentilationInactivityTimeout element, with the same optional string value
/// attribute, optional unit attribute and separate text content.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"VentilationInactivityTimeout", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, false)]
 public  class VentilationInactivityTimeout : XmlCommonBase
 {
 protected bool m_IsValidValue;
protected string m_Value;
/// <summary>
/// attribute value
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"value", @"", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public string Value
{
  get
  {
   // A missing value attribute surfaces here as LtInvalidStateException, not as null or "".
   if (m_IsValidValue == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property value is not valid. Set valueValid = true");
   }
   return m_Value;
  }
  set
  {
   this.CheckAttributeRestriction(0, value);
   value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
   m_IsValidValue = true; m_Value = (string)value;
  }
}
public bool IsValidValue
{
  get
  {
   return m_IsValidValue;
  }
  set
  {
   // The value is cleared through the Value setter before the flag is written, so the setter's
   // side effect of setting the flag true is overridden on the next line.
   if (value != m_IsValidValue)
   {
    this.Value = "";
    m_IsValidValue = value;
   }
  }
}
 protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
/// <summary>
/// attribute unit
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoEnum(@"unit", @"", "IsValidUnit", typeof(Enumerations), @"TYPEUnitFromString", "TYPEUnitToString", null)]
public Enumerations.TYPEUnit Unit
{
  get
  {
   if (m_IsValidUnit == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property unit is not valid. Set unitValid = true");
   }
   return m_Unit;
  }
  set
  {
   m_Unit = value;
   m_IsValidUnit = true;
  }
}
public bool IsValidUnit
{
  get
  {
   return m_IsValidUnit;
  }
  set
  {
   // Any real change of the unit flag resets the unit to None first.
   if (value != m_IsValidUnit)
   {
    this.Unit = Enumerations.TYPEUnit.None;
    m_IsValidUnit = value;
   }
  }
}
protected string _primitiveValue;
public string PrimitiveValue
{
  get
  {
   return _primitiveValue;
  }
  set
  {
      _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
  }
}
public VentilationInactivityTimeout()
{
 _elementName = @"VentilationInactivityTimeout";
 Init();
}
public VentilationInactivityTimeout(string elementName)
{
 _elementName = elementName;
 Init();
}
/// <summary>
/// Resets both attributes to absent and the text to "".
/// </summary>
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_Value = "";
 m_IsValidValue = false;
 m_Unit = Enumerations.TYPEUnit.None;
 m_IsValidUnit = false;
 _primitiveValue = "";
}

public override Object Clone()
{
 // A direct field copy that preserves absent attributes. Reading Value on the clone throws exactly
 // when it throws on the source.
 VentilationInactivityTimeout newcloneObject = new VentilationInactivityTimeout(_elementName);
 newcloneObject.m_Value = m_Value;
 newcloneObject.m_IsValidValue = m_IsValidValue;
 newcloneObject.m_Unit = m_Unit;
 newcloneObject.m_IsValidUnit = m_IsValidUnit;
 newcloneObject._primitiveValue = _primitiveValue;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  get
  {
   return @"";
  }
 }
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Bound to the VentilationInflationTimeMax element, with the same optional value and unit
/// attributes and text content as the sibling classes.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"VentilationInflationTimeMax", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, false)]
 public  class VentilationInflationTimeMax : XmlCommonBase
 {
 protected bool m_IsValidValue;
protected string m_Value;
/// <summary>
/// attribute value
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"value", @"", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public string Value
{
  get
  {
   if (m_IsValidValue == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property value is not valid. Set valueValid = true");
   }
   return m_Value;
  }
  set
  {
   // The string is stored as text and runs through the same restriction check under index 0 as in
   // the other value attributes.
   this.CheckAttributeRestriction(0, value);
   value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
   m_IsValidValue = true; m_Value = (string)value;
  }
}
public bool IsValidValue
{
  get
  {
   return m_IsValidValue;
  }
  set
  {
   // When the flag is set to its current state, the stored value is left untouched. Only a change
   // clears it.
   if (value != m_IsValidValue)
   {
    this.Value = "";
    m_IsValidValue = value;
   }
  }
}
 protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
/// <summary>
/// attribute unit
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoEnum(@"unit", @"", "IsValidUnit", typeof(Enumerations), @"TYPEUnitFromString", "TYPEUnitToString", null)]
public Enumerations.TYPEUnit Unit
{
  get
  {
   if (m_IsValidUnit == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property unit is not valid. Set unitValid = true");
   }
   return m_Unit;
  }
  set
  {
   m_Unit = value;
   m_IsValidUnit = true;
  }
}
public bool IsValidUnit
{
  get
  {
   return m_IsValidUnit;
  }
  set
  {
   // A change of the unit flag leaves the unit at None.
   if (value != m_IsValidUnit)
   {
    this.Unit = Enumerations.TYPEUnit.None;
    m_IsValidUnit = value;
   }
  }
}
protected string _primitiveValue;
public string PrimitiveValue
{
  get
  {
   return _primitiveValue;
  }
  set
  {
      _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
  }
}
public VentilationInflationTimeMax()
{
 _elementName = @"VentilationInflationTimeMax";
 Init();
}
public VentilationInflationTimeMax(string elementName)
{
 _elementName = elementName;
 Init();
}
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_Value = "";
 m_IsValidValue = false;
 m_Unit = Enumerations.TYPEUnit.None;
 m_IsValidUnit = false;
 // The text field starts as "", separate from the attribute state.
 _primitiveValue = "";
}

public override Object Clone()
{
 // The copy goes through the named constructor and then direct field assignment, so the clone's
 // element name and presence flags match this object's.
 VentilationInflationTimeMax newcloneObject = new VentilationInflationTimeMax(_elementName);
 newcloneObject.m_Value = m_Value;
 newcloneObject.m_IsValidValue = m_IsValidValue;
 newcloneObject.m_Unit = m_Unit;
 newcloneObject.m_IsValidUnit = m_IsValidUnit;
 newcloneObject._primitiveValue = _primitiveValue;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  get
  {
   return @"";
  }
 }
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Bound to the VentilationInflationTimeMin element, with the same optional attributes and text
/// content as VentilationInflationTimeMax.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"VentilationInflationTimeMin", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, false)]
 public  class VentilationInflationTimeMin : XmlCommonBase
 {
 protected bool m_IsValidValue;
protected string m_Value;
/// <summary>
/// attribute value
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"value", @"", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public string Value
{
  get
  {
   if (m_IsValidValue == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property value is not valid. Set valueValid = true");
   }
   return m_Value;
  }
  set
  {
   // The previous value survives if the check throws, because the assignment to m_Value comes
   // after it.
   this.CheckAttributeRestriction(0, value);
   value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
   m_IsValidValue = true; m_Value = (string)value;
  }
}
public bool IsValidValue
{
  get
  {
   return m_IsValidValue;
  }
  set
  {
   // Example: with the flag true and Value "3", setting it true again changes nothing, while
   // setting it false clears the value to "" and marks it absent.
   if (value != m_IsValidValue)
   {
    this.Value = "";
    m_IsValidValue = value;
   }
  }
}
 protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
/// <summary>
/// attribute unit
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoEnum(@"unit", @"", "IsValidUnit", typeof(Enumerations), @"TYPEUnitFromString", "TYPEUnitToString", null)]
public Enumerations.TYPEUnit Unit
{
  get
  {
   if (m_IsValidUnit == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property unit is not valid. Set unitValid = true");
   }
   return m_Unit;
  }
  set
  {
   m_Unit = value;
   m_IsValidUnit = true;
  }
}
public bool IsValidUnit
{
  get
  {
   return m_IsValidUnit;
  }
  set
  {
   // The unit resets to None whenever its flag actually changes.
   if (value != m_IsValidUnit)
   {
    this.Unit = Enumerations.TYPEUnit.None;
    m_IsValidUnit = value;
   }
  }
}
protected string _primitiveValue;
public string PrimitiveValue
{
  get
  {
   return _primitiveValue;
  }
  set
  {
      _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
  }
}
public VentilationInflationTimeMin()
{
 _elementName = @"VentilationInflationTimeMin";
 Init();
}
public VentilationInflationTimeMin(string elementName)
{
 _elementName = elementName;
 Init();
}
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_Value = "";
 m_IsValidValue = false;
 m_Unit = Enumerations.TYPEUnit.None;
 m_IsValidUnit = false;
 _primitiveValue = "";
}

/// <summary>
/// Field-by-field copy, including the two presence flags, with no validation on the way.
/// </summary>
public override Object Clone()
{
 VentilationInflationTimeMin newcloneObject = new VentilationInflationTimeMin(_elementName);
 newcloneObject.m_Value = m_Value;
 newcloneObject.m_IsValidValue = m_IsValidValue;
 newcloneObject.m_Unit = m_Unit;
 newcloneObject.m_IsValidUnit = m_IsValidUnit;
 newcloneObject._primitiveValue = _primitiveValue;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  get
  {
   return @"";
  }
 }
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Bound to the VentilationRateMaxDuringCPR element, with an optional value attribute, an optional
/// unit attribute and text content.
/// </summary>
[LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.ElementDefinition, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Primitive, @"VentilationRateMaxDuringCPR", @"", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, false)]
 public  class VentilationRateMaxDuringCPR : XmlCommonBase
 {
 protected bool m_IsValidValue;
protected string m_Value;
/// <summary>
/// attribute value
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive(@"value", @"", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, @"", @"-1", @"-1", @"", @"", @"", @"", @"-1", @"-1", @"-1")]
public string Value
{
  get
  {
   if (m_IsValidValue == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property value is not valid. Set valueValid = true");
   }
   return m_Value;
  }
  set
  {
   // The value goes through the index-0 restriction check and then through whitespace handling,
   // and only then does it become the stored, present value.
   this.CheckAttributeRestriction(0, value);
   value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
   m_IsValidValue = true; m_Value = (string)value;
  }
}
public bool IsValidValue
{
  get
  {
   return m_IsValidValue;
  }
  set
  {
   // A real change of the flag clears the value to "" before applying the new state.
   if (value != m_IsValidValue)
   {
    this.Value = "";
    m_IsValidValue = value;
   }
  }
}
 protected Enumerations.TYPEUnit m_Unit;
protected bool m_IsValidUnit;
/// <summary>
/// attribute unit
/// </summary>
[LiquidTechnologies.Runtime.Net40.AttributeInfoEnum(@"unit", @"", "IsValidUnit", typeof(Enumerations), @"TYPEUnitFromString", "TYPEUnitToString", null)]
public Enumerations.TYPEUnit Unit
{
  get
  {
   if (m_IsValidUnit == false)
   {
     throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException(@"The Property unit is not valid. Set unitValid = true");
   }
   return m_Unit;
  }
  set
  {
   m_Unit = value;
   m_IsValidUnit = true;
  }
}
public bool IsValidUnit
{
  get
  {
   return m_IsValidUnit;
  }
  set
  {
   // The unit becomes None through its setter before the requested flag is written.
   if (value != m_IsValidUnit)
   {
    this.Unit = Enumerations.TYPEUnit.None;
    m_IsValidUnit = value;
   }
  }
}
protected string _primitiveValue;
public string PrimitiveValue
{
  get
  {
   return _primitiveValue;
  }
  set
  {
      _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
  }
}
public VentilationRateMaxDuringCPR()
{
 _elementName = @"VentilationRateMaxDuringCPR";
 Init();
}
public VentilationRateMaxDuringCPR(string elementName)
{
 _elementName = elementName;
 Init();
}
/// <summary>
/// After construction, Value and Unit both throw until they are set or their flags are turned on.
/// </summary>
override protected void Init()
{
 Registration.iRegistrationIndicator = 0;
 m_Value = "";
 m_IsValidValue = false;
 m_Unit = Enumerations.TYPEUnit.None;
 m_IsValidUnit = false;
 _primitiveValue = "";
}

public override Object Clone()
{
 // The clone keeps the element name, both attributes with their presence flags, and the text.
 VentilationRateMaxDuringCPR newcloneObject = new VentilationRateMaxDuringCPR(_elementName);
 newcloneObject.m_Value = m_Value;
 newcloneObject.m_IsValidValue = m_IsValidValue;
 newcloneObject.m_Unit = m_Unit;
 newcloneObject.m_IsValidUnit = m_IsValidUnit;
 newcloneObject._primitiveValue = _primitiveValue;
return newcloneObject;
}
/// <summary>
/// The target namespace of this XML Object.
/// </summary>
override protected string TargetNamespace
{
  get
  {
   return @"";
  }
 }
 /// <summary>
 /// Empty, like the target namespace, so the element carries no namespace.
 /// </summary>
 public override string Namespace
 {
 get
 {
  return @"";
 }
}
public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
{
 return this;
}
 }
}
