/*
 * Five XML-bound types, one per scenario setting, share the same shape: a string "value"
 * attribute, an enumerated "unit" attribute and a separate PrimitiveValue string, all in no
 * namespace. Each attribute pairs a stored field with a validity flag. Init clears both flags,
 * assigning data through a setter raises its flag, and a getter throws LtInvalidStateException
 * while its flag is false. A real change to IsValidValue or IsValidUnit first writes the empty or
 * None default through the data setter, so the stored data is reset. Clone builds a fresh instance
 * with the same element name and copies the five fields across.
 */
using System;
using LiquidTechnologies.Runtime.Net40;


namespace Zalrevel.UnifiedLogLib
{
   #region TYPE CompressionRateTarget
   
   /// <summary>
   /// Binds the class to an element named CompressionRateTarget with no namespace. The four classes
   /// after it repeat this layout member for member, differing only in type and element name, so a
   /// change made here usually belongs in all five.
   /// </summary>
   [XmlObjectInfo(
      XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLS, 
      "CompressionRateTarget", "", 
      true, false, (Conversions.ConversionType)23, null, false)]
   
   public class CompressionRateTarget : XmlCommonBase
   {
      #region variables
      // the value of the PrimitiveType
      protected bool m_IsValidValue;
      /// <summary>
      /// Holds the attribute text, which only counts while m_IsValidValue is true; Init leaves it
      /// empty and invalid.
      /// </summary>
      protected string m_Value;
      
      // the value of the unit
      protected Enumerations.TYPEUnit m_Unit;
      /// <summary>
      /// Stays false until Unit is assigned or IsValidUnit is switched on; the Unit getter checks
      /// it before handing back m_Unit.
      /// </summary>
      protected bool m_IsValidUnit;
      /// <summary>
      /// Independent of the "value" attribute: no flag guards it, so it reads as the empty string
      /// from Init until PrimitiveValue is set.
      /// </summary>
      protected string _primitiveValue;
      #endregion

      #region construction
      public CompressionRateTarget() 
      {
         _elementName = "CompressionRateTarget";
         Init();
      }
      /// <summary>
      /// Lets a parent serialize this type under another element name; Init still runs afterwards,
      /// so every new instance starts with both attributes invalid whichever constructor is used.
      /// </summary>
      public CompressionRateTarget(string elementName)
      {
         _elementName = elementName;
         Init();
      }
      
      /// <summary>
      /// Puts the object in its empty state: value "" and unit None, both flagged invalid, and
      /// PrimitiveValue "". It also sets Registration.iRegistrationIndicator to 0 each time an
      /// instance is built.
      /// </summary>
      protected override void Init() 
      {
         Registration.iRegistrationIndicator = 0;
         m_Value = (string)"";
         m_IsValidValue = false;
         m_Unit = Enumerations.TYPEUnit.None;
         m_IsValidUnit = false;
         _primitiveValue = "";
      }
      #endregion
      /// <summary>
      /// The constructor runs Init first, and then each field is overwritten from this instance.
      /// Writing the fields directly skips the property setters, so no restriction check or
      /// whitespace handling runs, and attributes that are invalid here stay invalid in the copy.
      /// Strings are immutable, so sharing them between the original and the copy is harmless.
      /// </summary>
      public override object Clone()
      {
         CompressionRateTarget newCompressionRateTarget;
         newCompressionRateTarget =new CompressionRateTarget(_elementName); 
         newCompressionRateTarget.m_Value = m_Value;
         newCompressionRateTarget.m_IsValidValue = m_IsValidValue;
         newCompressionRateTarget.m_Unit = this.m_Unit;
         newCompressionRateTarget.m_IsValidUnit = this.m_IsValidUnit;
         newCompressionRateTarget._primitiveValue = _primitiveValue;
         return newCompressionRateTarget;
      }

      #region target namespace
      
      /// <summary>
      /// The empty string puts the element and its attributes in no namespace; Namespace further
      /// down returns the same.
      /// </summary>
      protected override string TargetNamespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region properties

