using System;
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.FacetValidators;
namespace Zalrevel.UnifiedLogLib
{
	#pragma warning disable 1591
	// 
	// class definitions for complextype 
	//
	/// <summary>
	/// Implements the &lt;EventType&gt; element. Use this class to create a root &lt;EventType&gt; element that 
	/// can be serialized to a .xml document. &lt;EventType&gt; element attributes and elements are 
	/// implemented using the Attribute and Element properties.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ST_NORMAL, XmlObjectBase.XmlElementType.ELT_NORMAL, "EventType", "", true, true)]
	public class EventType : XmlCommonBase, IGradeableLogItemType
	{
		// Internal properties 
		protected bool m_IsValidNumericGrade; // Implicitly initialized to false using default contructor
		/// <summary>
		/// Each optional attribute is a pair: the value field and an m_IsValid flag. The flag, not
		/// the value, records whether the attribute is present, because 0, "" and false are
		/// ordinary values a caller may assign. The getter throws LtInvalidStateException while the
		/// flag is false. EventType repeats the grade pair of GradeableLogItemType instead of
		/// deriving from it, so any change to grade handling has to be made in both classes.
		/// </summary>
		protected int m_NumericGrade;
		protected bool m_IsValidStringGrade; // Implicitly initialized to false using default contructor
		protected string m_StringGrade;
		/// <summary>
		/// EventId, Role and Reporter are required and carry no flag. They read as "" until
		/// assigned, and their getters never throw.
		/// </summary>
		protected string m_EventId;
		protected bool m_IsValidLang; // Implicitly initialized to false using default contructor
		protected string m_Lang;
		protected bool m_IsValidAlias; // Implicitly initialized to false using default contructor
		protected string m_Alias;
		protected string m_Role;
		protected string m_Reporter;
		protected bool m_IsValidNotInScenario; // Implicitly initialized to false using default contructor
		protected bool m_NotInScenario;
		/// <summary>
		/// Holds every EventValue child element as a plain string, in the order added.
		/// </summary>
		protected XmlSimpleTypeCollection<string> m_EventValueCol;


		/// <summary>
		/// Constructs a new &lt;EventType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		public EventType()
		{
			// The default name matches the element name in the XmlObjectInfo attribute. The string
			// overload lets the same type be written under another element name, and Clone uses
			// that overload to keep it.
			_elementName = "EventType";
			Init();
		}

		/// <summary>
		/// Constructs a new &lt;EventType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		/// <param name="elementName">Sets the element name of this element. Useful if you want to change the $(XmlOverrideDistinction) property 
		/// to control the element name used when the element is serialized.</param>
		public EventType(string elementName)
		{
			// The name is stored as given, with no check for null or empty text.
			_elementName = elementName;
			Init();
		}
	
		/// <summary>
		/// Initializes attributes, elements and content to their default values
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_NumericGrade = 0;
			m_IsValidNumericGrade = false;
			m_StringGrade = "";
			m_IsValidStringGrade = false;		
			m_EventId = "";		// Implicitly initialized to "" using default contructor
			m_Lang = "";
			m_IsValidLang = false;
			m_Alias = "";
			m_IsValidAlias = false;
			m_Role = "";		// Implicitly initialized to "" using default contructor
			m_Reporter = "";		// Implicitly initialized to "" using default contructor
			m_NotInScenario = false;		// Implicitly initialized to false using default contructor
			m_IsValidNotInScenario = false;					

			// Init builds a new collection each time it runs, so EventValueCol never returns null
			// after construction. With no setter, callers always add to and remove from this
			// instance.
			m_EventValueCol = new XmlSimpleTypeCollection<string>("EventValue", "", Conversions.ConversionType.STR_XMLSTRING, 0, -1, null,
				WhitespaceUtils.WhitespaceRule.LTWS_preserve,
					new PrimitiveRestrictions("","-1","-1", "","","",
						"",
						"-1",
						"-1",
						"-1"));		
		}
	
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>A clone of this object</returns>
		public override object Clone()
		{
			// Built with _elementName, so a clone of an element renamed through the string
			// constructor keeps that name. The constructor's Init also gives the clone its own
			// empty EventValue collection, which the loop below fills.
			EventType clone = new EventType(_elementName);
			// Fields are copied directly, not through the setters. No restriction check or
			// whitespace step runs, and each IsValid flag is copied as it is, so a grade never set
			// on the original still throws when read on the clone. The strings are immutable, so
			// sharing them cannot let one object change the other.
			clone.m_NumericGrade = m_NumericGrade;
			clone.m_IsValidNumericGrade = m_IsValidNumericGrade;
			clone.m_StringGrade = m_StringGrade;
			clone.m_IsValidStringGrade = m_IsValidStringGrade;
			clone.m_EventId = m_EventId;
			clone.m_Lang = m_Lang;
			clone.m_IsValidLang = m_IsValidLang;
			clone.m_Alias = m_Alias;
			clone.m_IsValidAlias = m_IsValidAlias;
			clone.m_Role = m_Role;
			clone.m_Reporter = m_Reporter;
			clone.m_NotInScenario = m_NotInScenario;
			clone.m_IsValidNotInScenario = m_IsValidNotInScenario;	
	
			// Items are added one at a time to the clone's own collection, so adding or removing
			// EventValue items on one object does not affect the other.
			foreach (string xmlEventValueCol in m_EventValueCol)
				clone.m_EventValueCol.Add(xmlEventValueCol);
		
			return clone;
		}

