using System;
using System.Xml.Schema;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib {
/// <summary>
/// <para>Generated from Complex Type TrendType</para>
/// </summary>
[XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.None, "TrendType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None,null,false)]
public class TrendType : XmlCommonBase , IResponseType {

	/// <summary>
	/// Delay, offset and duration each pair a value with an IsValid flag. A getter throws
	/// LtInvalidStateException while its flag is false, so check the flag before reading.
	/// </summary>
	protected Boolean m_IsValidDelay_Seconds;

	protected UInt32 m_Delay_Seconds;

	protected String m_FileName;

	protected Enumerations.OnOffEnum m_NewState;

	protected Boolean m_IsValidOffset_Seconds;

	protected UInt32 m_Offset_Seconds;

	protected Boolean m_IsValidDuration_Seconds;

	protected UInt32 m_Duration_Seconds;

	/// <summary>
	/// This length has no attribute-info mapping, unlike the schema-backed members. It starts at 0,
	/// is copied by Clone and has no validity flag.
	/// </summary>
	uint m_trendLength_Seconds;

	public TrendType() {
		_elementName = "TrendType";
		Init();
	}

	/// <summary>
	/// Init runs after the element name is set and does not touch it, so the given name survives
	/// initialisation.
	/// </summary>
	public TrendType(String elementName) {
		_elementName = elementName;
		Init();
	}

	protected override void Init() {
		Registration.iRegistrationIndicator = 0;
		// Attributes with a schema default start valid and hold that default, so their getters do
		// not throw on a fresh object.
		m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
		m_IsValidDelay_Seconds = true;
		m_FileName = "";
		m_NewState = Enumerations.OnOffEnum.ON;
		m_Offset_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
		m_IsValidOffset_Seconds = true;
		m_Duration_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
		m_IsValidDuration_Seconds = true;
		m_trendLength_Seconds = 0;
	}


	public override System.Object Clone() {
		// The constructor runs Init, and every field is then overwritten with this object's
		// values.
		TrendType theClone = new TrendType(_elementName);
		theClone.m_Delay_Seconds = this.m_Delay_Seconds;
		theClone.m_IsValidDelay_Seconds = this.m_IsValidDelay_Seconds;
		theClone.m_FileName = this.m_FileName;
		theClone.m_NewState = this.m_NewState;
		theClone.m_Offset_Seconds = this.m_Offset_Seconds;
		theClone.m_IsValidOffset_Seconds = this.m_IsValidOffset_Seconds;
		theClone.m_Duration_Seconds = this.m_Duration_Seconds;
		theClone.m_IsValidDuration_Seconds = this.m_IsValidDuration_Seconds;
		// Reading through the property yields the same field value, since its getter only returns
		// the field.
		theClone.m_trendLength_Seconds = TrendLength_Seconds;
		return theClone;
	}


	/// <summary>
	/// This and Namespace return the same URI; a change to one has to be made to the other.
	/// </summary>
	protected override String TargetNamespace {
		get {
			return "http://www.zalrevel.com/Scenario";
		}
	}

	/// <summary>
	/// <para>Property for m_Delay_Seconds which is an attribute</para>
	/// <para>With default value: 0</para>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public UInt32 Delay_Seconds {
		get {
			if (!m_IsValidDelay_Seconds) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
			}
			return m_Delay_Seconds;
		}
		set {
			// The restriction check runs before the flag and field are written, so a rejected
			// value leaves both as they were.
			CheckAttributeRestriction(0, value);
			m_IsValidDelay_Seconds = true;
			m_Delay_Seconds = value;
			// Notification is raised after the field is stored, so handlers read the new value.
			NotifyPropertyChanged("Delay_Seconds");
		}
	}

	public Boolean IsValidDelay_Seconds {
		get {
			return m_IsValidDelay_Seconds;
		}
		set {
			if (value != m_IsValidDelay_Seconds) {
				// Writing through Delay_Seconds rather than the field runs the restriction check
				// and raises a change notification. That setter also forces the flag true, so the
				// flag is assigned only afterwards. Either way the stored value goes back to 0.
				// When the flag already equals value nothing happens, so setting true again keeps
				// the current number.
				Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
				m_IsValidDelay_Seconds = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_FileName which is an attribute</para>
	/// <para/>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("FileName", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public String FileName {
		get {
			return m_FileName;
		}
		set {
			// Whitespace handling comes before the restriction check here, so the check sees the
			// form that is stored.
			value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			CheckAttributeRestriction(1, value);
			m_FileName = value;
			NotifyPropertyChanged("FileName");
		}
	}

	/// <summary>
	/// <para>Property for m_NewState which is an attribute</para>
	/// <para/>
	/// <para>With default value: ON</para>
	/// <para>With OnOffEnum values:</para>
	/// <para>Its value is restricted to only valid members of the enum list</para>
	/// </summary>
	[AttributeInfoEnumAttribute("NewState", "", typeof(Enumerations), "OnOffEnumFromString", "OnOffEnumToString", null)]
	public Enumerations.OnOffEnum NewState {
		get {
			return m_NewState;
		}
		set {
			// NewState has no validity flag and no restriction check call; it always reads back
			// the last value assigned.
			m_NewState = value;
			NotifyPropertyChanged("NewState");
		}
	}

	/// <summary>
	/// <para>Property for m_Offset_Seconds which is an attribute</para>
	/// <para>With default value: 0</para>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Offset_Seconds", "", "IsValidOffset_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public UInt32 Offset_Seconds {
		get {
			if (!m_IsValidOffset_Seconds) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Offset_Seconds is not valid. Set Offset_SecondsValid = true");
			}
			return m_Offset_Seconds;
		}
		set {
			// Index 3: the indices follow the order in which the attributes are declared, and
			// NewState, which holds 2, makes no check.
			CheckAttributeRestriction(3, value);
			m_IsValidOffset_Seconds = true;
			m_Offset_Seconds = value;
			NotifyPropertyChanged("Offset_Seconds");
		}
	}

	public Boolean IsValidOffset_Seconds {
		get {
			return m_IsValidOffset_Seconds;
		}
		set {
			if (value != m_IsValidOffset_Seconds) {
				// Same order as for Delay_Seconds: the value is reset to 0 through the property,
				// and only then is the flag written, since the property setter turns it on.
				Offset_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
				m_IsValidOffset_Seconds = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_Duration_Seconds which is an attribute</para>
	/// <para>With default value: 0</para>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Duration_Seconds", "", "IsValidDuration_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public UInt32 Duration_Seconds {
		get {
			if (!m_IsValidDuration_Seconds) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Duration_Seconds is not valid. Set Duration_SecondsValid = true");
			}
			return m_Duration_Seconds;
		}
		set {
			CheckAttributeRestriction(4, value);
			m_IsValidDuration_Seconds = true;
			m_Duration_Seconds = value;
			NotifyPropertyChanged("Duration_Seconds");
		}
	}

	public Boolean IsValidDuration_Seconds {
		get {
			return m_IsValidDuration_Seconds;
		}
		set {
			if (value != m_IsValidDuration_Seconds) {
				// The value is reset to 0 through the property first, because that setter sets the
				// flag true; the requested flag is written last so it wins.
				Duration_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.collapse);
				m_IsValidDuration_Seconds = value;
			}
		}
	}

	public override String Namespace {
		get {
			return "http://www.zalrevel.com/Scenario";
		}
	}

	public override XmlObjectBase GetBase() {
		return this;
	}

	public uint TrendLength_Seconds {
		get {
			return m_trendLength_Seconds;
		}
		set {
			m_trendLength_Seconds = value;
			// Any uint is accepted here; there is no restriction check or validity flag.
			NotifyPropertyChanged("TrendLength_Seconds");
		}
	}
}
}
namespace Zalrevel.ScenarioFileLib {
/// <summary>
/// <para>Base class for the EventType inheritance hierarchy. Inheritance is as follows; </para>
/// <para/>
/// <para>UnsetEventType</para>
/// <para/>
/// <para>Your class must inherit this type to be of type EventType. This type should not be constructed or inherited outside this file.</para>
/// <para>Generated from Element Declaration UnsetEvent</para>
/// </summary>
[XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.None, "UnsetEventType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None,null,false)]
public class UnsetEventType : XmlCommonBase , IEventType, IViewItemType {

	/// <summary>
	/// Id and ShowMainEvent have no validity flag and are always readable. Alias, Lang,
	/// Description, Key and the three media attributes start invalid, so their getters throw until
	/// a value is set. Toggle starts valid with false.
	/// </summary>
	protected String m_Id;

	protected Boolean m_IsValidAlias;

	protected String m_Alias;

	protected Boolean m_IsValidLang;

	protected String m_Lang;

	protected Boolean m_IsValidDescription;

	protected String m_Description;

	protected Boolean m_IsValidKey;

	protected UInt32 m_Key;

	protected Boolean m_IsValidMediaFileName;

	protected String m_MediaFileName;

	protected Boolean m_IsValidMediaHeight;

	protected UInt32 m_MediaHeight;

	protected Boolean m_IsValidMediaWidth;

	protected UInt32 m_MediaWidth;

	protected KeywordsType m_Keywords;

	protected RolesType m_Roles;

	protected InstructorPropertiesType m_InstructorProperties;

	protected TranslatableStringType m_LogMessage;

	protected Boolean m_ShowMainEvent;

	protected Boolean m_IsValidToggle;

	protected Boolean m_Toggle;

	public UnsetEventType() {
		_elementName = "UnsetEventType";
		Init();
	}

	public UnsetEventType(String elementName) {
		_elementName = elementName;
		Init();
	}

	protected override void Init() {
		Registration.iRegistrationIndicator = 0;
		m_Id = "";
		m_Alias = "";
		m_IsValidAlias = false;
		m_Lang = "";
		m_IsValidLang = false;
		m_Description = "";
		m_IsValidDescription = false;
		m_Key = 0;
		m_IsValidKey = false;
		m_MediaFileName = "";
		m_IsValidMediaFileName = false;
		m_MediaHeight = 0;
		m_IsValidMediaHeight = false;
		m_MediaWidth = 0;
		m_IsValidMediaWidth = false;
		m_Keywords = null;
		m_Roles = null;
		m_InstructorProperties = null;
		m_LogMessage = null;
		m_ShowMainEvent = false;
		m_Toggle = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
		m_IsValidToggle = true;
	}


	public override System.Object Clone() {
		// Numbers, flags and strings are copied by assignment. The four child elements are copied
		// with their own Clone so the copy shares no child object, and a null child stays null.
		UnsetEventType theClone = new UnsetEventType(_elementName);
		theClone.m_Id = this.m_Id;
		theClone.m_Alias = this.m_Alias;
		theClone.m_IsValidAlias = this.m_IsValidAlias;
		theClone.m_Lang = this.m_Lang;
		theClone.m_IsValidLang = this.m_IsValidLang;
		theClone.m_Description = this.m_Description;
		theClone.m_IsValidDescription = this.m_IsValidDescription;
		theClone.m_Key = this.m_Key;
		theClone.m_IsValidKey = this.m_IsValidKey;
		theClone.m_MediaFileName = this.m_MediaFileName;
		theClone.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
		theClone.m_MediaHeight = this.m_MediaHeight;
		theClone.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
		theClone.m_MediaWidth = this.m_MediaWidth;
		theClone.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
		theClone.m_Keywords = null;
		if (m_Keywords != null) {
			theClone.m_Keywords = (KeywordsType)this.m_Keywords.Clone();
		}
		theClone.m_Roles = null;
		if (m_Roles != null) {
			theClone.m_Roles = (RolesType)this.m_Roles.Clone();
		}
		theClone.m_InstructorProperties = null;
		if (m_InstructorProperties != null) {
			theClone.m_InstructorProperties = (InstructorPropertiesType)this.m_InstructorProperties.Clone();
		}
		theClone.m_LogMessage = null;
		if (m_LogMessage != null) {
			theClone.m_LogMessage = (TranslatableStringType)this.m_LogMessage.Clone();
		}
		theClone.m_ShowMainEvent = this.m_ShowMainEvent;
		theClone.m_Toggle = this.m_Toggle;
		theClone.m_IsValidToggle = this.m_IsValidToggle;
		return theClone;
	}


	protected override String TargetNamespace {
		get {
			return "http://www.zalrevel.com/Scenario";
		}
	}

	/// <summary>
	/// <para>Property for m_Id which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>A unique identifier of this Event.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public String Id {
		get {
			return m_Id;
		}
		set {
			value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			CheckAttributeRestriction(0, value);
			m_Id = value;
			NotifyPropertyChanged("Id");
		}
	}

	/// <summary>
	/// <para>Property for m_Alias which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>See description in EventType.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public String Alias {
		get {
			if (!m_IsValidAlias) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
			}
			return m_Alias;
		}
		set {
			// Here the restriction check sees the value as passed, before whitespace preservation,
			// whereas Id and FileName preserve first and check the result.
			CheckAttributeRestriction(1, value);
			value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			m_IsValidAlias = true;
			m_Alias = value;
			NotifyPropertyChanged("Alias");
		}
	}

	public Boolean IsValidAlias {
		get {
			return m_IsValidAlias;
		}
		set {
			if (value != m_IsValidAlias) {
				// Clearing or re-enabling Alias stores an empty string via the Alias setter, which
				// sets the flag true, so the flag assignment has to follow it.
				Alias = "";
				m_IsValidAlias = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_Lang which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>See description in EventType.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public String Lang {
		get {
			if (!m_IsValidLang) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
			}
			return m_Lang;
		}
		set {
			CheckAttributeRestriction(2, value);
			value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			m_IsValidLang = true;
			m_Lang = value;
			NotifyPropertyChanged("Lang");
		}
	}

	public Boolean IsValidLang {
		get {
			return m_IsValidLang;
		}
		set {
			if (value != m_IsValidLang) {
				// Lang is reset to an empty string before the flag is written; the reverse order
				// would leave the flag true after a request for false.
				Lang = "";
				m_IsValidLang = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_Description which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>See description in EventType.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public String Description {
		get {
			if (!m_IsValidDescription) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
			}
			return m_Description;
		}
		set {
			CheckAttributeRestriction(3, value);
			value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			m_IsValidDescription = true;
			m_Description = value;
			NotifyPropertyChanged("Description");
		}
	}

	public Boolean IsValidDescription {
		get {
			return m_IsValidDescription;
		}
		set {
			if (value != m_IsValidDescription) {
				// Description is reset to an empty string first, and the requested flag is written
				// after the setter has forced it on.
				Description = "";
				m_IsValidDescription = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_Key which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>See description in EventType.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public UInt32 Key {
		get {
			if (!m_IsValidKey) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
			}
			return m_Key;
		}
		set {
			CheckAttributeRestriction(4, value);
			m_IsValidKey = true;
			m_Key = value;
			NotifyPropertyChanged("Key");
		}
	}

	public Boolean IsValidKey {
		get {
			return m_IsValidKey;
		}
		set {
			if (value != m_IsValidKey) {
				// Key drops to 0 on any change of the flag; the flag is written after the setter
				// so a request for false sticks.
				Key = 0;
				m_IsValidKey = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_MediaFileName which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>Specifies the media files used by the event (tablet view or client view).</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public String MediaFileName {
		get {
			if (!m_IsValidMediaFileName) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
			}
			return m_MediaFileName;
		}
		set {
			CheckAttributeRestriction(5, value);
			value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
			m_IsValidMediaFileName = true;
			m_MediaFileName = value;
			NotifyPropertyChanged("MediaFileName");
		}
	}

	public Boolean IsValidMediaFileName {
		get {
			return m_IsValidMediaFileName;
		}
		set {
			if (value != m_IsValidMediaFileName) {
				// MediaFileName is reset to an empty string, then the flag is written, for the
				// same ordering reason as the other IsValid setters.
				MediaFileName = "";
				m_IsValidMediaFileName = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_MediaHeight which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>The height of the media in the view.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public UInt32 MediaHeight {
		get {
			if (!m_IsValidMediaHeight) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
			}
			return m_MediaHeight;
		}
		set {
			CheckAttributeRestriction(6, value);
			m_IsValidMediaHeight = true;
			m_MediaHeight = value;
			NotifyPropertyChanged("MediaHeight");
		}
	}

	public Boolean IsValidMediaHeight {
		get {
			return m_IsValidMediaHeight;
		}
		set {
			if (value != m_IsValidMediaHeight) {
				// MediaHeight drops to 0 whenever the flag changes; the flag goes last because the
				// setter sets it true.
				MediaHeight = 0;
				m_IsValidMediaHeight = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_MediaWidth which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>The width of the media in the view.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public UInt32 MediaWidth {
		get {
			if (!m_IsValidMediaWidth) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
			}
			return m_MediaWidth;
		}
		set {
			CheckAttributeRestriction(7, value);
			m_IsValidMediaWidth = true;
			m_MediaWidth = value;
			NotifyPropertyChanged("MediaWidth");
		}
	}

	public Boolean IsValidMediaWidth {
		get {
			return m_IsValidMediaWidth;
		}
		set {
			if (value != m_IsValidMediaWidth) {
				// MediaWidth drops to 0 whenever the flag changes; the flag goes last because the
				// setter sets it true.
				MediaWidth = 0;
				m_IsValidMediaWidth = value;
			}
		}
	}

	/// <summary>
	/// <para>Property for m_Keywords which has minOccurs =0 and maxOccurs =1</para>
	/// </summary>
	[ElementInfoSeqClsOptAttribute("Keywords", "", XmlObjectBase.XmlElementType.None, typeof(KeywordsType))]
	public KeywordsType Keywords {
		get {
			return m_Keywords;
		}
		// Null removes the optional element. A non-null value is passed to SetElementName with
		// "Keywords" before it is stored, and the object itself is kept rather than copied.
		set {
			if (value == null) {
				m_Keywords = null;
			} else {
				SetElementName(value, "Keywords");
				m_Keywords = value;
			}
			NotifyPropertyChanged("Keywords");
		}
	}

	/// <summary>
	/// <para>Property for m_Roles which has minOccurs =0 and maxOccurs =1</para>
	/// </summary>
	[ElementInfoSeqClsOptAttribute("Roles", "", XmlObjectBase.XmlElementType.None, typeof(RolesType))]
	public RolesType Roles {
		get {
			return m_Roles;
		}
		// Null removes the optional Roles element; otherwise the object is given the element name
		// "Roles" and stored as is.
		set {
			if (value == null) {
				m_Roles = null;
			} else {
				SetElementName(value, "Roles");
				m_Roles = value;
			}
			NotifyPropertyChanged("Roles");
		}
	}

	/// <summary>
	/// <para>Property for m_InstructorProperties which has minOccurs =0 and maxOccurs =1</para>
	/// </summary>
	[ElementInfoSeqClsOptAttribute("InstructorProperties", "", XmlObjectBase.XmlElementType.None, typeof(InstructorPropertiesType))]
	public InstructorPropertiesType InstructorProperties {
		get {
			return m_InstructorProperties;
		}
		// Null removes the optional element; otherwise the object is given the element name
		// "InstructorProperties" and stored without copying.
		set {
			if (value == null) {
				m_InstructorProperties = null;
			} else {
				SetElementName(value, "InstructorProperties");
				m_InstructorProperties = value;
			}
			NotifyPropertyChanged("InstructorProperties");
		}
	}

	/// <summary>
	/// <para>Property for m_LogMessage which has minOccurs =0 and maxOccurs =1</para>
	/// </summary>
	[ElementInfoSeqClsOptAttribute("LogMessage", "", XmlObjectBase.XmlElementType.None, typeof(TranslatableStringType))]
	public TranslatableStringType LogMessage {
		get {
			return m_LogMessage;
		}
		// Null removes the optional element; otherwise the object is given the element name
		// "LogMessage" and stored without copying.
		set {
			if (value == null) {
				m_LogMessage = null;
			} else {
				SetElementName(value, "LogMessage");
				m_LogMessage = value;
			}
			NotifyPropertyChanged("LogMessage");
		}
	}

	/// <summary>
	/// <para>Property for m_ShowMainEvent which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>See description in EventType.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtRestrictionException">
	/// Thrown whenever the value does not meet the requirements of the restriction
	/// </exception>
	[AttributeInfoPrimitiveAttribute("ShowMainEvent", "", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public Boolean ShowMainEvent {
		get {
			return m_ShowMainEvent;
		}
		set {
			// ShowMainEvent defaults to false in Init and, having no flag, never throws on read.
			CheckAttributeRestriction(8, value);
			m_ShowMainEvent = value;
			NotifyPropertyChanged("ShowMainEvent");
		}
	}

	/// <summary>
	/// <para>Property for m_Toggle which is an attribute</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>This is a boolean value (true or false, not an OnOff state). If the value is true (Event = unset), the Event will set in Manuel mode and be executed in SelfTest mode, but not in scenario mode. If the value is false (Event = set), the Event will be set in Manuel mode and executed in SelfTest and Scenario Mode.</para>
	/// </summary>
	/// </summary>
	/// <exception cref="LiquidTechnologies.Runtime.Net40.LtInvalidStateException">
	/// Thrown whenever the value is set to null and it is required to be set
	/// </exception>
	[AttributeInfoPrimitiveAttribute("Toggle", "", "IsValidToggle", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
	public Boolean Toggle {
		get {
			if (!m_IsValidToggle) {
				throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Toggle is not valid. Set ToggleValid = true");
			}
			return m_Toggle;
		}
		set {
			CheckAttributeRestriction(9, value);
			m_IsValidToggle = true;
			m_Toggle = value;
			NotifyPropertyChanged("Toggle");
		}
	}

	public Boolean IsValidToggle {
		get {
			return m_IsValidToggle;
		}
		set {
			if (value != m_IsValidToggle) {
				// Toggle returns to its schema default of false through the setter, and only then
				// does the flag take the requested value.
				Toggle = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
				m_IsValidToggle = value;
			}
		}
	}

	public override String Namespace {
		get {
			return "http://www.zalrevel.com/Scenario";
		}
	}

	public override XmlObjectBase GetBase() {
		return this;
	}
}
/// <summary>
/// <para>Generated from Complex Type ValidAntennasType</para>
/// <para/>
/// <para>This type must inherit the ValidAntennasType type.</para>
/// </summary>
[XmlObjectInfoAttribute(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.None, "ValidAntennasType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None,null,false)]
public class ValidAntennasType : XmlCommonBase {

	protected XmlEnumTypeCollection<Enumerations.AntennaEnum> m_ValidAntennaCol;

	public ValidAntennasType() {
		_elementName = "ValidAntennasType";
		Init();
	}

	public ValidAntennasType(String elementName) {
		_elementName = elementName;
		Init();
	}

	protected override void Init() {
		Registration.iRegistrationIndicator = 0;
			// The list allows from 1 occurrence with -1 as the upper bound, but it starts empty,
			// so at least one value must be added to reach the minimum. It is exposed only through
			// a get-only property, so callers fill it in place.
			m_ValidAntennaCol = new XmlEnumTypeCollection<Enumerations.AntennaEnum>("ValidAntenna", "", 1, -1, typeof(Enumerations), "AntennaEnumFromString", "AntennaEnumToString");
	}


	public override System.Object Clone() {
		ValidAntennasType theClone = new ValidAntennasType(_elementName);
		// Each AntennaEnum value is added to the clone's own collection, so the two objects never
		// share one list.
		foreach (Enumerations.AntennaEnum p in m_ValidAntennaCol) {
			theClone.m_ValidAntennaCol.Add(p);
		}
		return theClone;
	}


	protected override String TargetNamespace {
		get {
			return "http://www.zalrevel.com/Scenario";
		}
	}

	/// <summary>
	/// <para>Property for m_ValidAntennaCol which has 1 to -1 occurrences</para>
	/// <para/>
	/// <summary>
	/// <para>Documentation Information</para>
	/// <para/>
	/// <para>Purpose:</para>
	/// <para>Defines the valid antennas for this part</para>
	/// </summary>
	/// <para>Repeating Enumerated List of AntennaEnum</para>
	/// </summary>
	[ElementInfoSeqEnumColAttribute("ValidAntenna", "")]
	public XmlEnumTypeCollection<Enumerations.AntennaEnum> ValidAntennaCol {
		get {
			return m_ValidAntennaCol;
		}
	}

	public override String Namespace {
		get {
			return "http://www.zalrevel.com/Scenario";
		}
	}

	public override XmlObjectBase GetBase() {
		return this;
	}
}
}