      // the actual value of the attribute
      /// <summary>
      /// Accesses the value
      /// </summary>
      /// <remarks>Its value has to be a valid xs:string. <para>It uses a 
      /// standard .NET System.String value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "value", "", 
         "IsValidValue", 
         (Conversions.ConversionType)23, 
         null, 
         WhitespaceUtils.WhitespaceRule.PRESERVE,
         null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public string Value 
      {
         // Reading before any assignment, or after IsValidValue was set false, throws rather than
         // returning the empty default.
         get
         {
            if (m_IsValidValue != true)
               throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
            return m_Value;
         } 
         // CheckAttributeRestriction sees the raw input before whitespace handling. The field and
         // flag are written only after that check returns, so if the check throws, the previous
         // value and flag are left as they were.
         set
         {
            this.CheckAttributeRestriction(0, value);
            value = WhitespaceUtils.Preserve(value);
            m_IsValidValue = true;
            m_Value = value;
         }
      }

      /// <summary>
      /// Changing the flag resets the data. On a fresh object, IsValidValue = true calls Value =
      /// "", which raises the flag, and then stores true, leaving a readable empty value. Setting
      /// it false when Value is "30" also passes through Value = "", so m_Value becomes "" before
      /// the flag drops. Assigning the current flag value does nothing and keeps the stored text.
      /// </summary>
      public bool IsValidValue
      {
         get
         { 
            return m_IsValidValue;
         }
         set
         { 
            if (value != m_IsValidValue)
            {
               this.Value = (string)("");
               m_IsValidValue = value;
            }
         }
      }


      // the accessor methods for the attribute
      /// <summary>
      /// Accesses the unit
      /// </summary>
      [AttributeInfoEnum(
         "unit", "", 
         "IsValidUnit", 
         typeof(Enumerations), "TYPEUnitFromString", 
         "TYPEUnitToString", 
         null)]
      public Enumerations.TYPEUnit Unit
      {
         // Throws unless Unit was set or IsValidUnit was turned on; None is only the placeholder
         // that Init stores.
         get
         {
            if (m_IsValidUnit != true)
               throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
            return m_Unit;
         }
         // Unlike Value, this setter runs no restriction check. Any TYPEUnit, None included, is
         // accepted and marks the unit valid.
         set
         {
            m_Unit = value;
            m_IsValidUnit = true;
         }
      }
      /// <summary>
      /// Works like IsValidValue: on a real change the unit is first reset to None through the
      /// setter and then the flag takes the requested value. So IsValidUnit = true on a fresh
      /// object yields a readable unit of None.
      /// </summary>
      public bool IsValidUnit
      {
         get
         { 
            return m_IsValidUnit;
         }
         set
         { 
            if (value != m_IsValidUnit)
            {
               this.Unit = (Enumerations.TYPEUnit)Enumerations.TYPEUnit.None;
               m_IsValidUnit = value;
            }
         }
      }

      
      ///<summary>
      ///Access the primitiveValue - the UTF-8 encoded XML
      ///</summary>
      public string PrimitiveValue
      {
         get{ return _primitiveValue;}  
         // Runs the input through WhitespaceUtils.Preserve as Value does, but with no restriction
         // check and no validity flag.
         set{_primitiveValue = WhitespaceUtils.Preserve(value);} 
      }
      #endregion

      // methods for indicating the namespace of the type
      
      #region Namespace
      public override string Namespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region GetBase()
      /// <summary>
      /// Returns the instance itself rather than a separate object.
      /// </summary>
      public override XmlObjectBase GetBase()
      {
	      return this;
      }
#endregion
  
   }
   #endregion
   
   #region TYPE CompressionsBetweenVentilations
   
   /// <summary>
   /// Same layout as CompressionRateTarget, bound to the CompressionsBetweenVentilations element.
   /// The value is kept as a string, and this class does not convert it to a number.
   /// </summary>
   [XmlObjectInfo(
      XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLS, 
      "CompressionsBetweenVentilations", "", 
      true, false, (Conversions.ConversionType)23, null, false)]
   
