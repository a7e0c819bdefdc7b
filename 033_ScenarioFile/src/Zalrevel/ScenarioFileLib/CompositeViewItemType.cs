/*
 * Holds one composite view item of a scenario document as an XML-bound object for the
 * LiquidTechnologies runtime. It carries attributes such as Id, Alias, Key and media size, and
 * child elements such as keywords, roles and a mandatory ViewItems list. Each optional attribute
 * is a value field paired with a validity flag: its getter throws while the flag is false, its
 * setter stores the value and raises the flag, and its IsValid property resets the value when the
 * flag changes. Child-element setters rename a non-null object to its element name before storing
 * it, and every setter raises NotifyPropertyChanged.
 */
#pragma warning disable 108
using System; 
using System.Windows; 
using System.Windows.Controls; 
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40; 
using static LiquidTechnologies.Runtime.Net40.Conversions;
using LiquidTechnologies.Runtime.Net40.ValidationRules;
using static LiquidTechnologies.Runtime.Net40.WhitespaceUtils; 


namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Binds the class to the CompositeViewItemType element name and to the same namespace string
	/// that TargetNamespace and Namespace return.
	/// </summary>
	[XmlObjectInfoAttribute(XmlElementGroupType.None, XmlElementType.ElementOnly, "CompositeViewItemType", "http://www.zalrevel.com/Scenario", true,true, ConversionType.None, null, false)]
	public  class CompositeViewItemType: XmlCommonBase, IViewItemType , LiquidTechnologies.Runtime.Net40.XmlObjectInterface,System.ICloneable
	{
		/// <summary>
		/// Id has no validity flag, so it is always readable and starts as an empty string.
		/// </summary>
		protected  string 	m_Id;
		/// <summary>
		/// Each m_IsValid flag records whether the matching optional attribute is present; while it
		/// is false, the value field holds its default and the public getter throws
		/// LtInvalidStateException.
		/// </summary>
		protected  bool	m_IsValidAlias;
		protected  string 	m_Alias;
		protected  bool	m_IsValidLang;
		protected  string 	m_Lang;
		protected  bool	m_IsValidDescription;
		protected  string 	m_Description;
		protected  bool	m_IsValidKey;
		protected  uint 	m_Key;
		protected  bool	m_IsValidMediaFileName;
		protected  string 	m_MediaFileName;
		protected  bool	m_IsValidMediaHeight;
		protected  uint 	m_MediaHeight;
		protected  bool	m_IsValidMediaWidth;
		protected  uint 	m_MediaWidth;
		protected  KeywordsType m_Keywords;
		protected  RolesType m_Roles;
		protected  InstructorPropertiesType m_InstructorProperties;
		/// <summary>
		/// CompositeType has no validity flag and starts as CHECKBOX, so it always has a value.
		/// </summary>
		protected   Enumerations.CompositeTypeEnum m_CompositeType;
		/// <summary>
		/// Unlike the other flags, this one starts true because Init gives ShowAsSimple the value
		/// false.
		/// </summary>
		protected  bool	 m_IsValidShowAsSimple;
		protected  bool 	 m_ShowAsSimple;
		/// <summary>
		/// ViewItems is the one child element that Init creates instead of leaving null, and its
		/// setter passes every value through Throw_IfPropertyIsNull.
		/// </summary>
		protected  CompositeSubEventsType m_ViewItems;
		protected  TranslatableStringType m_Explanation;

 

		/// <summary>
		/// Uses the type name as the element name; the other constructor lets a parent give the
		/// object the name of the element it is stored under.
		/// </summary>
		public CompositeViewItemType()
		{
			_elementName = "CompositeViewItemType"; 
			Init();
		}

		public CompositeViewItemType(string elementName)
		{
			_elementName = elementName; 
			Init();
		}

	
		/// <summary>
		/// Resets every field to its default: strings to empty, numbers to zero, optional flags to
		/// false and optional child elements to null.
		/// </summary>
		protected override void Init()
		{
		 Registration.iRegistrationIndicator = 0;		 
			m_Id  =  "";
			m_Alias  =  "";
			m_IsValidAlias  =  false;
			m_Lang  =  "";
			m_IsValidLang  =  false;
			m_Description  =  "";
			m_IsValidDescription  =  false;
			m_Key  =  0;
			m_IsValidKey  =  false;
			m_MediaFileName  =  "";
			m_IsValidMediaFileName  =  false;
			m_MediaHeight  =  0;
			m_IsValidMediaHeight  =  false;
			m_MediaWidth  =  0;
			m_IsValidMediaWidth  =  false;
			m_Keywords = null;
			m_Roles = null;
			m_InstructorProperties = null;
			m_CompositeType  =   Enumerations.CompositeTypeEnum.CHECKBOX ;
			// Parses the text "false" with the collapse whitespace rule, giving false, which is
			// the same default declared in the ShowAsSimple metadata.
			m_ShowAsSimple  =  Conversions.booleanFromString("false", WhitespaceRule.collapse);
			m_IsValidShowAsSimple  =  true;
			// Created under the name "ViewItems", so a new object already holds the mandatory
			// list.
			m_ViewItems = new CompositeSubEventsType("ViewItems");

			m_Explanation = null;

		}

		/// <summary>
		/// Copies strings, numbers, the enum and the flags by assignment, and copies each non-null
		/// child element through that child's own Clone; a null child stays null in the copy.
		/// </summary>
		public override object Clone()
		{
			// Reuses this object's element name, so the copy keeps the same element name as the
			// original.
			CompositeViewItemType __result = new CompositeViewItemType(_elementName);
			__result.m_Id = m_Id;
			__result.m_Alias = m_Alias;
			__result.m_IsValidAlias = m_IsValidAlias;
			__result.m_Lang = m_Lang;
			__result.m_IsValidLang = m_IsValidLang;
			__result.m_Description = m_Description;
			__result.m_IsValidDescription = m_IsValidDescription;
			__result.m_Key = m_Key;
			__result.m_IsValidKey = m_IsValidKey;
			__result.m_MediaFileName = m_MediaFileName;
			__result.m_IsValidMediaFileName = m_IsValidMediaFileName;
			__result.m_MediaHeight = m_MediaHeight;
			__result.m_IsValidMediaHeight = m_IsValidMediaHeight;
			__result.m_MediaWidth = m_MediaWidth;
			__result.m_IsValidMediaWidth = m_IsValidMediaWidth;
			__result.m_Keywords = null;
			if (m_Keywords != null)
			{
				__result.m_Keywords = ((KeywordsType)(m_Keywords.Clone()));
			}

			__result.m_Roles = null;
			if (m_Roles != null)
			{
				__result.m_Roles = ((RolesType)(m_Roles.Clone()));
			}

			__result.m_InstructorProperties = null;
			if (m_InstructorProperties != null)
			{
				__result.m_InstructorProperties = ((InstructorPropertiesType)(m_InstructorProperties.Clone()));
			}

			__result.m_CompositeType = m_CompositeType;
			__result.m_ShowAsSimple = m_ShowAsSimple;
			__result.m_IsValidShowAsSimple = m_IsValidShowAsSimple;
			// ViewItems is cloned like the optional children; if it were null, the copy would hold
			// null too.
			__result.m_ViewItems = null;
			if (m_ViewItems != null)
			{
				__result.m_ViewItems = ((CompositeSubEventsType)(m_ViewItems.Clone()));
			}

			__result.m_Explanation = null;
			if (m_Explanation != null)
			{
				__result.m_Explanation = ((TranslatableStringType)(m_Explanation.Clone()));
			}

			return __result;
		}

		protected override string TargetNamespace
		{
			get
			{
				 return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Id is the only attribute here whose metadata names the scenario namespace and has no
		/// validity-flag property.
		/// </summary>
		[AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.StringValue, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  string Id
		{
			get 
			{
				return m_Id;
			}
			set 
			{ 
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0, value);
				m_Id  = value;
				NotifyPropertyChanged("Id");
			}
		}

		[AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.StringValue, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  string Alias
		{
			get 
			{
				// Reading an absent optional attribute is an error rather than a way to get the
				// default, so callers test IsValidAlias first.
				if (!m_IsValidAlias)
					throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
				return m_Alias;
			}
			set 
			{ 
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				// Assigning any value, even an empty string, marks the attribute present.
				m_IsValidAlias = true;
				m_Alias  = value;
				NotifyPropertyChanged("Alias");
			}
		}


		public bool IsValidAlias
		{
			get 
			{
				return m_IsValidAlias;
			}
			set 
			{
				// Setting the flag to its current value does nothing and keeps the stored text. On
				// a change, the Alias setter resets the text to empty, which briefly sets the flag
				// true and raises a change event, and then the flag takes the requested value.
				if (value != m_IsValidAlias)
				{
					Alias = "";
					m_IsValidAlias = value;
				}
			}
		}

		[AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.StringValue, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  string Lang
		{
			get 
			{
				if (!m_IsValidLang)
					throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
				return m_Lang;
			}
			set 
			{ 
				CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidLang = true;
				m_Lang  = value;
				NotifyPropertyChanged("Lang");
			}
		}


		public bool IsValidLang
		{
			get 
			{
				return m_IsValidLang;
			}
			set 
			{
				if (value != m_IsValidLang)
				{
					Lang = "";
					m_IsValidLang = value;
				}
			}
		}

		[AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.StringValue, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  string Description
		{
			get 
			{
				if (!m_IsValidDescription)
					throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
				return m_Description;
			}
			set 
			{ 
				CheckAttributeRestriction(3, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidDescription = true;
				m_Description  = value;
				NotifyPropertyChanged("Description");
			}
		}


		public bool IsValidDescription
		{
			get 
			{
				return m_IsValidDescription;
			}
			set 
			{
				if (value != m_IsValidDescription)
				{
					Description = "";
					m_IsValidDescription = value;
				}
			}
		}

		[AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  uint  Key
		{
			get 
			{
				if (!m_IsValidKey)
					throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
				return m_Key;
			}
			set 
			{ 
				CheckAttributeRestriction(4, value);
				m_IsValidKey = true;
				m_Key  = value;
				NotifyPropertyChanged("Key");
			}
		}


		public bool IsValidKey
		{
			get 
			{
				return m_IsValidKey;
			}
			set 
			{
				// Example: with Key 42 and valid, setting IsValidKey to false stores 0 and leaves
				// the flag false, so Key then throws; setting it back to true makes Key readable
				// as 0, not 42.
				if (value != m_IsValidKey)
				{
					Key = 0;
					m_IsValidKey = value;
				}
			}
		}

		[AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.StringValue, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  string MediaFileName
		{
			get 
			{
				if (!m_IsValidMediaFileName)
					throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
				return m_MediaFileName;
			}
			set 
			{ 
				CheckAttributeRestriction(5, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMediaFileName = true;
				m_MediaFileName  = value;
				NotifyPropertyChanged("MediaFileName");
			}
		}


		public bool IsValidMediaFileName
		{
			get 
			{
				return m_IsValidMediaFileName;
			}
			set 
			{
				if (value != m_IsValidMediaFileName)
				{
					MediaFileName = "";
					m_IsValidMediaFileName = value;
				}
			}
		}

		[AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  uint  MediaHeight
		{
			get 
			{
				if (!m_IsValidMediaHeight)
					throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
				return m_MediaHeight;
			}
			set 
			{ 
				CheckAttributeRestriction(6, value);
				m_IsValidMediaHeight = true;
				m_MediaHeight  = value;
				NotifyPropertyChanged("MediaHeight");
			}
		}


		public bool IsValidMediaHeight
		{
			get 
			{
				return m_IsValidMediaHeight;
			}
			set 
			{
				if (value != m_IsValidMediaHeight)
				{
					MediaHeight = 0;
					m_IsValidMediaHeight = value;
				}
			}
		}

		[AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  uint  MediaWidth
		{
			get 
			{
				if (!m_IsValidMediaWidth)
					throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
				return m_MediaWidth;
			}
			set 
			{ 
				CheckAttributeRestriction(7, value);
				m_IsValidMediaWidth = true;
				m_MediaWidth  = value;
				NotifyPropertyChanged("MediaWidth");
			}
		}


		public bool IsValidMediaWidth
		{
			get 
			{
				return m_IsValidMediaWidth;
			}
			set 
			{
				if (value != m_IsValidMediaWidth)
				{
					MediaWidth = 0;
					m_IsValidMediaWidth = value;
				}
			}
		}

		[ElementInfoSeqClsOpt("Keywords", "", XmlElementType.ElementOnly, typeof(KeywordsType))]
		public  KeywordsType Keywords
		{
		
			get 
			{
				return m_Keywords;
			}
			set 
			{ 
				// Null removes the optional Keywords element; a non-null object is first renamed
				// to "Keywords" and then stored as that same instance.
				if (value == null)
				{
					m_Keywords = null;
				}
				else
				{
                    SetElementName(value, "Keywords");
					m_Keywords = value;
				}
				NotifyPropertyChanged("Keywords");
			}
		}

		[ElementInfoSeqClsOpt("Roles", "", XmlElementType.ElementOnly, typeof(RolesType))]
		public  RolesType Roles
		{
		
			get 
			{
				return m_Roles;
			}
			set 
			{ 
				// Null removes the optional Roles element; otherwise the given object is renamed
				// to "Roles" and stored itself.
				if (value == null)
				{
					m_Roles = null;
				}
				else
				{
                    SetElementName(value, "Roles");
					m_Roles = value;
				}
				NotifyPropertyChanged("Roles");
			}
		}

		[ElementInfoSeqClsOpt("InstructorProperties", "", XmlElementType.ElementOnly, typeof(InstructorPropertiesType))]
		public  InstructorPropertiesType InstructorProperties
		{
		
			get 
			{
				return m_InstructorProperties;
			}
			set 
			{ 
				// Null removes InstructorProperties; otherwise the given object is renamed to
				// "InstructorProperties" and stored.
				if (value == null)
				{
					m_InstructorProperties = null;
				}
				else
				{
                    SetElementName(value, "InstructorProperties");
					m_InstructorProperties = value;
				}
				NotifyPropertyChanged("InstructorProperties");
			}
		}


		/// <summary>
		/// CompositeType has no validity-flag property, and its setter stores any enum value
		/// without a restriction check.
		/// </summary>
		[AttributeInfoEnum("CompositeType", "", typeof(Enumerations), "CompositeTypeEnumFromString", "CompositeTypeEnumToString", null)]
		public   Enumerations.CompositeTypeEnum CompositeType
		{
			get 
			{
				return m_CompositeType;
			}
			set 
			{ 
				m_CompositeType = value;
				NotifyPropertyChanged("CompositeType");
			}
		}

		/// <summary>
		/// The metadata carries "false" as the ShowAsSimple default, which matches Init.
		/// </summary>
		[AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.Bool, null, WhitespaceUtils.WhitespaceRule.collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public  bool	 ShowAsSimple
		{
			get 
			{
				if (!m_IsValidShowAsSimple)
					throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
				return m_ShowAsSimple;
			}
			set 
			{ 
				CheckAttributeRestriction(9, value);
				m_IsValidShowAsSimple = true;
				m_ShowAsSimple  = value;
				NotifyPropertyChanged("ShowAsSimple");
			}
		}


		public bool IsValidShowAsSimple
		{
			get 
			{
				return m_IsValidShowAsSimple;
			}
			set 
			{
				// Follows the same reset pattern as the other IsValid properties, except that the
				// reset value is false parsed from text.
				if (value != m_IsValidShowAsSimple)
				{
					ShowAsSimple = Conversions.booleanFromString("false", WhitespaceRule.collapse);
					m_IsValidShowAsSimple = value;
				}
			}
		}

		/// <summary>
		/// Declared with the mandatory-element attribute, unlike the optional child elements above.
		/// </summary>
		[ElementInfoSeqClsMnd("ViewItems", "", XmlElementType.ElementOnly, typeof(CompositeSubEventsType), false)]
		public  CompositeSubEventsType ViewItems
		{
		
			get 
			{
				return m_ViewItems;
			}
			set 
			{ 
				// The value is handed to Throw_IfPropertyIsNull before anything is stored; a
				// non-null list is renamed to "ViewItems" before assignment.
				Throw_IfPropertyIsNull(value, "ViewItems");

				if (value != null)
				{
                    SetElementName(value, "ViewItems");
				}
				m_ViewItems = value;
				NotifyPropertyChanged("ViewItems");
			}
		}

		[ElementInfoSeqClsOpt("Explanation", "", XmlElementType.ElementOnly, typeof(TranslatableStringType))]
		public  TranslatableStringType Explanation
		{
		
			get 
			{
				return m_Explanation;
			}
			set 
			{ 
				// Null removes the optional Explanation; otherwise the object is renamed to
				// "Explanation" and stored.
				if (value == null)
				{
					m_Explanation = null;
				}
				else
				{
                    SetElementName(value, "Explanation");
					m_Explanation = value;
				}
				NotifyPropertyChanged("Explanation");
			}
		}



		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		/// <summary>
		/// Returns this object itself as its XmlObjectBase.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
