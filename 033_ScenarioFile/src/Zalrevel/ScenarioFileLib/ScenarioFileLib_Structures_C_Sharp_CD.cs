/*
 * Holds one scenario condition element as an object that describes itself to the XML runtime
 * through the metadata attributes on the class and its properties. Init puts the fields in their
 * default state, Clone copies that state and duplicates the two child elements, and the properties
 * guard the fields. Optional attributes pair a value with a validity flag. The getter throws
 * LtInvalidStateException while the flag is false, and any assignment through the setter turns the
 * flag on. The matching IsValid property resets the value to its default whenever the flag
 * changes. Each setter of a value property raises NotifyPropertyChanged after storing the value.
 */
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Implements IDrugConditionType. The element name defaults to DrugConditionType but can be set
	/// per instance, which is how a parent's SetElementName call or Clone keeps a different tag.
	/// </summary>
	[global::LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute(global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "DrugConditionType", "http://www.zalrevel.com/Scenario", true, true, global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_none, null, false)]
	public class DrugConditionType:global::Zalrevel.ScenarioFile.XmlCommonBase, IDrugConditionType
	{
		/// <summary>
		/// Transition and the numeric and timeout attributes below each have an m_IsValid partner.
		/// IdToTest and TrueWhen have none, so their getters always return a value.
		/// </summary>
		protected Enumerations.TransitionEnum m_Transition;
		protected bool m_IsValidTransition;
		protected bool m_IsValidNextExecutionElementStorageId;
		protected uint m_NextExecutionElementStorageId;
		/// <summary>
		/// Child elements. Null means the element is absent, and there is no separate validity flag
		/// for them.
		/// </summary>
		protected TranslatableStringType m_Description;
		protected ResponseGroupType m_Response;
		protected string m_IdToTest;
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected bool m_IsValidMustBeTrueFor_Seconds;
		protected uint m_MustBeTrueFor_Seconds;
		protected bool m_IsValidTimeout_Seconds;
		protected uint m_Timeout_Seconds;
		protected Enumerations.TimeoutEnum m_TypeOfTimeout;
		protected bool m_IsValidTypeOfTimeout;
		protected bool m_IsValidTimerId;
		protected string m_TimerId;
		protected bool m_IsValidRouteEnumId;
		protected string m_RouteEnumId;
		/// <summary>
		/// Sets the element name to the type name before Init fills in the fields.
		/// </summary>
		public DrugConditionType():base()
		{
			_elementName = @"DrugConditionType";
			Init();
		}

		/// <summary>
		/// Lets the same type be written under another element name. Clone uses this to keep the
		/// copy's name.
		/// </summary>
		public DrugConditionType(string elementName):base()
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Called from both constructors. Transition, NextExecutionElementStorageId,
		/// MustBeTrueFor_Seconds, Timeout_Seconds and TypeOfTimeout start valid with default NONE
		/// or 0, so reading them on a fresh object returns that default. TimerId and RouteEnumId
		/// start invalid, so reading them before assignment throws.
		/// </summary>
		protected override void Init()
		{
			// Each construction writes 0 to this static field. The other scenario types in this
			// library reset it the same way.
			global::Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			m_Transition = Enumerations.TransitionEnum.NONE;
			m_IsValidTransition = true;
			// Parses the text "0" under the collapse whitespace rule to get the uint default. The
			// IsValid setter restores the same value.
			m_NextExecutionElementStorageId = Conversions.ui4FromString(@"0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidNextExecutionElementStorageId = true;
			m_Description = null;
			m_Response = null;
			m_IdToTest = @"";
			m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
			m_MustBeTrueFor_Seconds = Conversions.ui4FromString(@"0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidMustBeTrueFor_Seconds = true;
			m_Timeout_Seconds = Conversions.ui4FromString(@"0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidTimeout_Seconds = true;
			m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
			m_IsValidTypeOfTimeout = true;
			m_TimerId = @"";
			m_IsValidTimerId = false;
			m_RouteEnumId = @"";
			m_IsValidRouteEnumId = false;
		}

		/// <summary>
		/// Builds the copy through the element-name constructor, so Init runs first and is then
		/// overwritten field by field. Fields are assigned directly, so no restriction checks or
		/// change notifications occur. Description and Response are cloned, so the copy shares no
		/// child objects. Strings and enums are copied as they are, which is enough because strings
		/// are immutable.
		/// </summary>
		public override object Clone()
		{
			DrugConditionType result = new DrugConditionType(_elementName);
			result.m_Transition = m_Transition;
			result.m_IsValidTransition = m_IsValidTransition;
			result.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
			result.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
			result.m_Description = null;
			if (m_Description != null)
				{
					result.m_Description = ((TranslatableStringType) m_Description.Clone());
				}
			result.m_Response = null;
			if (m_Response != null)
				{
					result.m_Response = ((ResponseGroupType) m_Response.Clone());
				}
			result.m_IdToTest = m_IdToTest;
			result.m_TrueWhen = m_TrueWhen;
			result.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
			result.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
			result.m_Timeout_Seconds = m_Timeout_Seconds;
			result.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
			result.m_TypeOfTimeout = m_TypeOfTimeout;
			result.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
			result.m_TimerId = m_TimerId;
			result.m_IsValidTimerId = m_IsValidTimerId;
			result.m_RouteEnumId = m_RouteEnumId;
			result.m_IsValidRouteEnumId = m_IsValidRouteEnumId;
			return result;
		}

		/// <summary>
		/// Returns the same namespace string as Namespace below.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// The metadata names IsValidTransition as the flag, the enum conversion methods and NONE
		/// as the default. Assigning any value, NONE included, marks the attribute present.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
		public Enumerations.TransitionEnum Transition
		{
			get
			{
				if (!m_IsValidTransition)
				{
					throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
				}
				return m_Transition;
			}
			set
			{
				m_Transition = value;
				m_IsValidTransition = true;
				NotifyPropertyChanged("Transition");
			}
		}

		/// <summary>
		/// Acts only when the flag changes. It first assigns NONE through the Transition setter,
		/// which sets the flag true and raises a notification, and then stores the requested flag.
		/// Turning the flag off leaves NONE behind, and turning it back on yields NONE rather than
		/// the earlier value. Assigning the current flag does nothing.
		/// </summary>
		public bool IsValidTransition
		{
			get
			{
				return m_IsValidTransition;
			}
			set
			{
				if (value != m_IsValidTransition)
				{
					Transition = Enumerations.TransitionEnum.NONE;
					m_IsValidTransition = value;
				}
			}
		}

		/// <summary>
		/// The setter runs CheckAttributeRestriction before touching any field. If the check
		/// throws, both the value and the flag keep their old state.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_ui4, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint NextExecutionElementStorageId
		{
			get
			{
				if (!m_IsValidNextExecutionElementStorageId)
				{
					throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
				}
				return m_NextExecutionElementStorageId;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				m_IsValidNextExecutionElementStorageId = true;
				m_NextExecutionElementStorageId = value;
				NotifyPropertyChanged("NextExecutionElementStorageId");
			}
		}

		/// <summary>
		/// Uses the same reset pattern as IsValidTransition, with 0 as the default. For example,
		/// with the flag true and the value 42, setting false stores 0 and clears the flag, and
		/// setting true afterwards reads 0.
		/// </summary>
		public bool IsValidNextExecutionElementStorageId
		{
			get
			{
				return m_IsValidNextExecutionElementStorageId;
			}
			set
			{
				if (value != m_IsValidNextExecutionElementStorageId)
				{
					NextExecutionElementStorageId = Conversions.ui4FromString(@"0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidNextExecutionElementStorageId = value;
				}
			}
		}

		/// <summary>
		/// A non-null child is renamed to Description via SetElementName before it is stored,
		/// replacing whatever element name it had. The object itself is kept, not copied. Assigning
		/// null removes the element.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Description", "", global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				if (value == null)
				{
					m_Description = null;
				}
				else
				{
					SetElementName(value, @"Description");
					m_Description = value;
				}
				NotifyPropertyChanged("Description");
			}
		}

		/// <summary>
		/// Works like Description but renames the child to Response.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsOptAttribute("Response", "", global::LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(ResponseGroupType))]
		public ResponseGroupType Response
		{
			get
			{
				return m_Response;
			}
			set
			{
				if (value == null)
				{
					m_Response = null;
				}
				else
				{
					SetElementName(value, @"Response");
					m_Response = value;
				}
				NotifyPropertyChanged("Response");
			}
		}

		/// <summary>
		/// Has no validity flag, so the getter never throws, and it returns the empty string set by
		/// Init until assigned. Whitespace handling runs before the restriction check here, so the
		/// check sees the processed value.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("IdToTest", "", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_string, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string IdToTest
		{
			get
			{
				return m_IdToTest;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2, value);
				m_IdToTest = value;
				NotifyPropertyChanged("IdToTest");
			}
		}

		/// <summary>
		/// Has no validity flag and no restriction check, so any enum value is stored as given.
		/// WHEN_TRUE from Init is the default.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
		public Enumerations.TrueWhenEnum TrueWhen
		{
			get
			{
				return m_TrueWhen;
			}
			set
			{
				m_TrueWhen = value;
				NotifyPropertyChanged("TrueWhen");
			}
		}

		/// <summary>
		/// Guarded like NextExecutionElementStorageId, with 0 as its default and the same flag
		/// reset through IsValidMustBeTrueFor_Seconds.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_ui4, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint MustBeTrueFor_Seconds
		{
			get
			{
				if (!m_IsValidMustBeTrueFor_Seconds)
				{
					throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
				}
				return m_MustBeTrueFor_Seconds;
			}
			set
			{
				CheckAttributeRestriction(4, value);
				m_IsValidMustBeTrueFor_Seconds = true;
				m_MustBeTrueFor_Seconds = value;
				NotifyPropertyChanged("MustBeTrueFor_Seconds");
			}
		}

		public bool IsValidMustBeTrueFor_Seconds
		{
			get
			{
				return m_IsValidMustBeTrueFor_Seconds;
			}
			set
			{
				if (value != m_IsValidMustBeTrueFor_Seconds)
				{
					MustBeTrueFor_Seconds = Conversions.ui4FromString(@"0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidMustBeTrueFor_Seconds = value;
				}
			}
		}

		/// <summary>
		/// Same pattern as MustBeTrueFor_Seconds: the restriction check runs before the store, and
		/// 0 is the default restored by IsValidTimeout_Seconds.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("Timeout_Seconds", "", "IsValidTimeout_Seconds", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_ui4, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Timeout_Seconds
		{
			get
			{
				if (!m_IsValidTimeout_Seconds)
				{
					throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
				}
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
			get
			{
				return m_IsValidTimeout_Seconds;
			}
			set
			{
				if (value != m_IsValidTimeout_Seconds)
				{
					Timeout_Seconds = Conversions.ui4FromString(@"0", global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidTimeout_Seconds = value;
				}
			}
		}

		/// <summary>
		/// Unlike the numeric attributes, its setter has no restriction check. The flag logic
		/// matches Transition, with NONE as the reset value.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
		public Enumerations.TimeoutEnum TypeOfTimeout
		{
			get
			{
				if (!m_IsValidTypeOfTimeout)
				{
					throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
				}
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
			get
			{
				return m_IsValidTypeOfTimeout;
			}
			set
			{
				if (value != m_IsValidTypeOfTimeout)
				{
					TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
					m_IsValidTypeOfTimeout = value;
				}
			}
		}

		/// <summary>
		/// Starts invalid, so the getter throws until a value is assigned or IsValidTimerId is set
		/// to true. The restriction check sees the value as passed in, before
		/// WhitespaceUtils.Preserve.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("TimerId", "", "IsValidTimerId", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_string, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string TimerId
		{
			get
			{
				if (!m_IsValidTimerId)
				{
					throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
				}
				return m_TimerId;
			}
			set
			{
				CheckAttributeRestriction(7, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidTimerId = true;
				m_TimerId = value;
				NotifyPropertyChanged("TimerId");
			}
		}

		/// <summary>
		/// Setting true on a fresh object assigns the empty string and leaves TimerId readable as
		/// empty. Setting false resets it to empty and makes the getter throw again.
		/// </summary>
		public bool IsValidTimerId
		{
			get
			{
				return m_IsValidTimerId;
			}
			set
			{
				if (value != m_IsValidTimerId)
				{
					TimerId = @"";
					m_IsValidTimerId = value;
				}
			}
		}

		/// <summary>
		/// Follows the TimerId pattern. It starts invalid, runs the check before whitespace
		/// handling, and IsValidRouteEnumId resets it to the empty string on any flag change.
		/// </summary>
		[global::LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute("RouteEnumId", "", "IsValidRouteEnumId", global::LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_string, null, global::LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string RouteEnumId
		{
			get
			{
				if (!m_IsValidRouteEnumId)
				{
					throw new LtInvalidStateException("The Property RouteEnumId is not valid. Set RouteEnumIdValid = true");
				}
				return m_RouteEnumId;
			}
			set
			{
				CheckAttributeRestriction(8, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidRouteEnumId = true;
				m_RouteEnumId = value;
				NotifyPropertyChanged("RouteEnumId");
			}
		}

		public bool IsValidRouteEnumId
		{
			get
			{
				return m_IsValidRouteEnumId;
			}
			set
			{
				if (value != m_IsValidRouteEnumId)
				{
					RouteEnumId = @"";
					m_IsValidRouteEnumId = value;
				}
			}
		}

		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Returns this instance itself as the runtime base object.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
