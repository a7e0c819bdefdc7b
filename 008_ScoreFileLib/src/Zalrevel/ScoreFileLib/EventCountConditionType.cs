/*
 * Holds the attributes of one event-count condition as a LiquidTechnologies XML-bound object with
 * no namespace, exposed through ILogItemConditionType. It carries the same timing and occurrence
 * attributes as the drug-infusion condition and adds a signed Limit with a TestOperator.
 * Constructors set the element name and then let Init load the defaults, and setters run
 * CheckAttributeRestriction before they store a value. NthOccurrence and NthIsRelativePhase are
 * optional and guarded by IsValid flags, which their getters check and their setters raise.
 */
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib {
	#region Element: EventCountConditionType
	/// <summary>
	/// The EventCountConditionType complex type.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Element, XmlObjectBase.XmlElementType.Class, "EventCountConditionType", "", true, true)]
	public class EventCountConditionType : XmlCommonBase, ILogItemConditionType, XmlObjectInterface {

		//Fields
		protected string m_LogItemId;
		protected Enumerations.TrueWhenEnum m_TrueWhen;
		protected uint m_Timeout_Seconds;
		protected Enumerations.TimeTestEnum m_TypeOfTimeout;
		/// <summary>
		/// Each IsValid flag pairs with the optional attribute declared after it; while the flag is
		/// false, that getter throws LtInvalidStateException instead of returning the stored value.
		/// </summary>
		protected bool m_IsValidNthOccurrence;
		protected uint m_NthOccurrence;
		protected bool m_IsValidNthIsRelativePhase;
		protected bool m_NthIsRelativePhase;
		protected int m_Limit;
		protected Enumerations.ConditionOperatorEnum m_TestOperator;

		public EventCountConditionType() {
			_elementName = "EventCountConditionType";
			Init();
		}

		public EventCountConditionType(string elementName) {
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// A new condition holds Limit 0 with EQUAL, a zero timeout of RELATIVE_SCENARIO type and
		/// WHEN_TRUE_BEFORE_TIME. NthOccurrence starts invalid, while NthIsRelativePhase starts
		/// valid as false.
		/// </summary>
		protected override void Init() {

			Registration.iRegistrationIndicator = 0;
			m_LogItemId = "";
			m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
			m_Timeout_Seconds = 0;
			m_TypeOfTimeout = Enumerations.TimeTestEnum.RELATIVE_SCENARIO;
			m_NthOccurrence = 0;
			m_IsValidNthOccurrence = false;
			m_NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidNthIsRelativePhase = true;
			m_Limit = 0;
			m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
		}

		public override object Clone() {
			// Builds the copy through the element-name constructor so it keeps the same element
			// name, then copies all ten fields directly, bypassing the setters and their
			// restriction checks.
			return new EventCountConditionType(_elementName) {
				m_LogItemId = this.m_LogItemId
				,m_TrueWhen = this.m_TrueWhen
				,m_Timeout_Seconds = this.m_Timeout_Seconds
				,m_TypeOfTimeout = this.m_TypeOfTimeout
				,m_NthOccurrence = this.m_NthOccurrence
				,m_IsValidNthOccurrence = this.m_IsValidNthOccurrence
				,m_NthIsRelativePhase = this.m_NthIsRelativePhase
				,m_IsValidNthIsRelativePhase = this.m_IsValidNthIsRelativePhase
				,m_Limit = this.m_Limit
				,m_TestOperator = this.m_TestOperator
			};
		}

		protected override string TargetNamespace {
			get {
				return ""; 
			}
		}

		/// <summary>
		///  Gets or sets the property LogItemId
		/// </summary>
		[AttributeInfoPrimitive("LogItemId", "", Conversions.ConversionType.XsString, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string LogItemId {
			get {
				return m_LogItemId;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				// Passes position 0; the indexes follow the declared attribute order up to 6 for
				// Limit, and the enum properties TrueWhen, TypeOfTimeout and TestOperator make no
				// check.
				CheckAttributeRestriction(0, value);			
				m_LogItemId = value;
			}
		}

		/// <summary>
		///  Gets or sets the property TrueWhen
		/// </summary>
		[AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString")]
		public Enumerations.TrueWhenEnum TrueWhen {
			get {
				return m_TrueWhen;
			}
			set {
				m_TrueWhen = value;
			}
		}

		/// <summary>
		///  Gets or sets the property Timeout_Seconds
		/// </summary>
		[AttributeInfoPrimitive("Timeout_Seconds", "", Conversions.ConversionType.XsUnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public uint Timeout_Seconds {
			get {
				return m_Timeout_Seconds;
			}
			set {
				CheckAttributeRestriction(2, value);			
				m_Timeout_Seconds = value;
			}
		}

		/// <summary>
		///  Gets or sets the property TypeOfTimeout
		/// </summary>
		[AttributeInfoEnum("TypeOfTimeout", "", typeof(Enumerations), "TimeTestEnumFromString", "TimeTestEnumToString")]
		public Enumerations.TimeTestEnum TypeOfTimeout {
			get {
				return m_TypeOfTimeout;
			}
			set {
				m_TypeOfTimeout = value;
			}
		}

		/// <summary>
		///  Gets or sets the property NthOccurrence
		/// </summary>
		[AttributeInfoPrimitive("NthOccurrence", "", "IsValidNthOccurrence", Conversions.ConversionType.XsUnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public uint NthOccurrence {
			get {
				if(!m_IsValidNthOccurrence) {
					throw new LtInvalidStateException("The Property NthOccurrence is not valid. Set NthOccurrenceValid = true");
				}
				return m_NthOccurrence;
			}
			set {
				CheckAttributeRestriction(4, value);			
				// Setting any value, 0 included, marks NthOccurrence valid.
				m_IsValidNthOccurrence = true;
				m_NthOccurrence = value;
			}
		}

		public bool IsValidNthOccurrence {
			get {
				return m_IsValidNthOccurrence;
			}
			set {
				// Only a real change acts. For example, starting from a valid 5, setting false
				// calls the setter with 0, which raises the flag, and then the flag becomes false,
				// so later reads throw. Setting true again yields 0, not 5.
				if(value != m_IsValidNthOccurrence) {
					NthOccurrence = 0;
					m_IsValidNthOccurrence = value;
				}
			}
		}

		/// <summary>
		///  Gets or sets the property NthIsRelativePhase
		/// </summary>
		[AttributeInfoPrimitive("NthIsRelativePhase", "", "IsValidNthIsRelativePhase", Conversions.ConversionType.XsBoolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false")]
		public bool NthIsRelativePhase {
			get {
				if(!m_IsValidNthIsRelativePhase) {
					throw new LtInvalidStateException("The Property NthIsRelativePhase is not valid. Set NthIsRelativePhaseValid = true");
				}
				return m_NthIsRelativePhase;
			}
			set {
				CheckAttributeRestriction(5, value);			
				m_IsValidNthIsRelativePhase = true;
				m_NthIsRelativePhase = value;
			}
		}

		public bool IsValidNthIsRelativePhase {
			get {
				return m_IsValidNthIsRelativePhase;
			}
			set {
				if(value != m_IsValidNthIsRelativePhase) {
					// The reset passes through the setter, which raises the flag, so the requested
					// flag value has to be stored on the next line.
					NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidNthIsRelativePhase = value;
				}
			}
		}

		/// <summary>
		///  Gets or sets the property Limit
		/// </summary>
		[AttributeInfoPrimitive("Limit", "", Conversions.ConversionType.XsInt, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public int Limit {
			// Limit is signed (xs:int), unlike the unsigned timeout and occurrence count, so it
			// can hold negative values.
			get {
				return m_Limit;
			}
			set {
				CheckAttributeRestriction(6, value);			
				m_Limit = value;
			}
		}

		/// <summary>
		///  Gets or sets the property TestOperator
		/// </summary>
		[AttributeInfoEnum("TestOperator", "", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString")]
		public Enumerations.ConditionOperatorEnum TestOperator {
			// Stored with no restriction check, like the other enum properties.
			get {
				return m_TestOperator;
			}
			set {
				m_TestOperator = value;
			}
		}

		/// <summary>
		/// Both this and TargetNamespace return empty, so the element is bound to no XML namespace.
		/// </summary>
		public override string Namespace {
			get {
				return "";
			}
		}

		public override XmlObjectBase GetBase() {
			return this;
		}

	}
	#endregion
}