   public class CompressionsBetweenVentilations : XmlCommonBase
   {
      #region variables
      // the value of the PrimitiveType
      protected bool m_IsValidValue;
      protected string m_Value;
      
      // the value of the unit
      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;
      protected string _primitiveValue;
      #endregion

      #region construction
      public CompressionsBetweenVentilations() 
      {
         _elementName = "CompressionsBetweenVentilations";
         Init();
      }
      public CompressionsBetweenVentilations(string elementName)
      {
         _elementName = elementName;
         Init();
      }
      
      /// <summary>
      /// Leaves the same empty state as the other types: both flags false, value "", unit None,
      /// PrimitiveValue "".
      /// </summary>
      protected override void Init() 
      {
         Registration.iRegistrationIndicator = 0;
         m_Value = (string)"";
         m_IsValidValue = false;
         m_Unit = Enumerations.TYPEUnit.None;
         m_IsValidUnit = false;
         _primitiveValue = "";
      }
      #endregion
      /// <summary>
      /// Copies the five fields without using the setters, so the copy keeps the source's validity
      /// flags exactly, including invalid ones.
      /// </summary>
      public override object Clone()
      {
         CompressionsBetweenVentilations newCompressionsBetweenVentilations;
         newCompressionsBetweenVentilations =new CompressionsBetweenVentilations(_elementName); 
         newCompressionsBetweenVentilations.m_Value = m_Value;
         newCompressionsBetweenVentilations.m_IsValidValue = m_IsValidValue;
         newCompressionsBetweenVentilations.m_Unit = this.m_Unit;
         newCompressionsBetweenVentilations.m_IsValidUnit = this.m_IsValidUnit;
         newCompressionsBetweenVentilations._primitiveValue = _primitiveValue;
         return newCompressionsBetweenVentilations;
      }

      #region target namespace
      
      protected override string TargetNamespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region properties

      // the actual value of the attribute
      /// <summary>
      /// Accesses the value
      /// </summary>
      /// <remarks>Its value has to be a valid xs:string. <para>It uses a 
      /// standard .NET System.String value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "value", "", 
         "IsValidValue", 
         (Conversions.ConversionType)23, 
         null, 
         WhitespaceUtils.WhitespaceRule.PRESERVE,
         null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public string Value 
      {
         get
         {
            // While the flag is false, the stored "" is unreachable; callers should test
            // IsValidValue first to avoid the exception.
            if (m_IsValidValue != true)
               throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
            return m_Value;
         } 
         set
         {
            // If the restriction check throws, m_Value and m_IsValidValue are untouched, because
            // both are assigned only afterwards.
            this.CheckAttributeRestriction(0, value);
            value = WhitespaceUtils.Preserve(value);
            m_IsValidValue = true;
            m_Value = value;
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
            // Example: with Value "15" valid, IsValidValue = false leaves m_Value as "" and the
            // flag false. A later IsValidValue = true gives "" again, not "15".
            if (value != m_IsValidValue)
            {
               this.Value = (string)("");
               m_IsValidValue = value;
            }
         }
      }


      // the accessor methods for the attribute
      /// <summary>
      /// Accesses the unit
      /// </summary>
      [AttributeInfoEnum(
         "unit", "", 
         "IsValidUnit", 
         typeof(Enumerations), "TYPEUnitFromString", 
         "TYPEUnitToString", 
         null)]
      public Enumerations.TYPEUnit Unit
      {
         get
         {
            if (m_IsValidUnit != true)
               throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
            return m_Unit;
         }
         set
         {
            // Assigning the unit is the usual way to make it readable; no separate flag call is
            // needed.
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
            // The reset goes through the Unit setter, which briefly marks the unit valid before
            // the flag is overwritten with the requested value.
            if (value != m_IsValidUnit)
            {
               this.Unit = (Enumerations.TYPEUnit)Enumerations.TYPEUnit.None;
               m_IsValidUnit = value;
            }
         }
      }

      
      ///<summary>
      ///Access the primitiveValue - the UTF-8 encoded XML
      ///</summary>
      public string PrimitiveValue
      {
         get{ return _primitiveValue;}  
         // The text is stored after Preserve and is returned unchanged by the getter.
         set{_primitiveValue = WhitespaceUtils.Preserve(value);} 
      }
      #endregion

