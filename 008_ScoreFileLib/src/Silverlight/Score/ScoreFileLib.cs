/*
 * Holds an in-memory tree for a score-category XML layout: a category list with optional column
 * titles, categories that can nest further lists, grade lists with pass limits, and a one-of
 * holder for two metric element types. Every class follows the same lifecycle: each constructor
 * sets the element name and calls Init, which resets all fields and creates fresh child
 * collections. Optional attributes are stored as value-and-flag pairs, and their getters throw
 * while the flag is false. Clone rebuilds each object through its named constructor and then
 * deep-clones every child, so a copied tree shares no child objects with its source.
 */
using System;

using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.ScoreFileLib
{
	// Class representing ScoreCategoriesType
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.NotNil, "ScoreCategoriesType", "", 
	true /*fOrdered*/, false /*fIntermixed*/, ConversionType.Default, null, false)]
	public class ScoreCategoriesType : XmlCommonBase
	{
		/// <summary>
		/// Each optional attribute uses two fields: a flag saying whether it is present and the
		/// stored value. The value field can hold a default while the flag is false, and the getter
		/// refuses to return it then.
		/// </summary>
		protected bool m_IsValidScoreModelName;
		protected System.String m_ScoreModelName;
		protected bool m_IsValidMetricDisplayNameTitle;
		protected System.String m_MetricDisplayNameTitle;
		protected bool m_IsValidMetricValueAndUnitTitle;
		protected System.String m_MetricValueAndUnitTitle;
		protected bool m_IsValidMetricCommentTitle;
		protected System.String m_MetricCommentTitle;
		/// <summary>
		/// List of ScoreCategory children. Only the property getter exposes it, so callers change
		/// its contents in place rather than replacing it.
		/// </summary>
		protected XmlObjectCollection<ScoreCategoryType>  m_ScoreCategoryCol;
		
		//--------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------
		public ScoreCategoriesType()
		{		
			// The parameterless form names the element after the type itself; a parent holding
			// this object under another tag uses the string overload instead.
			_elementName = "ScoreCategoriesType";			
			Init();
		}
		
		/// <summary>
		/// Clone calls this overload with the current _elementName, so a copy keeps the tag its
		/// source was stored under.
		/// </summary>
		public ScoreCategoriesType(string elementName)
		{		
			_elementName = elementName;			
			Init();
		}
		
		//-------------------------------------------------------------
		// Init
		//-------------------------------------------------------------
		protected override void Init()
		{
			// Init resets this static registration field on every construction, for every class in
			// this document.
			Registration.iRegistrationIndicator = 0;
			// All four optional title attributes start as empty strings with their flags cleared,
			// so reading any of them before it is set throws.
			m_ScoreModelName = "";// optional attribute, default value		
			m_IsValidScoreModelName = false;
			m_MetricDisplayNameTitle = "";// optional attribute, default value		
			m_IsValidMetricDisplayNameTitle = false;
			m_MetricValueAndUnitTitle = "";// optional attribute, default value		
			m_IsValidMetricValueAndUnitTitle = false;
			m_MetricCommentTitle = "";// optional attribute, default value		
			m_IsValidMetricCommentTitle = false;
			// A new collection is built on every Init, so two instances never share a list. The
			// bounds 1 and -1 are passed to the collection here, unlike the choice collection in
			// ScoreCategoryType.
			m_ScoreCategoryCol = new XmlObjectCollection<ScoreCategoryType>("ScoreCategory", "", 1, -1, false);
		}
		
		//-------------------------------------------------------------
		// Clone
		//-------------------------------------------------------------
		public override object Clone()
		{
			// The new object's constructor already ran Init, so the target collection is empty
			// before the loop fills it. Copying the string fields shares the references, which is
			// harmless because strings are immutable.
			ScoreCategoriesType d = new ScoreCategoriesType(_elementName);
			d.m_ScoreModelName = m_ScoreModelName;
			d.m_IsValidScoreModelName = m_IsValidScoreModelName;
			d.m_MetricDisplayNameTitle = m_MetricDisplayNameTitle;
			d.m_IsValidMetricDisplayNameTitle = m_IsValidMetricDisplayNameTitle;
			d.m_MetricValueAndUnitTitle = m_MetricValueAndUnitTitle;
			d.m_IsValidMetricValueAndUnitTitle = m_IsValidMetricValueAndUnitTitle;
			d.m_MetricCommentTitle = m_MetricCommentTitle;
			d.m_IsValidMetricCommentTitle = m_IsValidMetricCommentTitle;
			// Each category is cloned rather than re-added. ScoreCategoryType.Clone in turn clones
			// its own sub-lists, so the whole category tree below this node is duplicated.
			foreach (ScoreCategoryType item in m_ScoreCategoryCol)
				d.m_ScoreCategoryCol.Add((ScoreCategoryType)item.Clone());
			return d;
		}
		
		//--------------------------------------------------------------
		// Target namespace
		//--------------------------------------------------------------
		protected override string TargetNamespace
		{
			get
			{									
				// An empty target namespace, together with the empty Namespace override below,
				// puts these elements in no namespace.
				return @"";
			}
		}
		
		//--------------------------------------------------------------
		// Attributes
		//--------------------------------------------------------------
		[AttributeInfoPrimitive("ScoreModelName", "", "IsValidScoreModelName",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String ScoreModelName
		{
			// Reading while the flag is false raises LtInvalidStateException instead of returning
			// the stored empty string. Callers should test IsValidScoreModelName first.
			get
			{
				if (!m_IsValidScoreModelName)
				{
					throw new LtInvalidStateException("The Property ScoreModelName is not valid. Set ScoreModelNameValid = true");
				}
				return m_ScoreModelName;					
			}
			// The restriction check sees the value as passed in, before the whitespace Preserve
			// rule is applied. Only after both steps does the flag become true, so a rejected
			// value leaves the old state untouched.
			set
			{
				// The first argument is this attribute's position: these four attributes use 0 to
				// 3 in declaration order. Keep the numbers matched if attributes are added or
				// reordered.
				base.CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidScoreModelName = true;
				m_ScoreModelName = value;
			}
		}
	
		public bool IsValidScoreModelName
		{
			get { return m_IsValidScoreModelName; }
			// Nothing happens when the flag already has the requested value. When it changes, the
			// value is first reset through the property setter and then the flag is forced. For
			// example, going from true to false stores "" and leaves the flag false; going from
			// false to true stores "" and leaves the flag true.
			set
			{
				if (value != m_IsValidScoreModelName)
				{
					// Assigning through the property, not the field, runs the restriction check on
					// "" and briefly sets the flag true. The next line then overwrites the flag
					// with the requested value.
					ScoreModelName = "";// default
					m_IsValidScoreModelName = value;
				}
			}
		}
		/// <summary>
		/// Same pattern as ScoreModelName: the getter throws until the attribute is set or the flag
		/// is raised, and the restriction index is 1.
		/// </summary>
		[AttributeInfoPrimitive("MetricDisplayNameTitle", "", "IsValidMetricDisplayNameTitle",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String MetricDisplayNameTitle
		{
			get
			{
				if (!m_IsValidMetricDisplayNameTitle)
				{
					throw new LtInvalidStateException("The Property MetricDisplayNameTitle is not valid. Set MetricDisplayNameTitleValid = true");
				}
				return m_MetricDisplayNameTitle;					
			}
			set
			{
				base.CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMetricDisplayNameTitle = true;
				m_MetricDisplayNameTitle = value;
			}
		}
	
		/// <summary>
		/// Clearing this flag also resets the stored title to "", so a later re-enable starts from
		/// an empty title rather than the old text.
		/// </summary>
		public bool IsValidMetricDisplayNameTitle
		{
			get { return m_IsValidMetricDisplayNameTitle; }
			set
			{
				if (value != m_IsValidMetricDisplayNameTitle)
				{
					MetricDisplayNameTitle = "";// default
					m_IsValidMetricDisplayNameTitle = value;
				}
			}
		}
		/// <summary>
		/// Third optional title, restriction index 2. It follows the same flag-guarded get and set
		/// rules as the two titles above.
		/// </summary>
		[AttributeInfoPrimitive("MetricValueAndUnitTitle", "", "IsValidMetricValueAndUnitTitle",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String MetricValueAndUnitTitle
		{
			get
			{
				if (!m_IsValidMetricValueAndUnitTitle)
				{
					throw new LtInvalidStateException("The Property MetricValueAndUnitTitle is not valid. Set MetricValueAndUnitTitleValid = true");
				}
				return m_MetricValueAndUnitTitle;					
			}
			set
			{
				base.CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMetricValueAndUnitTitle = true;
				m_MetricValueAndUnitTitle = value;
			}
		}
	
		/// <summary>
		/// Toggling works as for IsValidScoreModelName: only a real change resets the value to "".
		/// </summary>
		public bool IsValidMetricValueAndUnitTitle
		{
			get { return m_IsValidMetricValueAndUnitTitle; }
			set
			{
				if (value != m_IsValidMetricValueAndUnitTitle)
				{
					MetricValueAndUnitTitle = "";// default
					m_IsValidMetricValueAndUnitTitle = value;
				}
			}
		}
		/// <summary>
		/// Fourth optional title, restriction index 3.
		/// </summary>
		[AttributeInfoPrimitive("MetricCommentTitle", "", "IsValidMetricCommentTitle",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String MetricCommentTitle
		{
			get
			{
				if (!m_IsValidMetricCommentTitle)
				{
					throw new LtInvalidStateException("The Property MetricCommentTitle is not valid. Set MetricCommentTitleValid = true");
				}
				return m_MetricCommentTitle;					
			}
			set
			{
				base.CheckAttributeRestriction(3, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMetricCommentTitle = true;
				m_MetricCommentTitle = value;
			}
		}
	
		/// <summary>
		/// Setting this to its current value does nothing, so an existing comment title is kept
		/// when true is assigned again.
		/// </summary>
		public bool IsValidMetricCommentTitle
		{
			get { return m_IsValidMetricCommentTitle; }
			set
			{
				if (value != m_IsValidMetricCommentTitle)
				{
					MetricCommentTitle = "";// default
					m_IsValidMetricCommentTitle = value;
				}
			}
		}
		//--------------------------------------------------------------
		// Elements
		//--------------------------------------------------------------
		[ElementInfoSeqClsCol("ScoreCategory", "", XmlElementType.NotNil)]
		public XmlObjectCollection<ScoreCategoryType>  ScoreCategoryCol
		{
			// There is no setter, so the list object itself lives as long as this instance; use
			// the collection's own methods to add or remove categories.
			get { return m_ScoreCategoryCol; }	
			// No setter for array.
		}
		//--------------------------------------------------------------
		// Base class information
		//--------------------------------------------------------------
		public override string Namespace {get {return "";}}			
		
		/// <summary>
		/// This type has no separate base object, so it returns itself.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		
		
		
	} // End ScoreCategoriesType
	

	// Class representing ScoreCategoryGradesType
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.NotNil, "ScoreCategoryGradesType", "", 
	true /*fOrdered*/, false /*fIntermixed*/, ConversionType.Default, null, false)]
	public class ScoreCategoryGradesType : XmlCommonBase
	{
		/// <summary>
		/// The only content of this type is its list of Grade children; it has no attributes.
		/// </summary>
		protected XmlObjectCollection<ScoreCategoryGradeType>  m_GradeCol;
		
		//--------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------
		public ScoreCategoryGradesType()
		{		
			_elementName = "ScoreCategoryGradesType";			
			Init();
		}
		
		public ScoreCategoryGradesType(string elementName)
		{		
			_elementName = elementName;			
			Init();
		}
		
		//-------------------------------------------------------------
		// Init
		//-------------------------------------------------------------
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// A fresh, empty Grade list is built for each instance, with the same 1 and -1 bounds
			// as the category list.
			m_GradeCol = new XmlObjectCollection<ScoreCategoryGradeType>("Grade", "", 1, -1, false);
		}
		
		//-------------------------------------------------------------
		// Clone
		//-------------------------------------------------------------
		public override object Clone()
		{
			// Each grade is deep-cloned, so pass limits inside the copied grades are separate
			// objects too.
			ScoreCategoryGradesType d = new ScoreCategoryGradesType(_elementName);
			foreach (ScoreCategoryGradeType item in m_GradeCol)
				d.m_GradeCol.Add((ScoreCategoryGradeType)item.Clone());
			return d;
		}
		
		//--------------------------------------------------------------
		// Target namespace
		//--------------------------------------------------------------
		protected override string TargetNamespace
		{
			get
			{									
				return @"";
			}
		}
		
		//--------------------------------------------------------------
		// Attributes
		//--------------------------------------------------------------
		//--------------------------------------------------------------
		// Elements
		//--------------------------------------------------------------
		[ElementInfoSeqClsCol("Grade", "", XmlElementType.NotNil)]
		public XmlObjectCollection<ScoreCategoryGradeType>  GradeCol
		{
			get { return m_GradeCol; }	
			// No setter for array.
		}
		//--------------------------------------------------------------
		// Base class information
		//--------------------------------------------------------------
		public override string Namespace {get {return "";}}			
		
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		
		
		
	} // End ScoreCategoryGradesType
	

	// Class representing ScoreCategoryGradeType
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.NotNil, "ScoreCategoryGradeType", "", 
	true /*fOrdered*/, false /*fIntermixed*/, ConversionType.Default, null, false)]
	public class ScoreCategoryGradeType : XmlCommonBase
	{
		/// <summary>
		/// Grade is required, so it has no flag: it always reads back, as "" until assigned. The
		/// other two attributes are flag-guarded.
		/// </summary>
		protected System.String m_Grade;
		protected bool m_IsValidGradeComment;
		protected System.String m_GradeComment;
		protected bool m_IsValidGradeColor_RGB;
		protected System.String m_GradeColor_RGB;
		protected XmlObjectCollection<PercentageLimitType>  m_PassLimitsCol;
		
		//--------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------
		public ScoreCategoryGradeType()
		{		
			_elementName = "ScoreCategoryGradeType";			
			Init();
		}
		
		public ScoreCategoryGradeType(string elementName)
		{		
			_elementName = elementName;			
			Init();
		}
		
		//-------------------------------------------------------------
		// Init
		//-------------------------------------------------------------
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The required Grade starts as ""; the optional comment and colour start empty with
			// their flags cleared.
			m_Grade = "";// required attribute, default value		
			m_GradeComment = "";// optional attribute, default value		
			m_IsValidGradeComment = false;
			m_GradeColor_RGB = "";// optional attribute, default value		
			m_IsValidGradeColor_RGB = false;
			// A fresh PassLimits list is created per instance.
			m_PassLimitsCol = new XmlObjectCollection<PercentageLimitType>("PassLimits", "", 1, -1, false);
		}
		
		//-------------------------------------------------------------
		// Clone
		//-------------------------------------------------------------
		public override object Clone()
		{
			// The clone copies the required Grade directly and the optional pairs with their
			// flags, then deep-clones every pass limit.
			ScoreCategoryGradeType d = new ScoreCategoryGradeType(_elementName);
			d.m_Grade = m_Grade;
			d.m_GradeComment = m_GradeComment;
			d.m_IsValidGradeComment = m_IsValidGradeComment;
			d.m_GradeColor_RGB = m_GradeColor_RGB;
			d.m_IsValidGradeColor_RGB = m_IsValidGradeColor_RGB;
			foreach (PercentageLimitType item in m_PassLimitsCol)
				d.m_PassLimitsCol.Add((PercentageLimitType)item.Clone());
			return d;
		}
		
		//--------------------------------------------------------------
		// Target namespace
		//--------------------------------------------------------------
		protected override string TargetNamespace
		{
			get
			{									
				return @"";
			}
		}
		
		//--------------------------------------------------------------
		// Attributes
		//--------------------------------------------------------------
		[AttributeInfoPrimitive("Grade", "",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String Grade
		{
			// As a required attribute, Grade never throws on read.
			get { return m_Grade; }	
			set { 
				// Unlike the optional setters, required setters apply Preserve before the
				// restriction check at index 0. The check therefore sees the processed value.
				value = WhitespaceUtils.Preserve(value);
				base.CheckAttributeRestriction(0, value); 
				m_Grade = value; 
			}
		}
		/// <summary>
		/// Optional comment, restriction index 1. Reading it throws while IsValidGradeComment is
		/// false.
		/// </summary>
		[AttributeInfoPrimitive("GradeComment", "", "IsValidGradeComment",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String GradeComment
		{
			get
			{
				if (!m_IsValidGradeComment)
				{
					throw new LtInvalidStateException("The Property GradeComment is not valid. Set GradeCommentValid = true");
				}
				return m_GradeComment;					
			}
			set
			{
				base.CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidGradeComment = true;
				m_GradeComment = value;
			}
		}
	
		/// <summary>
		/// Turning the flag off stores "" through the property first, then clears the flag, so the
		/// previous comment text is lost.
		/// </summary>
		public bool IsValidGradeComment
		{
			get { return m_IsValidGradeComment; }
			set
			{
				if (value != m_IsValidGradeComment)
				{
					GradeComment = "";// default
					m_IsValidGradeComment = value;
				}
			}
		}
		/// <summary>
		/// Optional colour string, restriction index 2. It is kept as text with whitespace
		/// preserved; no colour parsing happens here.
		/// </summary>
		[AttributeInfoPrimitive("GradeColor_RGB", "", "IsValidGradeColor_RGB",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String GradeColor_RGB
		{
			get
			{
				if (!m_IsValidGradeColor_RGB)
				{
					throw new LtInvalidStateException("The Property GradeColor_RGB is not valid. Set GradeColor_RGBValid = true");
				}
				return m_GradeColor_RGB;					
			}
			set
			{
				base.CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidGradeColor_RGB = true;
				m_GradeColor_RGB = value;
			}
		}
	
		/// <summary>
		/// Same toggle rule as IsValidGradeComment: a change of flag always resets the colour to
		/// "".
		/// </summary>
		public bool IsValidGradeColor_RGB
		{
			get { return m_IsValidGradeColor_RGB; }
			set
			{
				if (value != m_IsValidGradeColor_RGB)
				{
					GradeColor_RGB = "";// default
					m_IsValidGradeColor_RGB = value;
				}
			}
		}
		//--------------------------------------------------------------
		// Elements
		//--------------------------------------------------------------
		[ElementInfoSeqClsCol("PassLimits", "", XmlElementType.NotNil)]
		public XmlObjectCollection<PercentageLimitType>  PassLimitsCol
		{
			// Read-only handle to the PassLimits list; add entries through the collection itself.
			get { return m_PassLimitsCol; }	
			// No setter for array.
		}
		//--------------------------------------------------------------
		// Base class information
		//--------------------------------------------------------------
		public override string Namespace {get {return "";}}			
		
		/// <summary>
		/// Returns itself, as in the other classes here.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		
		
		
	} // End ScoreCategoryGradeType
	
	// Class representing ScoreCategoryType
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.NotNil, "ScoreCategoryType", "", 
	true /*fOrdered*/, false /*fIntermixed*/, ConversionType.Default, null, false)]
	public class ScoreCategoryType : XmlCommonBase
	{
		/// <summary>
		/// Tag and PositiveScores are required attributes. Name, Description and LogFilterLevel are
		/// noted as optional in Init but have no flag, so they always read back a value. Only
		/// FactorToParent_Percent is flag-guarded.
		/// </summary>
		protected System.String m_ScoreCategoryTag;
		protected bool m_PositiveScores;
		protected System.String m_Name;
		protected System.String m_Description;
		/// <summary>
		/// An unsigned 32-bit field, so negative levels cannot be stored; it defaults to 0.
		/// </summary>
		protected System.UInt32 m_LogFilterLevel;
		protected bool m_IsValidFactorToParent_Percent;
		protected System.UInt32 m_FactorToParent_Percent;
		/// <summary>
		/// A null value means the optional SubScoreCategories element is absent. When it is
		/// present, the tree recurses through ScoreCategoriesType back into more ScoreCategoryType
		/// nodes.
		/// </summary>
		protected ScoreCategoriesType m_SubScoreCategories;
		/// <summary>
		/// Holds the metric choices, each entry being one ScoreCategoryType_Choice.
		/// </summary>
		protected XmlObjectCollection<ScoreCategoryType_Choice>  m_ScoreCategoryType_ChoiceCol;
		
		//--------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------
		public ScoreCategoryType()
		{		
			_elementName = "ScoreCategoryType";			
			Init();
		}
		
		public ScoreCategoryType(string elementName)
		{		
			_elementName = elementName;			
			Init();
		}
		
		//-------------------------------------------------------------
		// Init
		//-------------------------------------------------------------
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// Required attributes get plain defaults: "" for the tag and false for PositiveScores.
			m_ScoreCategoryTag = "";// required attribute, default value		
			m_PositiveScores = false;// required attribute, default value		
			m_Name = "";// optional attribute, default value		
			m_Description = "";// optional attribute, default value		
			m_LogFilterLevel = 0;// optional attribute, default value		
			// The factor defaults to 0 with its flag cleared, so reading it throws until it is
			// set.
			m_FactorToParent_Percent = 0;// optional attribute, default value		
			m_IsValidFactorToParent_Percent = false;
			m_SubScoreCategories = null;
			// Unlike the other lists here, this one is built with 0 and -1 and a final true
			// argument.
			m_ScoreCategoryType_ChoiceCol = new XmlObjectCollection<ScoreCategoryType_Choice>("ScoreCategoryType_Choice", "", 0, -1, true);
		}
		
		//-------------------------------------------------------------
		// Clone
		//-------------------------------------------------------------
		public override object Clone()
		{
			// Nested sub-categories and every choice entry are cloned, so copying one category
			// copies its whole subtree.
			ScoreCategoryType d = new ScoreCategoryType(_elementName);
			d.m_ScoreCategoryTag = m_ScoreCategoryTag;
			d.m_PositiveScores = m_PositiveScores;
			d.m_Name = m_Name;
			d.m_Description = m_Description;
			d.m_LogFilterLevel = m_LogFilterLevel;
			d.m_FactorToParent_Percent = m_FactorToParent_Percent;
			d.m_IsValidFactorToParent_Percent = m_IsValidFactorToParent_Percent;
			
			// The null test keeps an absent SubScoreCategories absent in the copy instead of
			// calling Clone on null.
			d.m_SubScoreCategories = null;
			if (m_SubScoreCategories != null)
				d.m_SubScoreCategories = (ScoreCategoriesType)m_SubScoreCategories.Clone();
			foreach (ScoreCategoryType_Choice item in m_ScoreCategoryType_ChoiceCol)
				d.m_ScoreCategoryType_ChoiceCol.Add((ScoreCategoryType_Choice)item.Clone());
			return d;
		}
		
		//--------------------------------------------------------------
		// Target namespace
		//--------------------------------------------------------------
		protected override string TargetNamespace
		{
			get
			{									
				return @"";
			}
		}
		
		//--------------------------------------------------------------
		// Attributes
		//--------------------------------------------------------------
		[AttributeInfoPrimitive("ScoreCategoryTag", "",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String ScoreCategoryTag
		{
			// Required tag: it reads back directly, as "" until assigned.
			get { return m_ScoreCategoryTag; }	
			set { 
				// Same order as the other required strings: Preserve first, then the check at
				// index 0.
				value = WhitespaceUtils.Preserve(value);
				base.CheckAttributeRestriction(0, value); 
				m_ScoreCategoryTag = value; 
			}
		}
		[AttributeInfoPrimitive("PositiveScores", "",
			ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.Boolean PositiveScores
		{
			// A Boolean attribute, so the setter only runs the check at index 1; its Collapse rule
			// in the metadata has no string call here.
			get { return m_PositiveScores; }	
			set { 
				base.CheckAttributeRestriction(1, value); 
				m_PositiveScores = value; 
			}
		}
		/// <summary>
		/// Name uses restriction index 2 and has no validity flag, so an unset name reads as "".
		/// </summary>
		[AttributeInfoPrimitive("Name", "",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String Name
		{
			get { return m_Name; }	
			set { 
				value = WhitespaceUtils.Preserve(value);
				base.CheckAttributeRestriction(2, value); 
				m_Name = value; 
			}
		}
		/// <summary>
		/// Description uses restriction index 3 and, like Name, reads as "" when never set.
		/// </summary>
		[AttributeInfoPrimitive("Description", "",
			ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.String Description
		{
			get { return m_Description; }	
			set { 
				value = WhitespaceUtils.Preserve(value);
				base.CheckAttributeRestriction(3, value); 
				m_Description = value; 
			}
		}
		[AttributeInfoPrimitive("LogFilterLevel", "",
			ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.UInt32 LogFilterLevel
		{
			// Numeric attribute: no whitespace call in the setter, only the check at index 4.
			get { return m_LogFilterLevel; }	
			set { 
				base.CheckAttributeRestriction(4, value); 
				m_LogFilterLevel = value; 
			}
		}
		[AttributeInfoPrimitive("FactorToParent_Percent", "", "IsValidFactorToParent_Percent",
			ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public System.UInt32 FactorToParent_Percent
		{
			// Throws while the flag is false, even though the stored value is 0. Test
			// IsValidFactorToParent_Percent before reading.
			get
			{
				if (!m_IsValidFactorToParent_Percent)
				{
					throw new LtInvalidStateException("The Property FactorToParent_Percent is not valid. Set FactorToParent_PercentValid = true");
				}
				return m_FactorToParent_Percent;					
			}
			set
			{
				// The check at index 5 runs before the flag is set, so a value the check rejects
				// leaves both the flag and the value unchanged.
				base.CheckAttributeRestriction(5, value);
				m_IsValidFactorToParent_Percent = true;
				m_FactorToParent_Percent = value;
			}
		}
	
		/// <summary>
		/// A change of flag routes 0 through the property setter and then forces the flag. For
		/// example, going from true to false leaves the value 0 and the flag false, so reads throw
		/// again.
		/// </summary>
		public bool IsValidFactorToParent_Percent
		{
			get { return m_IsValidFactorToParent_Percent; }
			set
			{
				if (value != m_IsValidFactorToParent_Percent)
				{
					FactorToParent_Percent = 0;// default
					m_IsValidFactorToParent_Percent = value;
				}
			}
		}
		//--------------------------------------------------------------
		// Elements
		//--------------------------------------------------------------
		[ElementInfoSeqClsOpt("SubScoreCategories", "", XmlElementType.NotNil, typeof(ScoreCategoriesType))]
		public ScoreCategoriesType SubScoreCategories
		{
			// Returns null when the sub-list is absent.
			get { return m_SubScoreCategories; }
			set 
			{
				// Null clears the child directly and skips SetElementName, making the element
				// absent.
				if (value == null)
				{
					m_SubScoreCategories = null;
					return;
				}
				// The supplied object is passed to SetElementName with the tag it will be held
				// under before it is stored, so the caller's instance itself is affected, not a
				// copy.
				SetElementName(value, @"SubScoreCategories");
				m_SubScoreCategories = value;
			}
		}
		
		[ElementInfoSeqClsCol("ScoreCategoryType_Choice", "", XmlElementType.Anonymous)]
		public XmlObjectCollection<ScoreCategoryType_Choice>  ScoreCategoryType_ChoiceCol
		{
			// The list object is fixed for the instance's life; entries are added or removed
			// through it.
			get { return m_ScoreCategoryType_ChoiceCol; }	
			// No setter for array.
		}
		//--------------------------------------------------------------
		// Base class information
		//--------------------------------------------------------------
		public override string Namespace {get {return "";}}			
		
		/// <summary>
		/// Returns itself, as in the other classes.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		
		
		
	} // End ScoreCategoryType
	
	// Class representing ScoreCategoryType_Choice
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.OneOf, XmlObjectBase.XmlElementType.Anonymous, "ScoreCategoryType_Choice", "", 
	false /*fOrdered*/, false /*fIntermixed*/, ConversionType.Default, null, false)]
	public class ScoreCategoryType_Choice : XmlCommonBase
	{
		/// <summary>
		/// At most one of these two fields is non-null at a time, because each setter clears both
		/// through ClearChoice before storing.
		/// </summary>
		protected ParameterMetricPerformanceType m_ParameterMetric;
		protected EventsTimeDiffMetricPerformanceType m_EventsTimeDiffMetric;
		/// <summary>
		/// Records the tag of the chosen member: "ParameterMetric", "EventsTimeDiffMetric", or ""
		/// when nothing is chosen.
		/// </summary>
		protected string _validElement;		
		
		//--------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------
		public ScoreCategoryType_Choice()
		{		
			_elementName = "ScoreCategoryType_Choice";						
			Init();
		}
		
		public ScoreCategoryType_Choice(string elementName)
		{		
			_elementName = elementName;						
			Init();
		}
		
		//-------------------------------------------------------------
		// Init
		//-------------------------------------------------------------
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_ParameterMetric = null;
			m_EventsTimeDiffMetric = null;
			// A fresh choice starts with nothing selected.
			_validElement = "";
		}
		
		//-------------------------------------------------------------
		// ClearChoice
		//-------------------------------------------------------------
		protected void ClearChoice(String selectedElement)
		{
			// Both members are nulled and the selection name is replaced in one step. Every setter
			// calls this before storing its own value.
			m_ParameterMetric = null;
			m_EventsTimeDiffMetric = null;
			_validElement = selectedElement;
		}
		
		//-------------------------------------------------------------
		// Clone
		//-------------------------------------------------------------
		public override object Clone()
		{
			// Each non-null member is deep-cloned, and the selection name is copied after them, so
			// the copy reports the same chosen element.
			ScoreCategoryType_Choice d = new ScoreCategoryType_Choice(_elementName);
			d.m_ParameterMetric = null;
			if (m_ParameterMetric != null)
				d.m_ParameterMetric = (ParameterMetricPerformanceType)m_ParameterMetric.Clone();
			d.m_EventsTimeDiffMetric = null;
			if (m_EventsTimeDiffMetric != null)
				d.m_EventsTimeDiffMetric = (EventsTimeDiffMetricPerformanceType)m_EventsTimeDiffMetric.Clone();
			d._validElement = _validElement;			
			return d;
		}
		
		//--------------------------------------------------------------
		// Target namespace
		//--------------------------------------------------------------
		protected override string TargetNamespace
		{
			get
			{									
				return @"";
			}
		}
		
		//--------------------------------------------------------------
		// Elements
		//--------------------------------------------------------------
		[ElementInfoChoiceClsOpt("ParameterMetric", "", XmlElementType.NotNil, typeof(ParameterMetricPerformanceType))]		
		public ParameterMetricPerformanceType ParameterMetric
		{
			get { return m_ParameterMetric; }
			set 
			{
				// Assigning any value drops the other member. Assigning null clears both members,
				// not just this one. For example, with EventsTimeDiffMetric set, assigning null
				// here leaves both fields null and ChoiceSelectedElement "".
				ClearChoice(value == null ? "" : "ParameterMetric");
				if (value == null)
				{
					m_ParameterMetric = null;
					return;
				}
				// The new member is tagged "ParameterMetric" before storing, matching the
				// selection name recorded just above.
				SetElementName(value, @"ParameterMetric");
				m_ParameterMetric = value;
			}
		}
			
		[ElementInfoChoiceClsOpt("EventsTimeDiffMetric", "", XmlElementType.NotNil, typeof(EventsTimeDiffMetricPerformanceType))]		
		public EventsTimeDiffMetricPerformanceType EventsTimeDiffMetric
		{
			get { return m_EventsTimeDiffMetric; }
			set 
			{
				// Mirrors ParameterMetric: a value selects "EventsTimeDiffMetric" and discards any
				// ParameterMetric, while null empties the whole choice.
				ClearChoice(value == null ? "" : "EventsTimeDiffMetric");
				if (value == null)
				{
					m_EventsTimeDiffMetric = null;
					return;
				}
				SetElementName(value, @"EventsTimeDiffMetric");
				m_EventsTimeDiffMetric = value;
			}
		}
			
		//--------------------------------------------------------------
		// Choice legal element
		//--------------------------------------------------------------
		public string ChoiceSelectedElement
		{
			// Read-only: the selection changes only through the two member setters, Init or Clone.
			get { return _validElement; }
		}
		//--------------------------------------------------------------
		// Base class information
		//--------------------------------------------------------------
		public override string Namespace {get {return "";}}			
		
		/// <summary>
		/// Returns itself, consistent with the other classes here.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		
		
		
	} // End ScoreCategoryType_Choice
	
} // end namespace Zalrevel.ScoreFileLib
