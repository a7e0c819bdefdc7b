/*
 * Holds one condition element of a scenario file as an XML-mapped object, with each property's
 * attribute describing how it is read and written. Both constructors store the element name and
 * call Init, which sets every field to its default. Each optional attribute pairs a value field
 * with a validity flag: the getter throws LtInvalidStateException while the flag is false, and the
 * setter sets the flag and raises NotifyPropertyChanged. The IsValid properties reset the value to
 * its default before storing the new flag. Clone builds a fresh instance under the same element
 * name and deep-copies the two child elements.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace  Zalrevel.ScenarioFileLib {
	[XmlObjectInfo(XmlElementGroupType.ElementAsRef,XmlElementType.Element, "SingleValueConditionType", @"http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
	public class  SingleValueConditionType : Zalrevel.ScenarioFile.XmlCommonBase, ISimpleConditionType, XmlObjectInterface, ICloneable, IConditionType  {
		public SingleValueConditionType()		{
			_elementName = "SingleValueConditionType" ;
			Init() ;
		}

		/// <summary>
		/// Uses the given element name instead of the type name; Clone passes the source's name
		/// here so the copy keeps it.
		/// </summary>
		public SingleValueConditionType(string elementName)		{
			_elementName = elementName ;
			Init() ;
		}

		protected override void  Init()		{

			// Sets the static Registration.iRegistrationIndicator to 0 every time any instance of
			// this type is initialised, so the value is shared across all instances rather than
			// held per object.
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_Transition = Enumerations.TransitionEnum.NONE;
			m_IsValidTransition = true;
			// Numeric defaults are parsed from the string "0" with the whitespace rule Collapse,
			// matching the default listed in each attribute's metadata.
			m_NextExecutionElementStorageId = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidNextExecutionElementStorageId = true;
			m_Description = null;
			m_Response = null;
			m_IdToTest = "";
			m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
			m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidMustBeTrueFor_Seconds = true;
			m_Timeout_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidTimeout_Seconds = true;
			m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
			m_IsValidTypeOfTimeout = true;
			// TimerId is the only optional attribute that starts invalid, so reading TimerId on a
			// new instance throws until a value is assigned or IsValidTimerId is set to true.
			m_TimerId = "";
			m_IsValidTimerId = false;
			m_StringValue = "";
			m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
		}		public override Object Clone()		{
			SingleValueConditionType dest = new SingleValueConditionType(_elementName);
;			dest.m_Transition = m_Transition;
;			dest.m_IsValidTransition = m_IsValidTransition;
;			dest.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
;			dest.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
// Child elements are cloned rather than shared, so editing the copy's Description or Response
// leaves the source untouched; a null child stays null.
;			dest.m_Description = null;
			if(m_Description!=null)	{
				dest.m_Description = (TranslatableStringType)m_Description.Clone();
			}
			dest.m_Response = null;
			if(m_Response!=null)	{
				dest.m_Response = (ResponseGroupType)m_Response.Clone();
			}
;			dest.m_IdToTest = m_IdToTest;
;			dest.m_TrueWhen = m_TrueWhen;
;			dest.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
;			dest.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
;			dest.m_Timeout_Seconds = m_Timeout_Seconds;
;			dest.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
;			dest.m_TypeOfTimeout = m_TypeOfTimeout;
;			dest.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
;			dest.m_TimerId = m_TimerId;
;			dest.m_IsValidTimerId = m_IsValidTimerId;
;			dest.m_StringValue = m_StringValue;
;			dest.m_TestOperator = m_TestOperator;
			return dest;
		}		protected override string TargetNamespace {
			get {
				return "http://www.zalrevel.com/Scenario";
			}
		}
		#region "XML Attributes"
		/// <summary>
		/// The metadata names IsValidTransition as the flag that decides whether the attribute is
		/// present, and NONE as its default.
		/// </summary>
		[AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public Enumerations.TransitionEnum Transition {
			get {
				// Reading an optional attribute while its flag is false throws instead of
				// returning the default left in the field.
				if(!m_IsValidTransition)	{
					throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true") ;
				}
				return m_Transition;

			}
			set {
				m_Transition = value;
				m_IsValidTransition = true ;
				NotifyPropertyChanged("Transition") ;
			}
		}
		public bool IsValidTransition	{
			get {
				return m_IsValidTransition ;
			}
			set {
				// Acts only on a real change. The value is reset to NONE through the setter, which
				// forces the flag to true and raises a notification, so the flag must be written
				// again afterwards. Example: setting false on a valid Transition leaves
				// m_Transition at NONE with the flag false.
				if(value != m_IsValidTransition)	{
					Transition = Enumerations.TransitionEnum.NONE;
					m_IsValidTransition = value;
				}
			}
		}
		[AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.UInteger, null,WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public UInt32 NextExecutionElementStorageId {
			get {
				if(!m_IsValidNextExecutionElementStorageId)	{
					throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true") ;
				}
				return m_NextExecutionElementStorageId;

			}
			set { 
				// The restriction check runs before any field changes, so if it throws, the old
				// value and flag are kept.
				CheckAttributeRestriction(1,value) ;
				m_IsValidNextExecutionElementStorageId = true ;
				m_NextExecutionElementStorageId = value;
				NotifyPropertyChanged("NextExecutionElementStorageId") ;
			}
		}
		public bool IsValidNextExecutionElementStorageId	{
			get {
				return m_IsValidNextExecutionElementStorageId ;
			}
			set {
				if(value != m_IsValidNextExecutionElementStorageId)	{
					// Same reset pattern as IsValidTransition: turning the flag back on yields 0,
					// not the value held before it was turned off.
					NextExecutionElementStorageId = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidNextExecutionElementStorageId = value;
				}
			}
		}
		#endregion
		#region "XML Elements"
		[ElementInfoSeqClsOpt("Description", "", XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType Description	{
			get {
				return m_Description;

			}
			set {
				// A null value clears the optional child; a non-null one is first given the
				// element name Description so it is written under that name.
				if(value == null)	{
					m_Description = null ;
				}	else	{
					SetElementName(value,"Description") ;
					m_Description = value;
				}
				// The notification fires both when the child is cleared and when it is assigned.
				NotifyPropertyChanged("Description") ;
			}
		}
		[ElementInfoSeqClsOpt("Response", "", XmlElementType.Element, typeof(ResponseGroupType))]
		public ResponseGroupType Response	{
			get {
				return m_Response;

			}
			set {
				// Same handling as Description, with the child given the element name Response.
				if(value == null)	{
					m_Response = null ;
				}	else	{
					SetElementName(value,"Response") ;
					m_Response = value;
				}
				NotifyPropertyChanged("Response") ;
			}
		}
		#endregion
		#region "Private Data Members"
		protected Enumerations.TransitionEnum m_Transition;
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected UInt32 m_NextExecutionElementStorageId;
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_Response;
		#endregion

		#region "XML Attributes"
		[AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.SString, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string IdToTest	{
			get {
				return m_IdToTest;

			}
			set { 
				// IdToTest has no validity flag and starts as an empty string; whitespace handling
				// is applied before the restriction check sees the value.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2,value) ;
				m_IdToTest = value;
				NotifyPropertyChanged("IdToTest") ;
			}
		}
		[AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
		public Enumerations.TrueWhenEnum TrueWhen	{
			get {
				// Always present: there is no validity flag, so WHEN_TRUE from Init is returned
				// until a value is set.
				return m_TrueWhen;

			}
			set {
				m_TrueWhen = value;
				NotifyPropertyChanged("TrueWhen") ;
			}
		}
		[AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.UInteger, null,WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public UInt32 MustBeTrueFor_Seconds	{
			get {
				if(!m_IsValidMustBeTrueFor_Seconds)	{
					throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true") ;
				}
				return m_MustBeTrueFor_Seconds;

			}
			set { 
				// The restriction check runs first, so if it throws, the earlier value and flag
				// are kept.
				CheckAttributeRestriction(4,value) ;
				m_IsValidMustBeTrueFor_Seconds = true ;
				m_MustBeTrueFor_Seconds = value;
				NotifyPropertyChanged("MustBeTrueFor_Seconds") ;
			}
		}
		public bool IsValidMustBeTrueFor_Seconds	{
			get {
				return m_IsValidMustBeTrueFor_Seconds ;
			}
			set {
				// Resets to 0 through the setter, which sets the flag to true, so the requested
				// flag is stored last.
				if(value != m_IsValidMustBeTrueFor_Seconds)	{
					MustBeTrueFor_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidMustBeTrueFor_Seconds = value;
				}
			}
		}
		[AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.UInteger, null,WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public UInt32 Timeout_Seconds	{
			get {
				if(!m_IsValidTimeout_Seconds)	{
					throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true") ;
				}
				return m_Timeout_Seconds;

			}
			set { 
				CheckAttributeRestriction(5,value) ;
				m_IsValidTimeout_Seconds = true ;
				m_Timeout_Seconds = value;
				NotifyPropertyChanged("Timeout_Seconds") ;
			}
		}
		public bool IsValidTimeout_Seconds	{
			get {
				return m_IsValidTimeout_Seconds ;
			}
			set {
				if(value != m_IsValidTimeout_Seconds)	{
					// Same reset-then-store order as IsValidMustBeTrueFor_Seconds.
					Timeout_Seconds = Conversions.ui4FromString("0",WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidTimeout_Seconds = value;
				}
			}
		}
		[AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
		public Enumerations.TimeoutEnum TypeOfTimeout {
			get {
				if(!m_IsValidTypeOfTimeout)	{
					throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true") ;
				}
				return m_TypeOfTimeout;

			}
			set {
				m_TypeOfTimeout = value;
				m_IsValidTypeOfTimeout = true ;
				NotifyPropertyChanged("TypeOfTimeout") ;
			}
		}
		public bool IsValidTypeOfTimeout	{
			get {
				return m_IsValidTypeOfTimeout ;
			}
			set {
				if(value != m_IsValidTypeOfTimeout)	{
					// Resets to NONE through the setter before storing the requested flag.
					TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
					m_IsValidTypeOfTimeout = value;
				}
			}
		}
		[AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.SString, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string TimerId	{
			get {
				if(!m_IsValidTimerId)	{
					throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true") ;
				}
				return m_TimerId;

			}
			set { 
				// Unlike IdToTest and StringValue, the restriction check here sees the value
				// before WhitespaceUtils.Preserve is applied.
				CheckAttributeRestriction(7,value) ;
				value = WhitespaceUtils.Preserve(value);
				m_IsValidTimerId = true ;
				m_TimerId = value;
				NotifyPropertyChanged("TimerId") ;
			}
		}
		public bool IsValidTimerId	{
			get {
				return m_IsValidTimerId ;
			}
			set {
				if(value != m_IsValidTimerId)	{
					// Resets to the empty string through the setter, which also runs the
					// restriction check on that empty value.
					TimerId = "";
					m_IsValidTimerId = value;
				}
			}
		}
		[AttributeInfoPrimitive("StringValue", "", Conversions.ConversionType.SString, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string StringValue	{
			get {
				return m_StringValue;

			}
			set { 
				// No validity flag; the empty string from Init is the value until one is set.
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(8,value) ;
				m_StringValue = value;
				NotifyPropertyChanged("StringValue") ;
			}
		}
		[AttributeInfoEnum("TestOperator", "", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", null)]
		public Enumerations.ConditionOperatorEnum TestOperator	{
			get {
				// Always present, like TrueWhen; EQUAL from Init is returned until a value is set.
				return m_TestOperator;

			}
			set {
				m_TestOperator = value;
				NotifyPropertyChanged("TestOperator") ;
			}
		}
		#endregion
		#region "Private Data Members"
		protected string m_IdToTest;
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected bool m_IsValidMustBeTrueFor_Seconds;
		protected UInt32 m_MustBeTrueFor_Seconds;
		protected bool m_IsValidTimeout_Seconds;
		protected UInt32 m_Timeout_Seconds;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout;
		protected bool m_IsValidTypeOfTimeout;
		protected bool m_IsValidTimerId;
		protected string m_TimerId;
		protected string m_StringValue;
		protected Enumerations.ConditionOperatorEnum m_TestOperator;
		#endregion

		public override string Namespace{
			get {
				// Returns the same namespace string as TargetNamespace.
				return "http://www.zalrevel.com/Scenario";
			}
		}

		public override XmlObjectBase GetBase(){
			// Returns this instance itself, not a copy.
			return (XmlObjectBase) this;
		}
	}
}