      // methods for indicating the namespace of the type
      
      #region Namespace
      public override string Namespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region GetBase()
      public override XmlObjectBase GetBase()
      {
	      return this;
      }
#endregion
  
   }
   #endregion
   
   #region TYPE CompressionsBetweenVentilationsTwoRescuer
   
   /// <summary>
   /// Bound to the CompressionsBetweenVentilationsTwoRescuer element, with the same attribute pair,
   /// validity rules and cloning as the types above.
   /// </summary>
   [XmlObjectInfo(
      XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLS, 
      "CompressionsBetweenVentilationsTwoRescuer", "", 
      true, false, (Conversions.ConversionType)23, null, false)]
   
   public class CompressionsBetweenVentilationsTwoRescuer : XmlCommonBase
   {
      #region variables
      // the value of the PrimitiveType
      protected bool m_IsValidValue;
      /// <summary>
      /// Only meaningful while m_IsValidValue is true; it holds "" both after Init and after any
      /// flag toggle.
      /// </summary>
      protected string m_Value;
      
      // the value of the unit
      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;
      protected string _primitiveValue;
      #endregion

      #region construction
      public CompressionsBetweenVentilationsTwoRescuer() 
      {
         _elementName = "CompressionsBetweenVentilationsTwoRescuer";
         Init();
      }
      public CompressionsBetweenVentilationsTwoRescuer(string elementName)
      {
         _elementName = elementName;
         Init();
      }
      
      /// <summary>
      /// Runs from both constructors after _elementName is set, so the chosen element name survives
      /// the reset.
      /// </summary>
      protected override void Init() 
      {
         Registration.iRegistrationIndicator = 0;
         m_Value = (string)"";
         m_IsValidValue = false;
         m_Unit = Enumerations.TYPEUnit.None;
         m_IsValidUnit = false;
         _primitiveValue = "";
      }
      #endregion
      /// <summary>
      /// The copy gets this instance's element name through the constructor, not the type's default
      /// name.
      /// </summary>
      public override object Clone()
      {
         CompressionsBetweenVentilationsTwoRescuer newCompressionsBetweenVentilationsTwoRescuer;
         newCompressionsBetweenVentilationsTwoRescuer =new CompressionsBetweenVentilationsTwoRescuer(_elementName); 
         newCompressionsBetweenVentilationsTwoRescuer.m_Value = m_Value;
         newCompressionsBetweenVentilationsTwoRescuer.m_IsValidValue = m_IsValidValue;
         newCompressionsBetweenVentilationsTwoRescuer.m_Unit = this.m_Unit;
         newCompressionsBetweenVentilationsTwoRescuer.m_IsValidUnit = this.m_IsValidUnit;
         newCompressionsBetweenVentilationsTwoRescuer._primitiveValue = _primitiveValue;
         return newCompressionsBetweenVentilationsTwoRescuer;
      }

      #region target namespace
      
      protected override string TargetNamespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region properties

      // the actual value of the attribute
      /// <summary>
      /// Accesses the value
      /// </summary>
      /// <remarks>Its value has to be a valid xs:string. <para>It uses a 
      /// standard .NET System.String value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "value", "", 
         "IsValidValue", 
         (Conversions.ConversionType)23, 
         null, 
         WhitespaceUtils.WhitespaceRule.PRESERVE,
         null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public string Value 
      {
         get
         {
            if (m_IsValidValue != true)
               throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
            return m_Value;
         } 
         set
         {
            // The restriction is checked before Preserve runs, so the check sees the caller's
            // original text.
            this.CheckAttributeRestriction(0, value);
            value = WhitespaceUtils.Preserve(value);
            m_IsValidValue = true;
            m_Value = value;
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
            // The flag is only ever changed together with a reset to "", so the flag can never
            // become valid again over stale text.
            if (value != m_IsValidValue)
            {
               this.Value = (string)("");
               m_IsValidValue = value;
            }
         }
      }