		/// A string value that gives the namespace name of the target namespace of this object
		protected override string TargetNamespace
		{
			get
			{
				// An empty string means these elements belong to no XML namespace. Namespace below
				// returns the same empty value.
				return "";
			}
		}
	
	    #region Attributes

		/// <summary>
		/// [The value of the XML 'NumericGrade' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade",
			 Conversions.ConversionType.STR_XMLINT,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_collapse,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public int NumericGrade 
		{ 
			get 
			{
				if (m_IsValidNumericGrade == false)
					throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
				return m_NumericGrade;
			}

			set 
			{ 
				// The check runs before the flag and field are written, so if it throws, both the
				// grade and its validity stay as they were. The first argument is this attribute's
				// position among the class's attribute properties. EventType numbers them 0 to 7
				// in declaration order, from NumericGrade 0 to NotInScenario 7, so keep the
				// numbers in step when attributes are added or reordered.
				CheckAttributeRestriction(0, value);
				m_IsValidNumericGrade = true; 
				m_NumericGrade = value; 
			}
		} 

		/// <summary>
		/// Setting IsValidNumericGrade = true has the same effect as setting a NumericGrade = 0. Setting 
		/// IsValidNumericGrade = false has the same effect as setting NumericGrade = 0. Changes isValidNumericGrade 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of NumericGrade when IsValidNumericGrade = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
		public bool IsValidNumericGrade 
		{ 
			get
			{
				return m_IsValidNumericGrade;
			}

			set 
			{ 
				if (value != m_IsValidNumericGrade)
				{
					// Going through the NumericGrade setter runs the restriction check on 0, but
					// it also forces m_IsValidNumericGrade to true. The next line has to come
					// after it so the flag ends up at the requested value. Both directions clear
					// the stored grade: turning the flag on yields 0, and turning it off also
					// resets the value to 0. Assigning the flag its current value changes nothing,
					// so IsValidNumericGrade = true keeps a grade that is already set.
					NumericGrade = 0;
					m_IsValidNumericGrade = value; 
				}
			}
		} 

