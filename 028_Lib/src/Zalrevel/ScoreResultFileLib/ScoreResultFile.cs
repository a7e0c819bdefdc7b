#pragma warning disable 1591

namespace Zalrevel.ScoreResultFileLib
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using LiquidTechnologies.Runtime.Net40;
	using static LiquidTechnologies.Runtime.Net40.Conversions;
	
	#region Start Backing element and collection classes
	#region Backing classes for MetricPerformanceType
	/// <summary>
	/// Backing class for <see cref="MetricPerformanceType" />
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.GenericType, XmlObjectBase.XmlElementType.EntityType, "MetricPerformanceType", "")]
	public class MetricPerformanceType : XmlCommonBase
	{
		
		#region Instance variables
		
		protected string m_VariableName;
		protected string m_DisplayName;
		protected string m_Value;
		protected string m_Unit;
		protected bool m_IsValidComment;
		protected string m_Comment;
		
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref = "MetricPerformanceType" />
		/// class with the default element name, <c>MetricPerformanceType</c>.
		/// </summary>
		public MetricPerformanceType()
		{
			_elementName = "MetricPerformanceType";
			Init();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MetricPerformanceType"/>
		/// class with the specified element name.
		/// </summary>
		public MetricPerformanceType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#endregion
		
		/// <summary>
		/// Initializes an instance of <see cref="MetricPerformanceType" />.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_VariableName = "";
			m_DisplayName = "";
			m_Value = "";
			m_Unit = "";
			m_Comment = "";
			m_IsValidComment = false;
		}
		
		/// <summary>
		/// Creates a deep clone of the current instance of <see cref="MetricPerformanceType" />.
		/// </summary>
		/// <returns>
		/// A new instance of <see cref="MetricPerformanceType" /> that is a deep clone of the current one.
		/// </returns>
		public override object Clone()
		{
			return new MetricPerformanceType(_elementName)
			{
				m_VariableName = m_VariableName,
				m_DisplayName = m_DisplayName,
				m_Value = m_Value,
				m_Unit = m_Unit,
				m_Comment = m_Comment,
				m_IsValidComment = m_IsValidComment
			};
		}
		
		/// <summary>
		/// Gets the targetNamespace of the XML Schema used to validate instances of this class.
		/// </summary>
		protected override string TargetNamespace
		{
			get { return ""; }
		}
		
		#region Public properties
		
		/// <summary>
		/// Gets or sets the value of <c>VariableName</c> on <see cref = "MetricPerformanceType" />.
		/// </summary>
		[AttributeInfoPrimitive("VariableName", "", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string VariableName
		{
			get
			{
				return m_VariableName;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0, value);
				
				m_VariableName = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>DisplayName</c> on <see cref = "MetricPerformanceType" />.
		/// </summary>
		[AttributeInfoPrimitive("DisplayName", "", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(1, value);
				
				m_DisplayName = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Value</c> on <see cref = "MetricPerformanceType" />.
		/// </summary>
		[AttributeInfoPrimitive("Value", "", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2, value);
				
				m_Value = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Unit</c> on <see cref = "MetricPerformanceType" />.
		/// </summary>
		[AttributeInfoPrimitive("Unit", "", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Unit
		{
			get
			{
				return m_Unit;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(3, value);
				
				m_Unit = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Comment</c> on <see cref = "MetricPerformanceType" />.
		/// </summary>
		/// <exception cref="LtInvalidStateException">
		/// If <c><see cref="IsValidComment"/></c> is <c>false</c> and this property is accessed 
		/// </exception>
		[AttributeInfoPrimitive("Comment", "", "IsValidComment", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Comment
		{
			get
			{
				if(!m_IsValidComment)
					throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
				return m_Comment;
			}
			set
			{
				CheckAttributeRestriction(4, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidComment = true;
				m_Comment = value;
			}
		}
		
		/// <summary>
		/// Gets or sets whether the value of <c>Comment</c> on <see cref = "MetricPerformanceType" /> is valid. If set to <c>false</c>,
		/// the value is reset to the default value.
		/// </summary>
		public bool IsValidComment
		{
			get { return m_IsValidComment; }
			set
			{
				if(value != m_IsValidComment)
				{
					Comment = "";
					m_IsValidComment = value;
				}
			}
		}
		
		/// <summary>
		/// Gets the value of the <c>Namespace</c> property for <see cref = "MetricPerformanceType" />.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}
		
		/// <summary>
		/// Gets the <see cref = "MetricPerformanceType" /> object associated with <see cref="XmlObjectBase" />.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion
	}
	#endregion
	#region Backing classes for ScoreCategoryResultType
	/// <summary>
	/// Backing class for <see cref="ScoreCategoryResultType" />
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.GenericType, XmlObjectBase.XmlElementType.EntityType, "ScoreCategoryResultType", "")]
	public class ScoreCategoryResultType : XmlCommonBase
	{
		
		#region Instance variables
		
		protected string m_Tag;
		protected string m_Name;
		protected bool m_IsValidDescription;
		protected string m_Description;
		protected int m_Sum;
		protected bool m_IsValidPassFailLimit;
		protected int m_PassFailLimit;
		protected bool m_MoreIsBetter;
		protected int m_Max;
		protected bool m_IsValidFactorToParent_Percent;
		protected uint m_FactorToParent_Percent;
		protected XmlObjectCollection<ScoreCategoryResultType> m_ScoreCategoryResultCol;
		protected XmlObjectCollection<MetricPerformanceType> m_MetricCol;
		
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref = "ScoreCategoryResultType" />
		/// class with the default element name, <c>ScoreCategoryResultType</c>.
		/// </summary>
		public ScoreCategoryResultType()
		{
			_elementName = "ScoreCategoryResultType";
			Init();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ScoreCategoryResultType"/>
		/// class with the specified element name.
		/// </summary>
		public ScoreCategoryResultType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#endregion
		
		/// <summary>
		/// Initializes an instance of <see cref="ScoreCategoryResultType" />.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Tag = "";
			m_Name = "";
			m_Description = "";
			m_IsValidDescription = false;
			m_Sum = 0;
			m_PassFailLimit = 0;
			m_IsValidPassFailLimit = false;
			m_MoreIsBetter = false;
			m_Max = 0;
			m_FactorToParent_Percent = 0;
			m_IsValidFactorToParent_Percent = false;
			m_ScoreCategoryResultCol = new XmlObjectCollection<ScoreCategoryResultType>("ScoreCategoryResult", "", 0, -1, false);
			m_MetricCol = new XmlObjectCollection<MetricPerformanceType>("Metric", "", 0, -1, false);
		}
		
		/// <summary>
		/// Creates a deep clone of the current instance of <see cref="ScoreCategoryResultType" />.
		/// </summary>
		/// <returns>
		/// A new instance of <see cref="ScoreCategoryResultType" /> that is a deep clone of the current one.
		/// </returns>
		public override object Clone()
		{
			ScoreCategoryResultType retVal = new ScoreCategoryResultType(_elementName);
			retVal.m_Tag = m_Tag;
			
			retVal.m_Name = m_Name;
			
			retVal.m_Description = m_Description;
			retVal.m_IsValidDescription = m_IsValidDescription;
			
			retVal.m_Sum = m_Sum;
			
			retVal.m_PassFailLimit = m_PassFailLimit;
			retVal.m_IsValidPassFailLimit = m_IsValidPassFailLimit;
			
			retVal.m_MoreIsBetter = m_MoreIsBetter;
			
			retVal.m_Max = m_Max;
			
			retVal.m_FactorToParent_Percent = m_FactorToParent_Percent;
			retVal.m_IsValidFactorToParent_Percent = m_IsValidFactorToParent_Percent;
			
			foreach (ScoreCategoryResultType scoreCategoryResultItem in m_ScoreCategoryResultCol)
			{
				retVal.m_ScoreCategoryResultCol.Add((ScoreCategoryResultType) scoreCategoryResultItem.Clone());
			}
			
			foreach (MetricPerformanceType metricItem in m_MetricCol)
			{
				retVal.m_MetricCol.Add((MetricPerformanceType) metricItem.Clone());
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Gets the targetNamespace of the XML Schema used to validate instances of this class.
		/// </summary>
		protected override string TargetNamespace
		{
			get { return ""; }
		}
		
		#region Public properties
		
		/// <summary>
		/// Gets or sets the value of <c>Tag</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		[AttributeInfoPrimitive("Tag", "", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Tag
		{
			get
			{
				return m_Tag;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0, value);
				
				m_Tag = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Name</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		[AttributeInfoPrimitive("Name", "", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(1, value);
				
				m_Name = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Description</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		/// <exception cref="LtInvalidStateException">
		/// If <c><see cref="IsValidDescription"/></c> is <c>false</c> and this property is accessed 
		/// </exception>
		[AttributeInfoPrimitive("Description", "", "IsValidDescription", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Description
		{
			get
			{
				if(!m_IsValidDescription)
					throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
				return m_Description;
			}
			set
			{
				CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidDescription = true;
				m_Description = value;
			}
		}
		
		/// <summary>
		/// Gets or sets whether the value of <c>Description</c> on <see cref = "ScoreCategoryResultType" /> is valid. If set to <c>false</c>,
		/// the value is reset to the default value.
		/// </summary>
		public bool IsValidDescription
		{
			get { return m_IsValidDescription; }
			set
			{
				if(value != m_IsValidDescription)
				{
					Description = "";
					m_IsValidDescription = value;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Sum</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		[AttributeInfoPrimitive("Sum", "", ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public int Sum
		{
			get
			{
				return m_Sum;
			}
			set
			{
				CheckAttributeRestriction(3, value);
				
				m_Sum = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>PassFailLimit</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		/// <exception cref="LtInvalidStateException">
		/// If <c><see cref="IsValidPassFailLimit"/></c> is <c>false</c> and this property is accessed 
		/// </exception>
		[AttributeInfoPrimitive("PassFailLimit", "", "IsValidPassFailLimit", ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public int PassFailLimit
		{
			get
			{
				if(!m_IsValidPassFailLimit)
					throw new LtInvalidStateException("The Property PassFailLimit is not valid. Set PassFailLimitValid = true");
				return m_PassFailLimit;
			}
			set
			{
				CheckAttributeRestriction(4, value);
				m_IsValidPassFailLimit = true;
				m_PassFailLimit = value;
			}
		}
		
		/// <summary>
		/// Gets or sets whether the value of <c>PassFailLimit</c> on <see cref = "ScoreCategoryResultType" /> is valid. If set to <c>false</c>,
		/// the value is reset to the default value.
		/// </summary>
		public bool IsValidPassFailLimit
		{
			get { return m_IsValidPassFailLimit; }
			set
			{
				if(value != m_IsValidPassFailLimit)
				{
					PassFailLimit = 0;
					m_IsValidPassFailLimit = value;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>MoreIsBetter</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		[AttributeInfoPrimitive("MoreIsBetter", "", ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public bool MoreIsBetter
		{
			get
			{
				return m_MoreIsBetter;
			}
			set
			{
				CheckAttributeRestriction(5, value);
				
				m_MoreIsBetter = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Max</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		[AttributeInfoPrimitive("Max", "", ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public int Max
		{
			get
			{
				return m_Max;
			}
			set
			{
				CheckAttributeRestriction(6, value);
				
				m_Max = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>FactorToParent_Percent</c> on <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		/// <exception cref="LtInvalidStateException">
		/// If <c><see cref="IsValidFactorToParent_Percent"/></c> is <c>false</c> and this property is accessed 
		/// </exception>
		[AttributeInfoPrimitive("FactorToParent_Percent", "", "IsValidFactorToParent_Percent", ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public uint FactorToParent_Percent
		{
			get
			{
				if(!m_IsValidFactorToParent_Percent)
					throw new LtInvalidStateException("The Property FactorToParent_Percent is not valid. Set FactorToParent_PercentValid = true");
				return m_FactorToParent_Percent;
			}
			set
			{
				CheckAttributeRestriction(7, value);
				m_IsValidFactorToParent_Percent = true;
				m_FactorToParent_Percent = value;
			}
		}
		
		/// <summary>
		/// Gets or sets whether the value of <c>FactorToParent_Percent</c> on <see cref = "ScoreCategoryResultType" /> is valid. If set to <c>false</c>,
		/// the value is reset to the default value.
		/// </summary>
		public bool IsValidFactorToParent_Percent
		{
			get { return m_IsValidFactorToParent_Percent; }
			set
			{
				if(value != m_IsValidFactorToParent_Percent)
				{
					FactorToParent_Percent = 0;
					m_IsValidFactorToParent_Percent = value;
				}
			}
		}
		
		/// <summary>
		/// Gets a XmlObjectCollection of type <see cref = "ScoreCategoryResultType" /> The XmlObjectCollection
		/// represents the element &lt;ScoreCategoryResult&gt; declared in the XML Schema.
		/// </summary>
		[ElementInfoSeqClsCol("ScoreCategoryResult", "", XmlObjectBase.XmlElementType.EntityType)]
		public XmlObjectCollection<ScoreCategoryResultType> ScoreCategoryResultCol
		{
			get
			{
				return m_ScoreCategoryResultCol;
			}
		}
		
		/// <summary>
		/// Gets a XmlObjectCollection of type <see cref = "MetricPerformanceType" /> The XmlObjectCollection
		/// represents the element &lt;Metric&gt; declared in the XML Schema.
		/// </summary>
		[ElementInfoSeqClsCol("Metric", "", XmlObjectBase.XmlElementType.EntityType)]
		public XmlObjectCollection<MetricPerformanceType> MetricCol
		{
			get
			{
				return m_MetricCol;
			}
		}
		
		/// <summary>
		/// Gets the value of the <c>Namespace</c> property for <see cref = "ScoreCategoryResultType" />.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}
		
		/// <summary>
		/// Gets the <see cref = "ScoreCategoryResultType" /> object associated with <see cref="XmlObjectBase" />.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion
	}
	#endregion
	#region Backing classes for ScoreCommentType
	/// <summary>
	/// Backing class for <see cref="ScoreCommentType" />
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.GenericType, XmlObjectBase.XmlElementType.EntityType, "ScoreCommentType", "")]
	public class ScoreCommentType : XmlCommonBase
	{
		
		#region Instance variables
		
		protected string m_Comment;
		
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref = "ScoreCommentType" />
		/// class with the default element name, <c>ScoreCommentType</c>.
		/// </summary>
		public ScoreCommentType()
		{
			_elementName = "ScoreCommentType";
			Init();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ScoreCommentType"/>
		/// class with the specified element name.
		/// </summary>
		public ScoreCommentType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#endregion
		
		/// <summary>
		/// Initializes an instance of <see cref="ScoreCommentType" />.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Comment = "";
		}
		
		/// <summary>
		/// Creates a deep clone of the current instance of <see cref="ScoreCommentType" />.
		/// </summary>
		/// <returns>
		/// A new instance of <see cref="ScoreCommentType" /> that is a deep clone of the current one.
		/// </returns>
		public override object Clone()
		{
			return new ScoreCommentType(_elementName)
			{
				m_Comment = m_Comment
			};
		}
		
		/// <summary>
		/// Gets the targetNamespace of the XML Schema used to validate instances of this class.
		/// </summary>
		protected override string TargetNamespace
		{
			get { return ""; }
		}
		
		#region Public properties
		
		/// <summary>
		/// Gets or sets the value of <c>Comment</c> on <see cref = "ScoreCommentType" />.<br />
		/// <c>Comment</c> represents the element &lt;Comment&gt; 
		/// declared in the XML Schema.
		/// </summary>
		[ElementInfoSeqPrimMnd("Comment", "", null, ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string Comment
		{
			get
			{
				return m_Comment;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckElementRestriction(0, value);
				
				m_Comment = value;
			}
		}
		
		/// <summary>
		/// Gets the value of the <c>Namespace</c> property for <see cref = "ScoreCommentType" />.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}
		
		/// <summary>
		/// Gets the <see cref = "ScoreCommentType" /> object associated with <see cref="XmlObjectBase" />.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion
	}
	#endregion
	#region Backing classes for ScoreInfoType
	/// <summary>
	/// Backing class for <see cref="ScoreInfoType" />
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.GenericType, XmlObjectBase.XmlElementType.EntityType, "ScoreInfoType", "")]
	public class ScoreInfoType : XmlCommonBase
	{
		
		#region Instance variables
		
		protected bool m_IsPositive;
		protected int m_Points;
		protected int m_MaxPoints;
		protected string m_ScoreCategoryTag;
		
		#endregion
		
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref = "ScoreInfoType" />
		/// class with the default element name, <c>ScoreInfoType</c>.
		/// </summary>
		public ScoreInfoType()
		{
			_elementName = "ScoreInfoType";
			Init();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ScoreInfoType"/>
		/// class with the specified element name.
		/// </summary>
		public ScoreInfoType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		#endregion
		
		/// <summary>
		/// Initializes an instance of <see cref="ScoreInfoType" />.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_IsPositive = false;
			m_Points = 0;
			m_MaxPoints = 0;
			m_ScoreCategoryTag = "";
		}
		
		/// <summary>
		/// Creates a deep clone of the current instance of <see cref="ScoreInfoType" />.
		/// </summary>
		/// <returns>
		/// A new instance of <see cref="ScoreInfoType" /> that is a deep clone of the current one.
		/// </returns>
		public override object Clone()
		{
			return new ScoreInfoType(_elementName)
			{
				m_IsPositive = m_IsPositive,
				m_Points = m_Points,
				m_MaxPoints = m_MaxPoints,
				m_ScoreCategoryTag = m_ScoreCategoryTag
			};
		}
		
		/// <summary>
		/// Gets the targetNamespace of the XML Schema used to validate instances of this class.
		/// </summary>
		protected override string TargetNamespace
		{
			get { return ""; }
		}
		
		#region Public properties
		
		/// <summary>
		/// Gets or sets the value of <c>IsPositive</c> on <see cref = "ScoreInfoType" />.
		/// </summary>
		[AttributeInfoPrimitive("IsPositive", "", ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public bool IsPositive
		{
			get
			{
				return m_IsPositive;
			}
			set
			{
				CheckAttributeRestriction(0, value);
				
				m_IsPositive = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>Points</c> on <see cref = "ScoreInfoType" />.
		/// </summary>
		[AttributeInfoPrimitive("Points", "", ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public int Points
		{
			get
			{
				return m_Points;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				
				m_Points = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>MaxPoints</c> on <see cref = "ScoreInfoType" />.
		/// </summary>
		[AttributeInfoPrimitive("MaxPoints", "", ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse)]
		public int MaxPoints
		{
			get
			{
				return m_MaxPoints;
			}
			set
			{
				CheckAttributeRestriction(2, value);
				
				m_MaxPoints = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of <c>ScoreCategoryTag</c> on <see cref = "ScoreInfoType" />.
		/// </summary>
		[AttributeInfoPrimitive("ScoreCategoryTag", "", ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string ScoreCategoryTag
		{
			get
			{
				return m_ScoreCategoryTag;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(3, value);
				
				m_ScoreCategoryTag = value;
			}
		}
		
		/// <summary>
		/// Gets the value of the <c>Namespace</c> property for <see cref = "ScoreInfoType" />.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}
		
		/// <summary>
		/// Gets the <see cref = "ScoreInfoType" /> object associated with <see cref="XmlObjectBase" />.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion
	}
	#endregion
	#endregion
		
#pragma warning restore 1591
}
