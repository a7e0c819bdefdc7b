/*
 * Defines two XML-bound data classes for the scenario schema namespace: a composite event
 * condition with attribute values and two optional child elements, and a container that holds a
 * collection of view items. Each constructor stores the element name and then calls Init, which
 * assigns every default. Clone builds a fresh instance with the same element name and copies state
 * into it, deep-cloning child objects. Most attributes pair a value field with an IsValid flag.
 * Their getters throw LtInvalidStateException while the flag is false, and their setters check the
 * value, set the flag, store the value and raise NotifyPropertyChanged.
 */
using System;

using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
	//
	// TYPE
	//
	/// <summary>
  /// This is a .NET representation of the 'CompositeEventConditionType' XmlSchema type.
  /// Specifically it represents a class that derives from Zalrevel.ScenarioFile.XmlCommonBase, which is a Liquid XML 4 .NET class.
  /// As such, this type can be serialized from XML instance documents, converted to XML instance documents, and used
  /// like any other .NET class. See the Liquid Technologies XML Studio documentation on how to use these generated source files.
  /// 
  /// Element Documentation:
  /// None
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.NoElementValuePresence, "CompositeEventConditionType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.ctNone, null, false)]
  public class CompositeEventConditionType : XmlCommonBase, ISimpleConditionType, XmlObjectInterface, ICloneable, IConditionType
  {
    /// <summary>
    /// Each m_IsValid flag records whether its paired attribute currently holds a usable value; the
    /// value field keeps its last contents even while the flag is false.
    /// </summary>
    protected Enumerations.TransitionEnum m_Transition; protected bool m_IsValidTransition;
    protected bool m_IsValidNextExecutionElementStorageId; protected uint m_NextExecutionElementStorageId;
    protected TranslatableStringType m_Description;
    protected ResponseGroupType m_Response;
    /// <summary>
    /// IdToTest and TrueWhen have no validity flag, so their getters always return the stored value
    /// and never throw.
    /// </summary>
    protected string m_IdToTest;
    protected Enumerations.TrueWhenEnum m_TrueWhen;
    protected bool m_IsValidMustBeTrueFor_Seconds; protected uint m_MustBeTrueFor_Seconds;
    protected bool m_IsValidTimeout_Seconds; protected uint m_Timeout_Seconds;
    protected Enumerations.TimeoutEnum m_TypeOfTimeout; protected bool m_IsValidTypeOfTimeout;
    /// <summary>
    /// This is the only flag that Init sets to false, so TimerId reads throw on a new instance
    /// until TimerId or IsValidTimerId is assigned.
    /// </summary>
    protected bool m_IsValidTimerId;
    protected string m_TimerId;
    protected bool m_IsValidTrueWhenAll; protected bool m_TrueWhenAll;
    
		/// <summary>
		/// Intializes a new instance of the 'CompositeEventConditionType' class.
		/// </summary>
		public CompositeEventConditionType()
		{
		    // The name must be in place before Init runs. Clone passes the current name back
		    // through the other constructor, so a copy keeps whatever element name its source had.
		    _elementName = "CompositeEventConditionType";
			Init();
		}
    
		/// <summary>
		/// Intializes a new instance of the 'CompositeEventConditionType' class.
		/// </summary>
		public CompositeEventConditionType(string elementName)
		{
		    _elementName = elementName;
			Init();
		}
    
		protected override void Init()
		{
        // Init clears the registration indicator and then sets schema defaults: Transition and
        // TypeOfTimeout become NONE, the numeric attributes 0, TrueWhenAll false, both child
        // elements null, and both strings empty.
        Registration.iRegistrationIndicator = 0;    m_Transition = Enumerations.TransitionEnum.NONE;
m_IsValidTransition = true;
// The default is parsed from its schema text with whitespace collapsing, so it matches what the
// metadata attribute declares for this property.
m_NextExecutionElementStorageId = Conversions.ui4FromString( "0" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE  );
m_IsValidNextExecutionElementStorageId = true;
m_Description = null;
m_Response = null;
m_IdToTest = ""; m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
m_MustBeTrueFor_Seconds = Conversions.ui4FromString( "0" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE  );
m_IsValidMustBeTrueFor_Seconds = true;
m_Timeout_Seconds = Conversions.ui4FromString( "0" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE  );
m_IsValidTimeout_Seconds = true;
m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
m_IsValidTypeOfTimeout = true;
m_TimerId = "";
m_IsValidTimerId = false;
// The boolean default is also parsed from schema text, giving false, and is flagged valid, so a
// new instance reads TrueWhenAll as false rather than throwing.
m_TrueWhenAll = Conversions.booleanFromString( "false" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE  );
m_IsValidTrueWhenAll = true;
    }
    
		/// <summary>
		/// Returns a deep copy of the CompositeEventConditionType class.
		/// </summary>
		/// <returns>A new deep copied instance of the CompositeEventConditionType class.</returns>
    public override object Clone()
    {
      // The constructor has already run Init, so each assignment below overwrites a default.
      // Fields not copied here would keep their Init values in the clone.
      CompositeEventConditionType cloned = new CompositeEventConditionType(_elementName);
        cloned.m_Transition = this.m_Transition;
cloned.m_IsValidTransition = this.m_IsValidTransition;
cloned.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
cloned.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;
// The child objects are cloned instead of shared, so editing a clone's Description or Response
// leaves the source unchanged; a null child stays null. Strings and value types are copied
// directly, which is enough because strings are immutable.
cloned.m_Description = null; if (this.m_Description != null) cloned.m_Description = (TranslatableStringType)this.m_Description.Clone();
cloned.m_Response = null; if (this.m_Response != null) cloned.m_Response = (ResponseGroupType)this.m_Response.Clone();
cloned.m_IdToTest = this.m_IdToTest;
cloned.m_TrueWhen = this.m_TrueWhen;
cloned.m_MustBeTrueFor_Seconds = this.m_MustBeTrueFor_Seconds;
cloned.m_IsValidMustBeTrueFor_Seconds = this.m_IsValidMustBeTrueFor_Seconds;
cloned.m_Timeout_Seconds = this.m_Timeout_Seconds;
cloned.m_IsValidTimeout_Seconds = this.m_IsValidTimeout_Seconds;
cloned.m_TypeOfTimeout = this.m_TypeOfTimeout;
cloned.m_IsValidTypeOfTimeout = this.m_IsValidTypeOfTimeout;
cloned.m_TimerId = this.m_TimerId;
cloned.m_IsValidTimerId = this.m_IsValidTimerId;
cloned.m_TrueWhenAll = this.m_TrueWhenAll;
cloned.m_IsValidTrueWhenAll = this.m_IsValidTrueWhenAll;

      return cloned;
    }
    
        /// <summary>
        /// TargetNamespace and Namespace return the same schema namespace string.
        /// </summary>
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
		/// <summary>
		/// The metadata links this property to its IsValid property, names the Enumerations methods
		/// that convert it to and from text, and gives NONE as its default.
		/// </summary>
		[AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public Enumerations.TransitionEnum Transition
    {
      get
      {
        // Reading while the flag is false throws rather than returning a stale value.
        if (m_IsValidTransition == false) { throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true"); }
        return m_Transition;
      }

      set
      {
        
        // This setter runs no restriction check. Any enum value is accepted and the attribute is
        // marked valid.
        m_Transition = value;
        m_IsValidTransition = true;
				NotifyPropertyChanged("Transition");
      }
    }

		public bool IsValidTransition
    {
      get { return m_IsValidTransition; }
      // The setter acts only when the flag actually changes. It first routes NONE through the
      // Transition setter, which sets the flag to true and raises a notification, and then
      // overwrites the flag with the requested value. For example, setting false on a valid
      // Transition leaves the value NONE and the flag false, so later reads throw.
      set {if (value != m_IsValidTransition){ Transition = Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum.NONE; m_IsValidTransition = value; } }
    }
		[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.ctUnsignedInt, null, WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint NextExecutionElementStorageId
    {
      get
      {
        if (m_IsValidNextExecutionElementStorageId == false) { throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true"); }
        return m_NextExecutionElementStorageId;
      }

      set
      {
        	// The restriction check runs before any field changes, so an exception raised there
        	// leaves the old value and flag untouched.
        	CheckAttributeRestriction(1, value);
m_IsValidNextExecutionElementStorageId = true;
        m_NextExecutionElementStorageId = value;
				NotifyPropertyChanged("NextExecutionElementStorageId");
      }
    }

		public bool IsValidNextExecutionElementStorageId
    {
      get { return m_IsValidNextExecutionElementStorageId; }
      // Toggling the flag resets the value to 0 through the property setter, which fires a change
      // notification, before storing the requested flag.
      set {if (value != m_IsValidNextExecutionElementStorageId){ NextExecutionElementStorageId = Conversions.ui4FromString( "0" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE); m_IsValidNextExecutionElementStorageId = value; } }
    }
		[ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.NoElementValuePresence, typeof(TranslatableStringType))]
		public TranslatableStringType Description
    {
      get { return m_Description; }

      set
      {
        // Assigning null removes the optional element. A non-null object is renamed to Description
        // and stored by reference, not copied, so later changes to it made by the caller show up
        // here.
        if (value == null) { m_Description = null; }
        else { this.SetElementName(value, "Description"); m_Description = value; }
				NotifyPropertyChanged("Description");
      }
    }

  
		[ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.NoElementValuePresence, typeof(ResponseGroupType))]
		public ResponseGroupType Response
    {
      get { return m_Response; }

      set
      {
        // Response follows the same rule as Description: null clears the element, and any other
        // object is renamed to Response and stored by reference.
        if (value == null) { m_Response = null; }
        else { this.SetElementName(value, "Response"); m_Response = value; }
				NotifyPropertyChanged("Response");
      }
    }

  
		[AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.ctString, null, WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string IdToTest
    {
      get { return m_IdToTest; }

      set
      {
        // Here whitespace is preserved before the restriction check runs; the TimerId setter runs
        // the check first and then preserves whitespace.
        value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2, value);
        m_IdToTest = value;
				NotifyPropertyChanged("IdToTest");
      }
    }
		/// <summary>
		/// TrueWhen has no IsValid property and no restriction check, so every assignment is stored
		/// and reported as it is.
		/// </summary>
		[AttributeInfoEnum("TrueWhen", "", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
		public Enumerations.TrueWhenEnum TrueWhen
    {
      get { return m_TrueWhen; }

      set
      {
				m_TrueWhen = value;
				NotifyPropertyChanged("TrueWhen");
      }
    }
		[AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.ctUnsignedInt, null, WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint MustBeTrueFor_Seconds
    {
      get
      {
        // The getter throws while the flag is false, even though a value is still held in the
        // field.
        if (m_IsValidMustBeTrueFor_Seconds == false) { throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true"); }
        return m_MustBeTrueFor_Seconds;
      }

      set
      {
        	// The value is checked before the flag and field change, in the same order as the
        	// other unsigned attributes.
        	CheckAttributeRestriction(4, value);
m_IsValidMustBeTrueFor_Seconds = true;
        m_MustBeTrueFor_Seconds = value;
				NotifyPropertyChanged("MustBeTrueFor_Seconds");
      }
    }

		public bool IsValidMustBeTrueFor_Seconds
    {
      get { return m_IsValidMustBeTrueFor_Seconds; }
      // Clearing the flag first resets the value to 0 and then stores false, so the property reads
      // as invalid.
      set {if (value != m_IsValidMustBeTrueFor_Seconds){ MustBeTrueFor_Seconds = Conversions.ui4FromString( "0" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE); m_IsValidMustBeTrueFor_Seconds = value; } }
    }
		[AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.ctUnsignedInt, null, WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Timeout_Seconds
    {
      get
      {
        // The getter throws while the flag is false, even though a value is still held in the
        // field.
        if (m_IsValidTimeout_Seconds == false) { throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true"); }
        return m_Timeout_Seconds;
      }

      set
      {
        	CheckAttributeRestriction(5, value);
m_IsValidTimeout_Seconds = true;
        m_Timeout_Seconds = value;
				NotifyPropertyChanged("Timeout_Seconds");
      }
    }

		public bool IsValidTimeout_Seconds
    {
      get { return m_IsValidTimeout_Seconds; }
      // The value is reset to 0 through the setter, and then the requested flag is stored.
      set {if (value != m_IsValidTimeout_Seconds){ Timeout_Seconds = Conversions.ui4FromString( "0" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE); m_IsValidTimeout_Seconds = value; } }
    }
		[AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
		public Enumerations.TimeoutEnum TypeOfTimeout
    {
      get
      {
        // Like Transition, this enum attribute starts valid with NONE and throws only after its
        // flag has been cleared.
        if (m_IsValidTypeOfTimeout == false) { throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true"); }
        return m_TypeOfTimeout;
      }

      set
      {
        
        m_TypeOfTimeout = value;
        m_IsValidTypeOfTimeout = true;
				NotifyPropertyChanged("TypeOfTimeout");
      }
    }

		public bool IsValidTypeOfTimeout
    {
      get { return m_IsValidTypeOfTimeout; }
      // Toggling the flag resets the value to NONE, which fires a notification, before storing the
      // requested flag.
      set {if (value != m_IsValidTypeOfTimeout){ TypeOfTimeout = Zalrevel.ScenarioFileLib.Enumerations.TimeoutEnum.NONE; m_IsValidTypeOfTimeout = value; } }
    }
		[AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.ctString, null, WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string TimerId
    {
      get
      {
        // On a new instance this throws, because Init leaves m_IsValidTimerId false.
        if (m_IsValidTimerId == false) { throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true"); }
        return m_TimerId;
      }

      set
      {
        	// The raw value is checked before whitespace is preserved, which is the reverse of the
        	// order in the IdToTest setter.
        	CheckAttributeRestriction(7, value);
				value = WhitespaceUtils.Preserve(value);
m_IsValidTimerId = true;
        m_TimerId = value;
				NotifyPropertyChanged("TimerId");
      }
    }

		public bool IsValidTimerId
    {
      get { return m_IsValidTimerId; }
      // Setting true on a new instance assigns the empty string through the setter and then stores
      // true, so TimerId then reads as the empty string.
      set {if (value != m_IsValidTimerId){ TimerId = ""; m_IsValidTimerId = value; } }
    }
		[AttributeInfoPrimitive("TrueWhenAll", "", "IsValidTrueWhenAll", Conversions.ConversionType.ctBool, null, WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool TrueWhenAll
    {
      get
      {
        // The getter throws while the flag is false, even though a value is still held in the
        // field.
        if (m_IsValidTrueWhenAll == false) { throw new LtInvalidStateException("The Property TrueWhenAll is not valid. Set TrueWhenAllValid = true"); }
        return m_TrueWhenAll;
      }

      set
      {
        	CheckAttributeRestriction(8, value);
m_IsValidTrueWhenAll = true;
        m_TrueWhenAll = value;
				NotifyPropertyChanged("TrueWhenAll");
      }
    }

		public bool IsValidTrueWhenAll
    {
      get { return m_IsValidTrueWhenAll; }
      // The value is reset to false through the setter, and then the requested flag is stored.
      set {if (value != m_IsValidTrueWhenAll){ TrueWhenAll = Conversions.booleanFromString( "false" , WhitespaceUtils.WhitespaceRule.WHITESPACEVALIDATION_COLLAPSE); m_IsValidTrueWhenAll = value; } }
    }
  
		public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
		/// <summary>
		/// The object is its own base, so GetBase returns this.
		/// </summary>
		public override XmlObjectBase GetBase() { return this; }
  }

	//
	// TYPE
	//
	/// <summary>
  /// This is a .NET representation of the 'CompositeSubEventsType' XmlSchema type.
  /// Specifically it represents a class that derives from Zalrevel.ScenarioFile.XmlCommonBase, which is a Liquid XML 4 .NET class.
  /// As such, this type can be serialized from XML instance documents, converted to XML instance documents, and used
  /// like any other .NET class. See the Liquid Technologies XML Studio documentation on how to use these generated source files.
  /// 
  /// Element Documentation:
  /// None
  /// </summary>
  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.NoElementValuePresence, "CompositeSubEventsType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.ctNone, null, false)]
  public class CompositeSubEventsType : XmlCommonBase
  {
    /// <summary>
    /// The collection holds the repeated ViewItem child elements.
    /// </summary>
    protected Zalrevel.ScenarioFile.XmlObjectCollection<AnyViewItemType> m_ViewItemCol;
    
		/// <summary>
		/// Intializes a new instance of the 'CompositeSubEventsType' class.
		/// </summary>
		public CompositeSubEventsType()
		{
		    _elementName = "CompositeSubEventsType";
			Init();
		}
    
		/// <summary>
		/// Intializes a new instance of the 'CompositeSubEventsType' class.
		/// </summary>
		public CompositeSubEventsType(string elementName)
		{
		    _elementName = elementName;
			Init();
		}
    
		protected override void Init()
		{
        // Init creates a new empty collection for every instance, so two objects never share one
        // list.
        Registration.iRegistrationIndicator = 0;    m_ViewItemCol = new Zalrevel.ScenarioFile.XmlObjectCollection<AnyViewItemType>("ViewItem", "", 0, -1, false);
    }
    
		/// <summary>
		/// Returns a deep copy of the CompositeSubEventsType class.
		/// </summary>
		/// <returns>A new deep copied instance of the CompositeSubEventsType class.</returns>
    public override object Clone()
    {
      CompositeSubEventsType cloned = new CompositeSubEventsType(_elementName);
        // The clone's constructor has already created an empty collection. Each item is cloned in
        // turn and appended, so the copy keeps the source order and shares no items with it.
        foreach(AnyViewItemType item in this.m_ViewItemCol)
  {
      cloned.m_ViewItemCol.Add((AnyViewItemType) item.Clone());
  }

      return cloned;
    }
    
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
		[ElementInfoSeqClsCol("ViewItem", "", XmlObjectBase.XmlElementType.NoElementValuePresence)]
		public Zalrevel.ScenarioFile.XmlObjectCollection<AnyViewItemType> ViewItemCol
    {
      // The property has no setter, so callers change the contents through the returned collection
      // but cannot replace the collection itself.
      get { return m_ViewItemCol; }
    }
  
		public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
		public override XmlObjectBase GetBase() { return this; }
  }

}