      // the accessor methods for the attribute
      /// <summary>
      /// Accesses the unit
      /// </summary>
      [AttributeInfoEnum(
         "unit", "", 
         "IsValidUnit", 
         typeof(Enumerations), "TYPEUnitFromString", 
         "TYPEUnitToString", 
         null)]
      public Enumerations.TYPEUnit Unit
      {
         get
         {
            if (m_IsValidUnit != true)
               throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
            return m_Unit;
         }
         set
         {
            // Setting Unit alone is enough for the getter to succeed afterwards.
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
            // On a real change the unit becomes None, whichever way the flag moves; assigning the
            // current flag value keeps the existing unit.
            if (value != m_IsValidUnit)
            {
               this.Unit = (Enumerations.TYPEUnit)Enumerations.TYPEUnit.None;
               m_IsValidUnit = value;
            }
         }
      }

      
      ///<summary>
      ///Access the primitiveValue - the UTF-8 encoded XML
      ///</summary>
      public string PrimitiveValue
      {
         // Unaffected by Init's flags: reading it never throws.
         get{ return _primitiveValue;}  
         set{_primitiveValue = WhitespaceUtils.Preserve(value);} 
      }
      #endregion

      // methods for indicating the namespace of the type
      
      #region Namespace
      public override string Namespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region GetBase()
      /// <summary>
      /// Returns this same object.
      /// </summary>
      public override XmlObjectBase GetBase()
      {
	      return this;
      }
#endregion
  
   }
   #endregion
   
   #region TYPE CompressionTooDeepIsValid
   
   /// <summary>
   /// Bound to the CompressionTooDeepIsValid element. Its value is held as a string like the other
   /// types, with the same flag and reset behaviour.
   /// </summary>
   [XmlObjectInfo(
      XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLS, 
      "CompressionTooDeepIsValid", "", 
      true, false, (Conversions.ConversionType)23, null, false)]
   
   public class CompressionTooDeepIsValid : XmlCommonBase
   {
      #region variables
      // the value of the PrimitiveType
      protected bool m_IsValidValue;
      protected string m_Value;
      
      // the value of the unit
      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;
      protected string _primitiveValue;
      #endregion

      #region construction
      /// <summary>
      /// Uses the type name as the element name, then resets all data through Init.
      /// </summary>
      public CompressionTooDeepIsValid() 
      {
         _elementName = "CompressionTooDeepIsValid";
         Init();
      }
      public CompressionTooDeepIsValid(string elementName)
      {
         _elementName = elementName;
         Init();
      }
      
      /// <summary>
      /// Afterwards both attributes are invalid, so Value and Unit throw until they are assigned.
      /// </summary>
      protected override void Init() 
      {
         Registration.iRegistrationIndicator = 0;
         m_Value = (string)"";
         m_IsValidValue = false;
         m_Unit = Enumerations.TYPEUnit.None;
         m_IsValidUnit = false;
         _primitiveValue = "";
      }
      #endregion
      /// <summary>
      /// Fields are copied directly, so even an invalid value or unit is carried over unchanged
      /// with its flag.
      /// </summary>
      public override object Clone()
      {
         CompressionTooDeepIsValid newCompressionTooDeepIsValid;
         newCompressionTooDeepIsValid =new CompressionTooDeepIsValid(_elementName); 
         newCompressionTooDeepIsValid.m_Value = m_Value;
         newCompressionTooDeepIsValid.m_IsValidValue = m_IsValidValue;
         newCompressionTooDeepIsValid.m_Unit = this.m_Unit;
         newCompressionTooDeepIsValid.m_IsValidUnit = this.m_IsValidUnit;
         newCompressionTooDeepIsValid._primitiveValue = _primitiveValue;
         return newCompressionTooDeepIsValid;
      }