		/// <summary>
		/// [The value of the XML 'StringGrade' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitiveAttribute("StringGrade", "", "IsValidStringGrade",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string StringGrade 
		{ 
			get 
			{
				if (m_IsValidStringGrade == false)
					throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
				return m_StringGrade; 
			} 

			set 
			{ 
				// Here the check sees the string as passed, and WhitespaceUtils.Preserve runs
				// after it. The required attributes in this file (EventId, Role, Reporter, type,
				// fileName) run Preserve first and check the result. The flag is set only once the
				// check has returned.
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value); 
				m_IsValidStringGrade = true;
				m_StringGrade = value;
			} 
		} 

		/// <summary>
		/// Setting IsValidStringGrade = true has the same effect as setting a StringGrade = "". Setting 
		/// IsValidStringGrade = false has the same effect as setting StringGrade = "". Changes isValidStringGrade 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of StringGrade when IsValidStringGrade = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
		public bool IsValidStringGrade 
		{ 
			get
			{
				return m_IsValidStringGrade;
			}

			set 
			{ 
				if (value != m_IsValidStringGrade)
				{
					// As with IsValidNumericGrade, the StringGrade setter sets the flag to true,
					// and the line after it puts the requested value back. On any change of the
					// flag, the stored text becomes "". Assigning the flag its current value keeps
					// the existing text.
					StringGrade = "";
					m_IsValidStringGrade = value; 
				}
			}
		} 

		/// <summary>
		/// The value of the XML 'EventId' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The EventId attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("EventId", "",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string EventId 
		{ 
			get 
			{ 
				return m_EventId;
			} 
			set 
			{ 
				// Preserve runs before the check, so the check and the stored field both see the
				// preserved string. EventId has no validity flag: the getter never throws and
				// returns "" until a value is assigned.
				value = WhitespaceUtils.Preserve(value); 
				CheckAttributeRestriction(2, value);
				m_EventId = value; 
			} 
		} 

		/// <summary>
		/// [The value of the XML 'Lang' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string Lang 
		{ 
			get 
			{
				if (m_IsValidLang == false)
					throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
				return m_Lang; 
			} 

			set 
			{ 
				CheckAttributeRestriction(3, value);
				value = WhitespaceUtils.Preserve(value); 
				m_IsValidLang = true;
				m_Lang = value;
			} 
		} 

		/// <summary>
		/// Setting IsValidLang = true has the same effect as setting a Lang = "". Setting 
		/// IsValidLang = false has the same effect as setting Lang = "". Changes isValidLang 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of Lang when IsValidLang = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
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
					// The Lang setter forces m_IsValidLang to true, and the next line then applies
					// the requested flag. Any change of the flag, on or off, leaves Lang as "".
					Lang = "";
					m_IsValidLang = value; 
				}
			}
		} 

		/// <summary>
		/// [The value of the XML 'Alias' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string Alias 
		{ 
			get 
			{
				if (m_IsValidAlias == false)
					throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
				return m_Alias; 
			} 

			set 
			{ 
				CheckAttributeRestriction(4, value);
				value = WhitespaceUtils.Preserve(value); 
				m_IsValidAlias = true;
				m_Alias = value;
			} 
		} 

		/// <summary>
		/// Setting IsValidAlias = true has the same effect as setting a Alias = "". Setting 
		/// IsValidAlias = false has the same effect as setting Alias = "". Changes isValidAlias 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of Alias when IsValidAlias = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
		public bool IsValidAlias 
		{ 
			get
			{
				return m_IsValidAlias;
			}

			set 
			{ 
				if (value != m_IsValidAlias)
				{
					// The Alias setter forces m_IsValidAlias to true, and the next line then
					// applies the requested flag. Any change of the flag leaves Alias as "".
					Alias = "";
					m_IsValidAlias = value; 
				}
			}
		} 

		/// <summary>
		/// The value of the XML 'Role' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The Role attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("Role", "",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string Role 
		{ 
			get 
			{ 
				return m_Role;
			} 
			set 
			{ 
				value = WhitespaceUtils.Preserve(value); 
				CheckAttributeRestriction(5, value);
				m_Role = value; 
			} 
		} 

		/// <summary>
		/// The value of the XML 'Reporter' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The Reporter attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("Reporter", "",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string Reporter 
		{ 
			get 
			{ 
				return m_Reporter;
			} 
			set 
			{ 
				value = WhitespaceUtils.Preserve(value); 
				CheckAttributeRestriction(6, value);
				m_Reporter = value; 
			} 
		} 

		/// <summary>
		/// [The value of the XML 'NotInScenario' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitive("NotInScenario", "", "IsValidNotInScenario",
			 Conversions.ConversionType.STR_XMLBOOLEAN,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_collapse,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public bool NotInScenario 
		{ 
			get 
			{
				if (m_IsValidNotInScenario == false)
					throw new LtInvalidStateException("The Property NotInScenario is not valid. Set NotInScenarioValid = true");
				return m_NotInScenario;
			}

			set 
			{ 
				CheckAttributeRestriction(7, value);
				m_IsValidNotInScenario = true; 
				m_NotInScenario = value; 
			}
		} 

		/// <summary>
		/// Setting IsValidNotInScenario = true has the same effect as setting a NotInScenario = false. Setting 
		/// IsValidNotInScenario = false has the same effect as setting NotInScenario = false. Changes isValidNotInScenario 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of NotInScenario when IsValidNotInScenario = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
		public bool IsValidNotInScenario 
		{ 
			get
			{
				return m_IsValidNotInScenario;
			}

			set 
			{ 
				if (value != m_IsValidNotInScenario)
				{
					// The NotInScenario setter forces m_IsValidNotInScenario to true, and the next
					// line applies the requested flag. Any change of the flag leaves the stored
					// value false, so turning the flag on reads back as false, not as the previous
					// value.
					NotInScenario = false;
					m_IsValidNotInScenario = value; 
				}
			}
		} 

	    #endregion

	    #region Elements

		/// <summary>
		/// The collection of XML 'EventValue' elements. For more details see notes.
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// If no items are currently stored in the collection, you can append one by calling EventValueCol.Add(..) 
		/// or EventValueCol.New() in which case the new object will also be returned to you. 
		/// </para>
		/// </remarks>
		[ElementInfoSeqPrimCol("EventValue", "")]
		public XmlSimpleTypeCollection<string> EventValueCol 
		{ 
			get 
			{
				return m_EventValueCol;
			}
		}
	    #endregion

	    #region Content

	    #endregion

		/// <summary>A string value that gives the namespace name of the schema containing this element</summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		#pragma warning restore 1591

		/// <summary>Get the inner most class</summary>
		/// <returns>Then inner most class that can be casted to XmlObjectBase</returns>
		public override XmlObjectBase GetBase()
		{
			// This class is itself the XmlObjectBase, so the innermost object is this instance.
			return (XmlObjectBase)this;
		}

	}

	#pragma warning disable 1591

	/// <summary>
	/// Implements the &lt;evt&gt; element. &lt;evt&gt; element attributes and elements are 
	/// implemented using the Attribute and Element properties.
	/// </summary>
	public class Evt : XmlCommonBase
	{
		// Internal properties 
		protected string m_Type;
		/// <summary>
		/// msecs is a long, so it can hold up to 9,223,372,036,854,775,807 ms, about 292 million
		/// years. The fast-forward types keep their times in int.
		/// </summary>
		protected long m_Msecs;
		/// <summary>
		/// caption is the only optional attribute of evt. type and msecs are required, have no
		/// flag, and read as "" and 0 until set.
		/// </summary>
		protected bool m_IsValidCaption; // Implicitly initialized to false using default contructor
		protected string m_Caption;
		protected XmlObjectCollection<Param> m_ParamCol;


		/// <summary>
		/// Constructs a new &lt;evt&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		public Evt()
		{
			_elementName = "evt";
			Init();
		}

		/// <summary>
		/// Constructs a new &lt;evt&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		/// <param name="elementName">Sets the element name of this element. Useful if you want to change the $(XmlOverrideDistinction) property 
		/// to control the element name used when the element is serialized.</param>
		public Evt(string elementName)
		{
			_elementName = elementName;
			Init();
		}
	
		/// <summary>
		/// Initializes attributes, elements and content to their default values
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Type = "";		// Implicitly initialized to "" using default contructor
			m_Msecs = 0;		// Implicitly initialized to 0 using default contructor
			m_Caption = "";
			m_IsValidCaption = false;			

			// Recreated on every Init, so ParamCol is never null after construction. Callers
			// modify this instance, since there is no setter.
			m_ParamCol = new XmlObjectCollection<Param>("param", "", 0, -1, false);		
		}
	
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>A clone of this object</returns>
		public override object Clone()
		{
			// _elementName carries over, and Init in the constructor gives the clone an empty
			// param collection of its own.
			Evt clone = new Evt(_elementName);
			clone.m_Type = m_Type;
			clone.m_Msecs = m_Msecs;
			clone.m_Caption = m_Caption;
			clone.m_IsValidCaption = m_IsValidCaption;	
	
			// Each Param is cloned instead of added by reference, so the copy shares no Param
			// objects with the original, and editing one tree's parameters does not show in the
			// other.
			foreach (Param xmlParamCol in m_ParamCol)
				clone.m_ParamCol.Add((Param)xmlParamCol.Clone());
			return clone;
		}

		/// A string value that gives the namespace name of the target namespace of this object
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
	
	    #region Attributes

		/// <summary>
		/// The value of the XML 'type' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The type attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("type", "",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string Type 
		{ 
			get 
			{ 
				return m_Type;
			} 
			set 
			{ 
				// Preserve runs before the check, so both see the same string. type is required,
				// so the getter returns "" until set and never throws.
				value = WhitespaceUtils.Preserve(value); 
				CheckAttributeRestriction(0, value);
				m_Type = value; 
			} 
		} 

		/// <summary>
		/// The value of the XML 'msecs' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The msecs attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("msecs", "",
			 Conversions.ConversionType.STR_XMLLONG,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_collapse,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public long Msecs 
		{ 
			get 
			{ 
				return m_Msecs;
			} 
			set 
			{ 
				
				// A number gets no WhitespaceUtils.Preserve step. The only whitespace rule for
				// msecs is the collapse rule declared in its attribute metadata, which applies to
				// the text form.
				CheckAttributeRestriction(1, value);
				m_Msecs = value; 
			} 
		} 

		/// <summary>
		/// [The value of the XML 'caption' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitive("caption", "", "IsValidCaption",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string Caption 
		{ 
			get 
			{
				if (m_IsValidCaption == false)
					throw new LtInvalidStateException("The Property caption is not valid. Set captionValid = true");
				return m_Caption; 
			} 

			set 
			{ 
				// As with StringGrade, the check sees the caption as passed, and Preserve runs
				// afterwards. The flag becomes true only once the check has returned.
				CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value); 
				m_IsValidCaption = true;
				m_Caption = value;
			} 
		} 

		/// <summary>
		/// Setting IsValidCaption = true has the same effect as setting a Caption = "". Setting 
		/// IsValidCaption = false has the same effect as setting Caption = "". Changes isValidCaption 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of Caption when IsValidCaption = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
		public bool IsValidCaption 
		{ 
			get
			{
				return m_IsValidCaption;
			}

			set 
			{ 
				if (value != m_IsValidCaption)
				{
					// The Caption setter forces m_IsValidCaption to true, and the next line
					// applies the requested flag. Any change of the flag leaves Caption as "".
					Caption = "";
					m_IsValidCaption = value; 
				}
			}
		} 

	    #endregion

	    #region Elements

		/// <summary>
		/// The collection of XML 'param' elements. For more details see notes.
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// If no items are currently stored in the collection, you can append one by calling ParamCol.Add(..) 
		/// or ParamCol.New() in which case the new object will also be returned to you. 
		/// </para>
		/// </remarks>
		[ElementInfoSeqClsCol("param", "", XmlObjectBase.XmlElementType.ELT_NORMAL)]
		public XmlObjectCollection<Param> ParamCol 
		{ 
			get 
			{
				return m_ParamCol;
			}
		}
	    #endregion

	    #region Content

	    #endregion

		/// <summary>A string value that gives the namespace name of the schema containing this element</summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		#pragma warning restore 1591

		/// <summary>Get the inner most class</summary>
		/// <returns>Then inner most class that can be casted to XmlObjectBase</returns>
		public override XmlObjectBase GetBase()
		{
			return (XmlObjectBase)this;
		}

	}

	#pragma warning disable 1591

	// 
	// class definitions for element declarations
	//
	/// <summary>
	/// Implements the &lt;externalFile&gt; element. Use this class to create a root &lt;externalFile&gt; element that 
	/// can be serialized to a .xml document. &lt;externalFile&gt; element attributes and elements are 
	/// implemented using the Attribute and Element properties.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ST_NORMAL, XmlObjectBase.XmlElementType.ELT_NORMAL, "externalFile", "", true, false)]
	public class ExternalFile : XmlCommonBase
	{
		// Internal properties 
		protected string m_FileName;


		/// <summary>
		/// Constructs a new &lt;externalFile&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		public ExternalFile()
		{
			_elementName = "externalFile";
			Init();
		}

		/// <summary>
		/// Constructs a new &lt;externalFile&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		/// <param name="elementName">Sets the element name of this element. Useful if you want to change the $(XmlOverrideDistinction) property 
		/// to control the element name used when the element is serialized.</param>
		public ExternalFile(string elementName)
		{
			_elementName = elementName;
			Init();
		}
	
		/// <summary>
		/// Initializes attributes, elements and content to their default values
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_FileName = "";		// Implicitly initialized to "" using default contructor
		}
	
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>A clone of this object</returns>
		public override object Clone()
		{
			// The only state is the file name, so copying that one field gives a complete clone.
			// The name passes through to the constructor as well.
			ExternalFile clone = new ExternalFile(_elementName);
			clone.m_FileName = m_FileName;
			return clone;
		}

		/// A string value that gives the namespace name of the target namespace of this object
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
	
	    #region Attributes

		/// <summary>
		/// The value of the XML 'fileName' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The fileName attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("fileName", "",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string FileName 
		{ 
			get 
			{ 
				return m_FileName;
			} 
			set 
			{ 
				// The file name is stored as text after Preserve and the check. Nothing here
				// checks that the file exists.
				value = WhitespaceUtils.Preserve(value); 
				CheckAttributeRestriction(0, value);
				m_FileName = value; 
			} 
		} 

	    #endregion

	    #region Elements

	    #endregion

	    #region Content

	    #endregion

		/// <summary>A string value that gives the namespace name of the schema containing this element</summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		#pragma warning restore 1591

		/// <summary>Get the inner most class</summary>
		/// <returns>Then inner most class that can be casted to XmlObjectBase</returns>
		public override XmlObjectBase GetBase()
		{
			return (XmlObjectBase)this;
		}

	}

	#pragma warning disable 1591

	// 
	// class definitions for element declarations
	//

	/// <summary>
	/// Implements the &lt;FastForwardStartType&gt; element. Use this class to create a root &lt;FastForwardStartType&gt; element that 
	/// can be serialized to a .xml document. &lt;FastForwardStartType&gt; element attributes and elements are 
	/// implemented using the Attribute and Element properties.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ST_NORMAL, XmlObjectBase.XmlElementType.ELT_NORMAL, "FastForwardStartType", "", true, false)]
	public class FastForwardStartType : XmlCommonBase
	{
		// Internal properties 
		protected int m_Seconds;
		protected string m_Reporter;


		/// <summary>
		/// Constructs a new &lt;FastForwardStartType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		public FastForwardStartType()
		{
			_elementName = "FastForwardStartType";
			Init();
		}

		/// <summary>
		/// Constructs a new &lt;FastForwardStartType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		/// <param name="elementName">Sets the element name of this element. Useful if you want to change the $(XmlOverrideDistinction) property 
		/// to control the element name used when the element is serialized.</param>
		public FastForwardStartType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
	
		/// <summary>
		/// Initializes attributes, elements and content to their default values
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Seconds = 0;		// Implicitly initialized to 0 using default contructor
			m_Reporter = "";		// Implicitly initialized to "" using default contructor
		}
	
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>A clone of this object</returns>
		public override object Clone()
		{
			// Both attributes are copied directly through their fields, so the clone skips the
			// restriction checks.
			FastForwardStartType clone = new FastForwardStartType(_elementName);
			clone.m_Seconds = m_Seconds;
			clone.m_Reporter = m_Reporter;
			return clone;
		}

		/// A string value that gives the namespace name of the target namespace of this object
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
	
	    #region Attributes

		/// <summary>
		/// The value of the XML 'Seconds' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The Seconds attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("Seconds", "",
			 Conversions.ConversionType.STR_XMLINT,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_collapse,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public int Seconds 
		{ 
			get 
			{ 
				return m_Seconds;
			} 
			set 
			{ 
				
				// Seconds is an int. The largest storable value is 2,147,483,647 s, roughly 68
				// years, and negative values are not excluded by anything shown here.
				CheckAttributeRestriction(0, value);
				m_Seconds = value; 
			} 
		} 

		/// <summary>
		/// The value of the XML 'Reporter' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The Reporter attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("Reporter", "",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string Reporter 
		{ 
			get 
			{ 
				return m_Reporter;
			} 
			set 
			{ 
				// Preserve runs before the check, so both see the preserved string. Reporter is
				// required and reads as "" until it is assigned.
				value = WhitespaceUtils.Preserve(value); 
				CheckAttributeRestriction(1, value);
				m_Reporter = value; 
			} 
		} 

	    #endregion

	    #region Elements

	    #endregion

	    #region Content

	    #endregion

		/// <summary>A string value that gives the namespace name of the schema containing this element</summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		#pragma warning restore 1591

		/// <summary>Get the inner most class</summary>
		/// <returns>Then inner most class that can be casted to XmlObjectBase</returns>
		public override XmlObjectBase GetBase()
		{
			return (XmlObjectBase)this;
		}

	}

	#pragma warning disable 1591

	// 
	// class definitions for element declarations
	//

	/// <summary>
	/// Implements the &lt;FastForwardStopType&gt; element. Use this class to create a root &lt;FastForwardStopType&gt; element that 
	/// can be serialized to a .xml document. &lt;FastForwardStopType&gt; element attributes and elements are 
	/// implemented using the Attribute and Element properties.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ST_NORMAL, XmlObjectBase.XmlElementType.ELT_NORMAL, "FastForwardStopType", "", true, false)]
	public class FastForwardStopType : XmlCommonBase
	{
		// Internal properties 
		protected int m_Seconds;
		/// <summary>
		/// An int, so the largest elapsed time this can hold is 2,147,483,647 ms, about 24.8 days.
		/// A caller holding milliseconds in a long, such as Evt.Msecs, has to narrow the value
		/// before assigning it.
		/// </summary>
		protected int m_ReallyElapsed_msec;


		/// <summary>
		/// Constructs a new &lt;FastForwardStopType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		public FastForwardStopType()
		{
			_elementName = "FastForwardStopType";
			Init();
		}

		/// <summary>
		/// Constructs a new &lt;FastForwardStopType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		/// <param name="elementName">Sets the element name of this element. Useful if you want to change the $(XmlOverrideDistinction) property 
		/// to control the element name used when the element is serialized.</param>
		public FastForwardStopType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
	
		/// <summary>
		/// Initializes attributes, elements and content to their default values
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Seconds = 0;		// Implicitly initialized to 0 using default contructor
			m_ReallyElapsed_msec = 0;		// Implicitly initialized to 0 using default contructor
		}
	
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>A clone of this object</returns>
		public override object Clone()
		{
			// Both attributes are copied directly through their fields, so the clone skips the
			// restriction checks.
			FastForwardStopType clone = new FastForwardStopType(_elementName);
			clone.m_Seconds = m_Seconds;
			clone.m_ReallyElapsed_msec = m_ReallyElapsed_msec;
			return clone;
		}

		/// A string value that gives the namespace name of the target namespace of this object
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
	
	    #region Attributes

		/// <summary>
		/// The value of the XML 'Seconds' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The Seconds attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("Seconds", "",
			 Conversions.ConversionType.STR_XMLINT,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_collapse,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public int Seconds 
		{ 
			get 
			{ 
				return m_Seconds;
			} 
			set 
			{ 
				
				// Same int range as FastForwardStartType.Seconds. The two classes declare their
				// Seconds attribute separately, so a change to one does not reach the other.
				CheckAttributeRestriction(0, value);
				m_Seconds = value; 
			} 
		} 

		/// <summary>
		/// The value of the XML 'ReallyElapsed_msec' attribute (See notes)
		/// </summary>
		/// <remarks>
		/// <para>
		/// The ReallyElapsed_msec attribute is required (See Also Init())
		/// </para>
		/// </remarks>
	
		[AttributeInfoPrimitive("ReallyElapsed_msec", "",
			 Conversions.ConversionType.STR_XMLINT,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_collapse,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public int ReallyElapsed_msec 
		{ 
			get 
			{ 
				return m_ReallyElapsed_msec;
			} 
			set 
			{ 
				
				CheckAttributeRestriction(1, value);
				m_ReallyElapsed_msec = value; 
			} 
		} 

	    #endregion

	    #region Elements

	    #endregion

	    #region Content

	    #endregion

		/// <summary>A string value that gives the namespace name of the schema containing this element</summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		#pragma warning restore 1591

		/// <summary>Get the inner most class</summary>
		/// <returns>Then inner most class that can be casted to XmlObjectBase</returns>
		public override XmlObjectBase GetBase()
		{
			return (XmlObjectBase)this;
		}

	}

	#pragma warning disable 1591
	/// <summary>
	/// Implements the &lt;GradeableLogItemType&gt; element. Use this class to create a root &lt;GradeableLogItemType&gt; element that 
	/// can be serialized to a .xml document. &lt;GradeableLogItemType&gt; element attributes and elements are 
	/// implemented using the Attribute and Element properties.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ST_NORMAL, XmlObjectBase.XmlElementType.ELT_NORMAL, "GradeableLogItemType", "", true, true)]
	public class GradeableLogItemType : XmlCommonBase, IGradeableLogItemType
	{
		// Internal properties 
		protected bool m_IsValidNumericGrade; // Implicitly initialized to false using default contructor
		/// <summary>
		/// Same grade pair and rules as EventType, where the flag decides presence and the getter
		/// throws while it is false. Keep the two classes consistent, since both implement
		/// IGradeableLogItemType.
		/// </summary>
		protected int m_NumericGrade;
		protected bool m_IsValidStringGrade; // Implicitly initialized to false using default contructor
		protected string m_StringGrade;


		/// <summary>
		/// Constructs a new &lt;GradeableLogItemType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		public GradeableLogItemType()
		{
			_elementName = "GradeableLogItemType";
			Init();
		}

		/// <summary>
		/// Constructs a new &lt;GradeableLogItemType&gt; object. 
		/// Child objects are not initialized so contain default values and/or empty arrays.
		/// </summary>
		/// <param name="elementName">Sets the element name of this element. Useful if you want to change the $(XmlOverrideDistinction) property 
		/// to control the element name used when the element is serialized.</param>
		public GradeableLogItemType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
	
		/// <summary>
		/// Initializes attributes, elements and content to their default values
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_NumericGrade = 0;
			m_IsValidNumericGrade = false;
			m_StringGrade = "";
			m_IsValidStringGrade = false;	
		}
	
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>A clone of this object</returns>
		public override object Clone()
		{
			// Flags are copied together with their values, so the clone reports the same presence
			// for each grade as the original. Reading an unset grade on the clone throws just as
			// it does on the original.
			GradeableLogItemType clone = new GradeableLogItemType(_elementName);
			clone.m_NumericGrade = m_NumericGrade;
			clone.m_IsValidNumericGrade = m_IsValidNumericGrade;
			clone.m_StringGrade = m_StringGrade;
			clone.m_IsValidStringGrade = m_IsValidStringGrade;	
	
			return clone;
		}

		/// A string value that gives the namespace name of the target namespace of this object
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}
	
	    #region Attributes

		/// <summary>
		/// [The value of the XML 'NumericGrade' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade",
			 Conversions.ConversionType.STR_XMLINT,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_collapse,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public int NumericGrade 
		{ 
			get 
			{
				if (m_IsValidNumericGrade == false)
					throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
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
		/// Setting IsValidNumericGrade = true has the same effect as setting a NumericGrade = 0. Setting 
		/// IsValidNumericGrade = false has the same effect as setting NumericGrade = 0. Changes isValidNumericGrade 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of NumericGrade when IsValidNumericGrade = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
		public bool IsValidNumericGrade 
		{ 
			get
			{
				return m_IsValidNumericGrade;
			}

			set 
			{ 
				if (value != m_IsValidNumericGrade)
				{
					// Same ordering as in EventType: the NumericGrade setter sets the flag to
					// true, and the following line restores the requested flag. Both directions
					// reset the grade to 0.
					NumericGrade = 0;
					m_IsValidNumericGrade = value; 
				}
			}
		} 

		/// <summary>
		/// [The value of the XML 'StringGrade' attribute (See notes) ].
		/// </summary>
		/// <remarks>
		/// If using generated C# classes with this property, $(SchemaName) remembers whether you have 
		/// assigned values to optional attributes. If an optional attribute has not been assigned a value 
		/// a query to $(LTname) returns false and accessing its property will throw an $(XmlObjectSerializerException). Additionally, 
		/// $(LTnameParam) checks that the value you passed to any optional attribute falls within any bounds defined 
		/// in the schema using any minInclusive, maxExclusive, length etc properties.
		/// </remarks>
	
		[AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade",
			 Conversions.ConversionType.STR_XMLSTRING,
			 null,
			 WhitespaceUtils.WhitespaceRule.LTWS_preserve,
			 null,
			 "",
					"-1",
					"-1",
					"",
					"",
					"",
					"",
					"-1",
					"-1",
					"-1")]

		public string StringGrade 
		{ 
			get 
			{
				if (m_IsValidStringGrade == false)
					throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
				return m_StringGrade; 
			} 

			set 
			{ 
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value); 
				m_IsValidStringGrade = true;
				m_StringGrade = value;
			} 
		} 

		/// <summary>
		/// Setting IsValidStringGrade = true has the same effect as setting a StringGrade = "". Setting 
		/// IsValidStringGrade = false has the same effect as setting StringGrade = "". Changes isValidStringGrade 
		/// from false to true. 
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Attempting to read the value of StringGrade when IsValidStringGrade = false will result in an exception being thrown. 
		/// </para>
		/// </remarks>	
		public bool IsValidStringGrade 
		{ 
			get
			{
				return m_IsValidStringGrade;
			}

			set 
			{ 
				if (value != m_IsValidStringGrade)
				{
					// The StringGrade setter sets the flag to true, and the following line
					// restores the requested flag. Both directions reset the text to "".
					StringGrade = "";
					m_IsValidStringGrade = value; 
				}
			}
		} 

	    #endregion

	    #region Elements

	    #endregion

	    #region Content

	    #endregion

		/// <summary>A string value that gives the namespace name of the schema containing this element</summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		#pragma warning restore 1591

		/// <summary>Get the inner most class</summary>
		/// <returns>Then inner most class that can be casted to XmlObjectBase</returns>
		public override XmlObjectBase GetBase()
		{
			return (XmlObjectBase)this;
		}

	}

	#pragma warning restore 1591
}
