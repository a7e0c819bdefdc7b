/*
 * Holds one double-valued event definition as an XML-bound object: scalar attributes, optional
 * child elements, and the numeric settings MinValue, MaxValue, StepSize and PreselectedValue. Both
 * constructors store the element name and then call Init, which resets every field to its default.
 * Most optional attributes pair a value field with a validity flag. Their setters turn the flag
 * on, their getters throw while it is off, and changing the flag resets the value first. Child
 * elements are stored by reference when set, but Clone deep-copies them, and each value or element
 * setter raises NotifyPropertyChanged with the property's name.
 */
using System;
using LiquidTechnologies.Runtime.Net40;


namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Binds the class to an element named DoubleEventType in the scenario namespace, with sequence
	/// grouping; the remaining arguments are runtime settings passed as they stand.
	/// </summary>
	[XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.enumSEQUENCE, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.enumMANDATORY, "DoubleEventType", "http://www.zalrevel.com/Scenario", true, true, 0, null, false)]
	public class DoubleEventType : Zalrevel.ScenarioFile.XmlCommonBase, IValueEventType ,XmlObjectInterface, ICloneable, IEventType, IViewItemType
	{
		/// <summary>
		/// Uses the type's own name as the element name; the other constructor lets a parent store
		/// this object under a different element name.
		/// </summary>
		public DoubleEventType () 
		{ 
			_elementName = "DoubleEventType";
			Init(); 
		}

		/// <summary>
		/// Clone uses this overload so that a copy keeps the element name of its source rather than
		/// falling back to DoubleEventType.
		/// </summary>
		public DoubleEventType (string elementName) 
		{ 
			_elementName = elementName;
			Init(); 
		}
		
		/// <summary>
		/// Called from both constructors, so every new instance, including each one made by Clone,
		/// starts from these defaults before anything else is assigned.
		/// </summary>
		protected override void Init()
		{
			// Writes a static field on every construction, so this state is shared by all
			// instances rather than held per object.
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// Id has no validity flag and starts as an empty string, so it can be read at once;
			// the optional attributes that follow start with their flags off and throw until set.
			m_Id = "";
			m_Alias = "";
			m_IsValidAlias = false;
			m_Lang = "";
			m_IsValidLang = false;
			m_Description = "";
			m_IsValidDescription = false;
			m_Key = (uint)0;
			m_IsValidKey = false;
			m_MediaFileName = "";
			m_IsValidMediaFileName = false;
			m_MediaHeight = (uint)0;
			m_IsValidMediaHeight = false;
			m_MediaWidth = (uint)0;
			m_IsValidMediaWidth = false;
			m_Keywords = null;
			m_Roles = null;
			m_InstructorProperties = null;
			m_LogMessage = null;
			m_FilterTag = "";
			m_IsValidFilterTag = false;
			// AllowReportWithoutValue and ShowAsSimple start valid with false parsed from its
			// string form, so reading them on a fresh object returns false instead of throwing.
			m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
			m_IsValidAllowReportWithoutValue = true;
			m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);
			m_IsValidShowAsSimple = true;
			m_Unit = "";
			m_IsValidUnit = false;
			m_UnsetEvent = null;
			// PreselectedValue holds 0.0 but is flagged invalid, so its getter throws until a
			// value is assigned.
			m_PreselectedValue = 0.0;
			m_IsValidPreselectedValue = false;
			// MinValue and MaxValue have no flag and both start at 0.0; nothing here keeps
			// MinValue at or below MaxValue.
			m_MaxValue = 0.0;
			m_MinValue = 0.0;
			// StepSize starts valid at 1, parsed from the string "1" with whitespace collapsed, so
			// a fresh object reports a step of 1.0.
			m_StepSize = Conversions.r8FromString("1", WhitespaceUtils.WhitespaceRule.collapse);
			m_IsValidStepSize = true;
			m_Explanation = null;
		}


		/// <summary>
		/// Writes the source's fields straight into the new instance, bypassing the setters, so the
		/// copy runs no restriction checks and raises no change notifications.
		/// </summary>
		public override object Clone()
		{
			// The new instance has already run Init; every field is then overwritten below,
			// validity flags included, so the copy matches the source's valid and invalid state
			// exactly.
			DoubleEventType c = new DoubleEventType(_elementName);
			c.m_Id = this.m_Id;
			c.m_Alias = this.m_Alias;
			c.m_IsValidAlias = this.m_IsValidAlias;
			c.m_Lang = this.m_Lang;
			c.m_IsValidLang = this.m_IsValidLang;
			c.m_Description = this.m_Description;
			c.m_IsValidDescription = this.m_IsValidDescription;
			c.m_Key = this.m_Key;
			c.m_IsValidKey = this.m_IsValidKey;
			c.m_MediaFileName = this.m_MediaFileName;
			c.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
			c.m_MediaHeight = this.m_MediaHeight;
			c.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
			c.m_MediaWidth = this.m_MediaWidth;
			c.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
			// Each child element stays null when the source has none; otherwise it is deep-copied
			// through its own Clone, so later edits to the copy's children never reach the source.
			c.m_Keywords = null;
			if (m_Keywords != null)
			{
				c.m_Keywords = (KeywordsType)m_Keywords.Clone();
			}
			c.m_Roles = null;
			if (m_Roles != null)
			{
				c.m_Roles = (RolesType)m_Roles.Clone();
			}
			c.m_InstructorProperties = null;
			if (m_InstructorProperties != null)
			{
				c.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
			}
			c.m_LogMessage = null;
			if (m_LogMessage != null)
			{
				c.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
			}
			// Strings are immutable, so sharing them between source and copy is harmless; only the
			// element-typed fields need their own Clone.
			c.m_FilterTag = this.m_FilterTag;
			c.m_IsValidFilterTag = this.m_IsValidFilterTag;
			c.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
			c.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
			c.m_ShowAsSimple = this.m_ShowAsSimple;
			c.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
			c.m_Unit = this.m_Unit;
			c.m_IsValidUnit = this.m_IsValidUnit;
			c.m_UnsetEvent = null;
			if (m_UnsetEvent != null)
			{
				c.m_UnsetEvent = (UnsetEventType)m_UnsetEvent.Clone();
			}
			c.m_PreselectedValue = this.m_PreselectedValue;
			c.m_IsValidPreselectedValue = this.m_IsValidPreselectedValue;
			c.m_MaxValue = this.m_MaxValue;
			c.m_MinValue = this.m_MinValue;
			c.m_StepSize = this.m_StepSize;
			c.m_IsValidStepSize = this.m_IsValidStepSize;
			c.m_Explanation = null;
			if (m_Explanation != null)
			{
				c.m_Explanation = (TranslatableStringType)m_Explanation.Clone();
			}
			return c;
		}

		/// <summary>
		/// Returns the same namespace string as Namespace below; a change to one should be made to
		/// the other as well.
		/// </summary>
		protected override string TargetNamespace 
		{
			get {return "http://www.zalrevel.com/Scenario";}
		}

		protected String m_Id;
		/// <summary>
		/// Unlike the optional attributes, this metadata names no validity-flag property, matching
		/// the fact that Id has no flag.
		/// </summary>
		[AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.enumcvSTRING, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public String Id 
		{
			get {return (String) m_Id;}
			set 
			{ 
				// Whitespace preservation is applied before the restriction check here, while the
				// optional string setters below check first and then preserve.
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				// Restriction indices run from 0 to 15, one for each of the sixteen primitive
				// attributes, in the order the attributes are declared.
				base.CheckAttributeRestriction(0, (object) value); 
				m_Id = value;
				NotifyPropertyChanged("Id");
			}
		}


		/// <summary>
		/// Each m_IsValid field records whether its attribute currently holds a value; its getter
		/// throws while the flag is false.
		/// </summary>
		protected bool m_IsValidAlias;

		protected String m_Alias;
		[AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.enumcvSTRING, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public String Alias 
	    {
	        get 
	        {
	            // Throws LtInvalidStateException until Alias is assigned or IsValidAlias is set to
	            // true.
	            if (!m_IsValidAlias) throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");  return (String) m_Alias;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(1, (object) value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
	        	// Any assignment, even an empty string, marks the attribute as present.
	        	m_IsValidAlias = true;
	        	 m_Alias = value;
				NotifyPropertyChanged("Alias");
	        }
	    }
	    
		/// <summary>
		/// Only a change of the flag does anything. For example, setting true on a fresh object
		/// assigns "" through the Alias setter, which runs the check and raises a notification,
		/// then stores true. Setting false on a valid Alias resets it to "" and then stores false,
		/// so the getter throws again. Setting the value the flag already has leaves the text
		/// untouched.
		/// </summary>
		public bool IsValidAlias 
		{
			get { return m_IsValidAlias;}
			set 
			{
				if (value != m_IsValidAlias)
				{
				    // Going through the property setter sets the flag to true as a side effect;
				    // the next line overwrites that with the requested value.
				    Alias = "";   // clear out object
					m_IsValidAlias = value;
				}
			}
		}

		protected bool m_IsValidLang;

		protected String m_Lang;
		[AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.enumcvSTRING, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public String Lang 
	    {
	        get 
	        {
	            if (!m_IsValidLang) throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");  return (String) m_Lang;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(2, (object) value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
	        	m_IsValidLang = true;
	        	 m_Lang = value;
				NotifyPropertyChanged("Lang");
	        }
	    }
	    
		/// <summary>
		/// Follows the same pattern as IsValidAlias: a change of the flag resets Lang to "" through
		/// its setter and then stores the requested flag.
		/// </summary>
		public bool IsValidLang 
		{
			get { return m_IsValidLang;}
			set 
			{
				if (value != m_IsValidLang)
				{
				    Lang = "";   // clear out object
					m_IsValidLang = value;
				}
			}
		}

		protected bool m_IsValidDescription;

		protected String m_Description;
		[AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.enumcvSTRING, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public String Description 
	    {
	        get 
	        {
	            if (!m_IsValidDescription) throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");  return (String) m_Description;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(3, (object) value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
	        	m_IsValidDescription = true;
	        	 m_Description = value;
				NotifyPropertyChanged("Description");
	        }
	    }
	    
		/// <summary>
		/// A change of the flag resets Description to "" and stores the flag; assigning the flag's
		/// current value keeps the existing text.
		/// </summary>
		public bool IsValidDescription 
		{
			get { return m_IsValidDescription;}
			set 
			{
				if (value != m_IsValidDescription)
				{
				    Description = "";   // clear out object
					m_IsValidDescription = value;
				}
			}
		}

		protected bool m_IsValidKey;

		protected uint m_Key;
		/// <summary>
		/// Key is an unsigned 32-bit value read with whitespace collapsed, while the string
		/// attributes keep their whitespace.
		/// </summary>
		[AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.enumcvU4, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public uint Key 
	    {
	        get 
	        {
	            if (!m_IsValidKey) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");  return (uint) m_Key;
	        }
	        set 
	        {  
				// Numeric setters skip the whitespace step because there is no text to normalise.
				base.CheckAttributeRestriction(4, (object) value);
	        	m_IsValidKey = true;
	        	 m_Key = value;
				NotifyPropertyChanged("Key");
	        }
	    }
	    
		/// <summary>
		/// A change of the flag resets Key to 0 and then stores the flag, so turning it back on
		/// yields Key 0 rather than the earlier value.
		/// </summary>
		public bool IsValidKey 
		{
			get { return m_IsValidKey;}
			set 
			{
				if (value != m_IsValidKey)
				{
				    Key = (uint)0;   // clear out object
					m_IsValidKey = value;
				}
			}
		}

		protected bool m_IsValidMediaFileName;

		protected String m_MediaFileName;
		[AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.enumcvSTRING, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public String MediaFileName 
	    {
	        get 
	        {
	            if (!m_IsValidMediaFileName) throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");  return (String) m_MediaFileName;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(5, (object) value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
	        	m_IsValidMediaFileName = true;
	        	 m_MediaFileName = value;
				NotifyPropertyChanged("MediaFileName");
	        }
	    }
	    
		/// <summary>
		/// A change of the flag resets MediaFileName to "" and stores the requested flag.
		/// </summary>
		public bool IsValidMediaFileName 
		{
			get { return m_IsValidMediaFileName;}
			set 
			{
				if (value != m_IsValidMediaFileName)
				{
				    MediaFileName = "";   // clear out object
					m_IsValidMediaFileName = value;
				}
			}
		}

		protected bool m_IsValidMediaHeight;

		protected uint m_MediaHeight;
		[AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.enumcvU4, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public uint MediaHeight 
	    {
	        get 
	        {
	            if (!m_IsValidMediaHeight) throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");  return (uint) m_MediaHeight;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(6, (object) value);
	        	m_IsValidMediaHeight = true;
	        	 m_MediaHeight = value;
				NotifyPropertyChanged("MediaHeight");
	        }
	    }
	    
		/// <summary>
		/// MediaHeight and MediaWidth reset to 0 when their flags change; the two are flagged
		/// separately, so one may be present without the other.
		/// </summary>
		public bool IsValidMediaHeight 
		{
			get { return m_IsValidMediaHeight;}
			set 
			{
				if (value != m_IsValidMediaHeight)
				{
				    MediaHeight = (uint)0;   // clear out object
					m_IsValidMediaHeight = value;
				}
			}
		}

		protected bool m_IsValidMediaWidth;

		protected uint m_MediaWidth;
		[AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.enumcvU4, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public uint MediaWidth 
	    {
	        get 
	        {
	            if (!m_IsValidMediaWidth) throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");  return (uint) m_MediaWidth;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(7, (object) value);
	        	m_IsValidMediaWidth = true;
	        	 m_MediaWidth = value;
				NotifyPropertyChanged("MediaWidth");
	        }
	    }
	    
		public bool IsValidMediaWidth 
		{
			get { return m_IsValidMediaWidth;}
			set 
			{
				if (value != m_IsValidMediaWidth)
				{
				    MediaWidth = (uint)0;   // clear out object
					m_IsValidMediaWidth = value;
				}
			}
		}


		/// <summary>
		/// Child elements have no validity flag; null alone means absent, and the getter never
		/// throws.
		/// </summary>
		protected KeywordsType m_Keywords;
		[ElementInfoSeqClsOpt("Keywords", "", XmlObjectBase.XmlElementType.enumMANDATORY, typeof(KeywordsType))]
		public KeywordsType Keywords 
		{
			get {return (KeywordsType) m_Keywords;}
			// A non-null value is given the element name Keywords and stored as the same object,
			// not a copy, so later changes made by the caller show up here.
			set 
			{ 
				if (value == null) 
				{
					m_Keywords = null;
				}
				else
				{
					SetElementName(value, "Keywords"); 
					m_Keywords = (KeywordsType)value;
				}
				// Raised on every assignment, including assigning null when the field is already
				// null.
				NotifyPropertyChanged("Keywords");
			}
		}


		/// <summary>
		/// Roles follows the same rule: null clears it, and any other value is renamed to Roles and
		/// stored by reference.
		/// </summary>
		protected RolesType m_Roles;
		[ElementInfoSeqClsOpt("Roles", "", XmlObjectBase.XmlElementType.enumMANDATORY, typeof(RolesType))]
		public RolesType Roles 
		{
			get {return (RolesType) m_Roles;}
			set 
			{ 
				if (value == null) 
				{
					m_Roles = null;
				}
				else
				{
					SetElementName(value, "Roles"); 
					m_Roles = (RolesType)value;
				}
				NotifyPropertyChanged("Roles");
			}
		}


		/// <summary>
		/// Works the same way, under the element name InstructorProperties.
		/// </summary>
		protected InstructorPropertiesType m_InstructorProperties;
		[ElementInfoSeqClsOpt("InstructorProperties", "", XmlObjectBase.XmlElementType.enumMANDATORY, typeof(InstructorPropertiesType))]
		public InstructorPropertiesType InstructorProperties 
		{
			get {return (InstructorPropertiesType) m_InstructorProperties;}
			set 
			{ 
				if (value == null) 
				{
					m_InstructorProperties = null;
				}
				else
				{
					SetElementName(value, "InstructorProperties"); 
					m_InstructorProperties = (InstructorPropertiesType)value;
				}
				NotifyPropertyChanged("InstructorProperties");
			}
		}


		/// <summary>
		/// LogMessage and Explanation share the TranslatableStringType type; each setter renames
		/// the object to its own element, so one instance assigned to both ends up with the name
		/// given by the later assignment.
		/// </summary>
		protected TranslatableStringType m_LogMessage;
		[ElementInfoSeqClsOpt("LogMessage", "", XmlObjectBase.XmlElementType.enumMANDATORY, typeof(TranslatableStringType))]
		public TranslatableStringType LogMessage 
		{
			get {return (TranslatableStringType) m_LogMessage;}
			set 
			{ 
				if (value == null) 
				{
					m_LogMessage = null;
				}
				else
				{
					SetElementName(value, "LogMessage"); 
					m_LogMessage = (TranslatableStringType)value;
				}
				NotifyPropertyChanged("LogMessage");
			}
		}


		protected bool m_IsValidFilterTag;

		protected String m_FilterTag;
		[AttributeInfoPrimitive("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.enumcvSTRING, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public String FilterTag 
	    {
	        get 
	        {
	            if (!m_IsValidFilterTag) throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");  return (String) m_FilterTag;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(8, (object) value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
	        	m_IsValidFilterTag = true;
	        	 m_FilterTag = value;
				NotifyPropertyChanged("FilterTag");
	        }
	    }
	    
		/// <summary>
		/// A change of the flag resets FilterTag to "" before storing the requested flag.
		/// </summary>
		public bool IsValidFilterTag 
		{
			get { return m_IsValidFilterTag;}
			set 
			{
				if (value != m_IsValidFilterTag)
				{
				    FilterTag = "";   // clear out object
					m_IsValidFilterTag = value;
				}
			}
		}

		protected bool m_IsValidAllowReportWithoutValue;

		protected bool m_AllowReportWithoutValue;
		/// <summary>
		/// The "false" argument is the attribute's default, the same value Init and the flag reset
		/// use.
		/// </summary>
		[AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.enumcvBOOLEAN, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public bool AllowReportWithoutValue 
	    {
	        get 
	        {
	            if (!m_IsValidAllowReportWithoutValue) throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");  return (bool) m_AllowReportWithoutValue;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(9, (object) value);
	        	m_IsValidAllowReportWithoutValue = true;
	        	 m_AllowReportWithoutValue = value;
				NotifyPropertyChanged("AllowReportWithoutValue");
	        }
	    }
	    
		/// <summary>
		/// On a fresh object, setting this flag to false changes it from true, writes false through
		/// the setter, and then stores false, so the getter throws until a value is assigned again.
		/// </summary>
		public bool IsValidAllowReportWithoutValue 
		{
			get { return m_IsValidAllowReportWithoutValue;}
			set 
			{
				if (value != m_IsValidAllowReportWithoutValue)
				{
				    AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);   // clear out object
					m_IsValidAllowReportWithoutValue = value;
				}
			}
		}

		protected bool m_IsValidShowAsSimple;

		protected bool m_ShowAsSimple;
		[AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.enumcvBOOLEAN, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public bool ShowAsSimple 
	    {
	        get 
	        {
	            if (!m_IsValidShowAsSimple) throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");  return (bool) m_ShowAsSimple;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(10, (object) value);
	        	m_IsValidShowAsSimple = true;
	        	 m_ShowAsSimple = value;
				NotifyPropertyChanged("ShowAsSimple");
	        }
	    }
	    
		/// <summary>
		/// A change of the flag resets ShowAsSimple to false, the same default that Init sets.
		/// </summary>
		public bool IsValidShowAsSimple 
		{
			get { return m_IsValidShowAsSimple;}
			set 
			{
				if (value != m_IsValidShowAsSimple)
				{
				    ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.collapse);   // clear out object
					m_IsValidShowAsSimple = value;
				}
			}
		}

		protected bool m_IsValidUnit;

		protected String m_Unit;
		[AttributeInfoPrimitive("Unit", "", "IsValidUnit", Conversions.ConversionType.enumcvSTRING, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public String Unit 
	    {
	        get 
	        {
	            if (!m_IsValidUnit) throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");  return (String) m_Unit;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(11, (object) value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
	        	m_IsValidUnit = true;
	        	 m_Unit = value;
				NotifyPropertyChanged("Unit");
	        }
	    }
	    
		/// <summary>
		/// A change of the flag resets Unit to "" and then stores the requested flag.
		/// </summary>
		public bool IsValidUnit 
		{
			get { return m_IsValidUnit;}
			set 
			{
				if (value != m_IsValidUnit)
				{
				    Unit = "";   // clear out object
					m_IsValidUnit = value;
				}
			}
		}


		/// <summary>
		/// UnsetEvent is optional like the other child elements; null means absent, and a non-null
		/// value is renamed to UnsetEvent and stored by reference.
		/// </summary>
		protected UnsetEventType m_UnsetEvent;
		[ElementInfoSeqClsOpt("UnsetEvent", "", XmlObjectBase.XmlElementType.enumMANDATORY, typeof(UnsetEventType))]
		public UnsetEventType UnsetEvent 
		{
			get {return (UnsetEventType) m_UnsetEvent;}
			set 
			{ 
				if (value == null) 
				{
					m_UnsetEvent = null;
				}
				else
				{
					SetElementName(value, "UnsetEvent"); 
					m_UnsetEvent = (UnsetEventType)value;
				}
				NotifyPropertyChanged("UnsetEvent");
			}
		}

		/// <summary>
		/// PreselectedValue is the only double with a validity flag that starts off, so callers
		/// must check IsValidPreselectedValue before reading it.
		/// </summary>
		protected bool m_IsValidPreselectedValue;

		protected double m_PreselectedValue;
		[AttributeInfoPrimitive("PreselectedValue", "", "IsValidPreselectedValue", Conversions.ConversionType.enumcvDOUBLE, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public double PreselectedValue 
	    {
	        get 
	        {
	            // Throws until the value is assigned or the flag is set to true; both routes leave
	            // the flag on.
	            if (!m_IsValidPreselectedValue) throw new LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true");  return (double) m_PreselectedValue;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(12, (object) value);
	        	m_IsValidPreselectedValue = true;
	        	 m_PreselectedValue = value;
				NotifyPropertyChanged("PreselectedValue");
	        }
	    }
	    
		public bool IsValidPreselectedValue 
		{
			get { return m_IsValidPreselectedValue;}
			set 
			{
				if (value != m_IsValidPreselectedValue)
				{
				    // A change of the flag resets the value to 0.0 first, so re-enabling yields
				    // 0.0 rather than the earlier value.
				    PreselectedValue = 0.0;   // clear out object
					m_IsValidPreselectedValue = value;
				}
			}
		}



		protected double m_MaxValue;
		/// <summary>
		/// No flag property is named here, so MaxValue is always readable and simply holds 0.0
		/// until assigned.
		/// </summary>
		[AttributeInfoPrimitive("MaxValue", "", Conversions.ConversionType.enumcvDOUBLE, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public double MaxValue 
	    {
	        get 
	        {
	             // Returns the stored value with no check against MinValue or StepSize.
	             return (double) m_MaxValue;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(13, (object) value);
	        	 m_MaxValue = value;
				NotifyPropertyChanged("MaxValue");
	        }
	    }
	    

		protected double m_MinValue;
		[AttributeInfoPrimitive("MinValue", "", Conversions.ConversionType.enumcvDOUBLE, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public double MinValue 
	    {
	        get 
	        {
	             // Always readable; its value is independent of MaxValue, and nothing here
	             // compares the two.
	             return (double) m_MinValue;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(14, (object) value);
	        	 m_MinValue = value;
				NotifyPropertyChanged("MinValue");
	        }
	    }
	    

		protected bool m_IsValidStepSize;

		protected double m_StepSize;
		/// <summary>
		/// The "1" argument is the attribute's default, the same value that Init and the flag reset
		/// assign.
		/// </summary>
		[AttributeInfoPrimitive("StepSize", "", "IsValidStepSize", Conversions.ConversionType.enumcvDOUBLE, null, WhitespaceUtils.WhitespaceRule.collapse, "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]

		public double StepSize 
	    {
	        get 
	        {
	            if (!m_IsValidStepSize) throw new LtInvalidStateException("The Property StepSize is not valid. Set StepSizeValid = true");  return (double) m_StepSize;
	        }
	        set 
	        {  
				base.CheckAttributeRestriction(15, (object) value);
	        	m_IsValidStepSize = true;
	        	 m_StepSize = value;
				NotifyPropertyChanged("StepSize");
	        }
	    }
	    
		/// <summary>
		/// A change of the flag resets StepSize to 1.0. For example, after StepSize = 0.5, setting
		/// the flag to false gives 1.0 and then marks it invalid, and setting it back to true
		/// leaves it valid at 1.0.
		/// </summary>
		public bool IsValidStepSize 
		{
			get { return m_IsValidStepSize;}
			set 
			{
				if (value != m_IsValidStepSize)
				{
				    StepSize = Conversions.r8FromString("1", WhitespaceUtils.WhitespaceRule.collapse);   // clear out object
					m_IsValidStepSize = value;
				}
			}
		}


		/// <summary>
		/// Explanation is optional; null clears it, and any other value is renamed to Explanation
		/// and held by reference, while Clone deep-copies it.
		/// </summary>
		protected TranslatableStringType m_Explanation;
		[ElementInfoSeqClsOpt("Explanation", "", XmlObjectBase.XmlElementType.enumMANDATORY, typeof(TranslatableStringType))]
		public TranslatableStringType Explanation 
		{
			get {return (TranslatableStringType) m_Explanation;}
			set 
			{ 
				if (value == null) 
				{
					m_Explanation = null;
				}
				else
				{
					SetElementName(value, "Explanation"); 
					m_Explanation = (TranslatableStringType)value;
				}
				NotifyPropertyChanged("Explanation");
			}
		}

        /// <summary>
        /// Reports the same namespace string as TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }
        
        /// <summary>
        /// Returns this instance itself as the XML object base, not a copy.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }


}