      #region target namespace
      
      protected override string TargetNamespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region properties

      // the actual value of the attribute
      /// <summary>
      /// Accesses the value
      /// </summary>
      /// <remarks>Its value has to be a valid xs:string. <para>It uses a 
      /// standard .NET System.String value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "value", "", 
         "IsValidValue", 
         (Conversions.ConversionType)23, 
         null, 
         WhitespaceUtils.WhitespaceRule.PRESERVE,
         null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public string Value 
      {
         // Throws LtInvalidStateException while the value is flagged invalid; once it is valid,
         // the stored text is returned as held.
         get
         {
            if (m_IsValidValue != true)
               throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
            return m_Value;
         } 
         set
         {
            // Any rejection by the restriction check happens before the flag is raised.
            this.CheckAttributeRestriction(0, value);
            value = WhitespaceUtils.Preserve(value);
            m_IsValidValue = true;
            m_Value = value;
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
            // Example: a fresh object with IsValidValue = true reads back "". Switching it false
            // and then true again still reads "".
            if (value != m_IsValidValue)
            {
               this.Value = (string)("");
               m_IsValidValue = value;
            }
         }
      }


      // the accessor methods for the attribute
      /// <summary>
      /// Accesses the unit
      /// </summary>
      [AttributeInfoEnum(
         "unit", "", 
         "IsValidUnit", 
         typeof(Enumerations), "TYPEUnitFromString", 
         "TYPEUnitToString", 
         null)]
      public Enumerations.TYPEUnit Unit
      {
         get
         {
            if (m_IsValidUnit != true)
               throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
            return m_Unit;
         }
         set
         {
            // The unit is stored before the flag is raised; no other check runs here.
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
            // Resets to None through the setter, then applies the requested flag.
            if (value != m_IsValidUnit)
            {
               this.Unit = (Enumerations.TYPEUnit)Enumerations.TYPEUnit.None;
               m_IsValidUnit = value;
            }
         }
      }

      
      ///<summary>
      ///Access the primitiveValue - the UTF-8 encoded XML
      ///</summary>
      public string PrimitiveValue
      {
         get{ return _primitiveValue;}  
         set{_primitiveValue = WhitespaceUtils.Preserve(value);} 
      }
      #endregion

      // methods for indicating the namespace of the type
      
      #region Namespace
      public override string Namespace
      {
         // No namespace, matching TargetNamespace.
         get
         {
            return "";
         }
      }
      #endregion

      #region GetBase()
      public override XmlObjectBase GetBase()
      {
	      return this;
      }
#endregion
  
   }
   #endregion
   
   #region TYPE CompressionTooDeepSetting
   
   /// <summary>
   /// Bound to the CompressionTooDeepSetting element, with the same value, unit and PrimitiveValue
   /// members as the types above.
   /// </summary>
   [XmlObjectInfo(
      XmlObjectBase.XmlElementGroupType.SEQUENCE, XmlObjectBase.XmlElementType.CLS, 
      "CompressionTooDeepSetting", "", 
      true, false, (Conversions.ConversionType)23, null, false)]
   
   public class CompressionTooDeepSetting : XmlCommonBase
   {
      #region variables
      // the value of the PrimitiveType
      protected bool m_IsValidValue;
      protected string m_Value;
      
      // the value of the unit
      protected Enumerations.TYPEUnit m_Unit;
      protected bool m_IsValidUnit;
      protected string _primitiveValue;
      #endregion

      #region construction
      public CompressionTooDeepSetting() 
      {
         _elementName = "CompressionTooDeepSetting";
         Init();
      }
      /// <summary>
      /// The given element name replaces the type's own, and Init then clears all data.
      /// </summary>
      public CompressionTooDeepSetting(string elementName)
      {
         _elementName = elementName;
         Init();
      }
      
      /// <summary>
      /// Leaves value "", unit None and PrimitiveValue "", with both attribute flags false.
      /// </summary>
      protected override void Init() 
      {
         Registration.iRegistrationIndicator = 0;
         m_Value = (string)"";
         m_IsValidValue = false;
         m_Unit = Enumerations.TYPEUnit.None;
         m_IsValidUnit = false;
         _primitiveValue = "";
      }
      #endregion
      /// <summary>
      /// Builds the copy with the same element name and then copies the five fields, so no setter
      /// side effects run.
      /// </summary>
      public override object Clone()
      {
         CompressionTooDeepSetting newCompressionTooDeepSetting;
         newCompressionTooDeepSetting =new CompressionTooDeepSetting(_elementName); 
         newCompressionTooDeepSetting.m_Value = m_Value;
         newCompressionTooDeepSetting.m_IsValidValue = m_IsValidValue;
         newCompressionTooDeepSetting.m_Unit = this.m_Unit;
         newCompressionTooDeepSetting.m_IsValidUnit = this.m_IsValidUnit;
         newCompressionTooDeepSetting._primitiveValue = _primitiveValue;
         return newCompressionTooDeepSetting;
      }

      #region target namespace
      
      protected override string TargetNamespace
      {
         get
         {
            return "";
         }
      }
      #endregion

      #region properties

      // the actual value of the attribute
      /// <summary>
      /// Accesses the value
      /// </summary>
      /// <remarks>Its value has to be a valid xs:string. <para>It uses a 
      /// standard .NET System.String value to hold the value of the attribute.</para></remarks>
      
      [AttributeInfoPrimitive(
         "value", "", 
         "IsValidValue", 
         (Conversions.ConversionType)23, 
         null, 
         WhitespaceUtils.WhitespaceRule.PRESERVE,
         null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1"
      )]
      public string Value 
      {
         get
         {
            // Throws until a value is assigned or IsValidValue is switched on.
            if (m_IsValidValue != true)
               throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
            return m_Value;
         } 
         set
         {
            // Restriction check first, then whitespace handling, then flag and field, so a failed
            // check changes nothing.
            this.CheckAttributeRestriction(0, value);
            value = WhitespaceUtils.Preserve(value);
            m_IsValidValue = true;
            m_Value = value;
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
            // A real flag change always passes through Value = "", so toggling discards any
            // earlier text.
            if (value != m_IsValidValue)
            {
               this.Value = (string)("");
               m_IsValidValue = value;
            }
         }
      }


      // the accessor methods for the attribute
      /// <summary>
      /// Accesses the unit
      /// </summary>
      [AttributeInfoEnum(
         "unit", "", 
         "IsValidUnit", 
         typeof(Enumerations), "TYPEUnitFromString", 
         "TYPEUnitToString", 
         null)]
      public Enumerations.TYPEUnit Unit
      {
         get
         {
            if (m_IsValidUnit != true)
               throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
            return m_Unit;
         }
         set
         {
            // Any TYPEUnit is taken as given and marks the unit valid.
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
            // On a real change the unit is reset to None before the flag takes the requested
            // value; assigning the current value is a no-op.
            if (value != m_IsValidUnit)
            {
               this.Unit = (Enumerations.TYPEUnit)Enumerations.TYPEUnit.None;
               m_IsValidUnit = value;
            }
         }
      }

      
      ///<summary>
      ///Access the primitiveValue - the UTF-8 encoded XML
      ///</summary>
      public string PrimitiveValue
      {
         get{ return _primitiveValue;}  
         set{_primitiveValue = WhitespaceUtils.Preserve(value);} 
      }
      #endregion

      // methods for indicating the namespace of the type
      
      #region Namespace
      public override string Namespace
      {
         get
         {
            // Empty, like TargetNamespace, so this type carries no namespace.
            return "";
         }
      }
      #endregion

      #region GetBase()
      /// <summary>
      /// Returns this instance itself.
      /// </summary>
      public override XmlObjectBase GetBase()
      {
	      return this;
      }
#endregion
  
   }
   #endregion
}
