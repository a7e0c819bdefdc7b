using System;

using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;

namespace Zalrevel.ScoreFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ONE_OF, XmlObjectBase.XmlElementType.PSEUDO_ELEMENT, "ScoreRuleType_Type", "", false, false, ConversionType.UNKNOWN_TYPE, null, false)]
	public partial  class ScoreRuleType_Type : XmlCommonBase
	{
		
		#region Variables
		protected ILogItemConditionType m_EventCondition;
		protected EventCountConditionType m_EventCountCondition;
		protected IValueConditionType m_EventValueCondition;
		protected ValueSetConditionType m_EventValueSetCondition;
		protected ParamValueConditionType m_ParamValueCondition;
		protected DrugAmountConditionType m_DrugAmountCondition;
		protected DrugInfusionConditionType m_DrugInfusionCondition;
		protected ConditionGroupType m_AndCondition;
		protected ConditionGroupType m_OrCondition;
		protected string _validElement;
		#endregion
		
		public ScoreRuleType_Type() {
			_elementName = "ScoreRuleType_Type";
			Init();
		}

		public ScoreRuleType_Type(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{		
			#region Init
			Registration.iRegistrationIndicator = 0;
			m_EventCondition = null;
			
			m_EventCountCondition = null;
			
			m_EventValueCondition = null;
			
			m_EventValueSetCondition = null;
			
			m_ParamValueCondition = null;
			
			m_DrugAmountCondition = null;
			
			m_DrugInfusionCondition = null;
			
			m_AndCondition = null;
			
			m_OrCondition = null;
			
			_validElement = "";
			
			#endregion
		}

		protected void ClearChoice(string selectedElement) {
			
			
			m_EventCondition = null;
			
			
			m_EventCountCondition = null;
			
			
			m_EventValueCondition = null;
			
			
			m_EventValueSetCondition = null;
			
			
			m_ParamValueCondition = null;
			
			
			m_DrugAmountCondition = null;
			
			
			m_DrugInfusionCondition = null;
			
			
			m_AndCondition = null;
			
			
			m_OrCondition = null;
			
			
			_validElement = selectedElement;
		}

		public override object Clone()
		{
			ScoreRuleType_Type c;
			c = new ScoreRuleType_Type(_elementName);
			
			c.m_EventCondition = null;
			if (m_EventCondition != null) {
			    c.m_EventCondition = (ILogItemConditionType) ((ICloneable) m_EventCondition).Clone();
			}
			
			c.m_EventCountCondition = null;
			if (m_EventCountCondition != null) {
			    c.m_EventCountCondition = (EventCountConditionType) ((XmlObjectBase) m_EventCountCondition).Clone();
			}
			
			c.m_EventValueCondition = null;
			if (m_EventValueCondition != null) {
			    c.m_EventValueCondition = (IValueConditionType) ((ICloneable) m_EventValueCondition).Clone();
			}
			
			c.m_EventValueSetCondition = null;
			if (m_EventValueSetCondition != null) {
			    c.m_EventValueSetCondition = (ValueSetConditionType) ((XmlObjectBase) m_EventValueSetCondition).Clone();
			}
			
			c.m_ParamValueCondition = null;
			if (m_ParamValueCondition != null) {
			    c.m_ParamValueCondition = (ParamValueConditionType) ((XmlObjectBase) m_ParamValueCondition).Clone();
			}
			
			c.m_DrugAmountCondition = null;
			if (m_DrugAmountCondition != null) {
			    c.m_DrugAmountCondition = (DrugAmountConditionType) ((XmlObjectBase) m_DrugAmountCondition).Clone();
			}
			
			c.m_DrugInfusionCondition = null;
			if (m_DrugInfusionCondition != null) {
			    c.m_DrugInfusionCondition = (DrugInfusionConditionType) ((XmlObjectBase) m_DrugInfusionCondition).Clone();
			}
			
			c.m_AndCondition = null;
			if (m_AndCondition != null) {
			    c.m_AndCondition = (ConditionGroupType) ((XmlObjectBase) m_AndCondition).Clone();
			}
			
			c.m_OrCondition = null;
			if (m_OrCondition != null) {
			    c.m_OrCondition = (ConditionGroupType) ((XmlObjectBase) m_OrCondition).Clone();
			}
			
			c._validElement = _validElement;
			
			return c;
		}

		protected override String TargetNamespace {
		    get { return @""; }
		}

		#region Properties
		[ElementInfoChoiceAbsClsOpt(@"EventCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(ClassFactory), "ILogItemConditionTypeCreateObject")]
		public ILogItemConditionType EventCondition {
			get {
				
				return this.m_EventCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "EventCondition");
				
				if (value == null) {
					m_EventCondition = null;
				} else {
					m_EventCondition = value;
					SetElementName(((XmlObjectInterface) value).GetBase(), "EventCondition");
				}
			}
		}
		
		[ElementInfoChoiceClsOpt(@"EventCountCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(EventCountConditionType))]
		public EventCountConditionType EventCountCondition {
			get {
				
				return this.m_EventCountCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "EventCountCondition");
				
				if (value == null) {
					m_EventCountCondition = null;
				} else {
					SetElementName(value, "EventCountCondition");
					m_EventCountCondition = value;
				}
			}
		}
		
		[ElementInfoChoiceAbsClsOpt(@"EventValueCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(ClassFactory), "IValueConditionTypeCreateObject")]
		public IValueConditionType EventValueCondition {
			get {
				
				return this.m_EventValueCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "EventValueCondition");
				
				if (value == null) {
					m_EventValueCondition = null;
				} else {
					m_EventValueCondition = value;
					SetElementName(((XmlObjectInterface) value).GetBase(), "EventValueCondition");
				}
			}
		}
		
		[ElementInfoChoiceClsOpt(@"EventValueSetCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(ValueSetConditionType))]
		public ValueSetConditionType EventValueSetCondition {
			get {
				
				return this.m_EventValueSetCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "EventValueSetCondition");
				
				if (value == null) {
					m_EventValueSetCondition = null;
				} else {
					SetElementName(value, "EventValueSetCondition");
					m_EventValueSetCondition = value;
				}
			}
		}
		
		[ElementInfoChoiceClsOpt(@"ParamValueCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(ParamValueConditionType))]
		public ParamValueConditionType ParamValueCondition {
			get {
				
				return this.m_ParamValueCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "ParamValueCondition");
				
				if (value == null) {
					m_ParamValueCondition = null;
				} else {
					SetElementName(value, "ParamValueCondition");
					m_ParamValueCondition = value;
				}
			}
		}
		
		[ElementInfoChoiceClsOpt(@"DrugAmountCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(DrugAmountConditionType))]
		public DrugAmountConditionType DrugAmountCondition {
			get {
				
				return this.m_DrugAmountCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "DrugAmountCondition");
				
				if (value == null) {
					m_DrugAmountCondition = null;
				} else {
					SetElementName(value, "DrugAmountCondition");
					m_DrugAmountCondition = value;
				}
			}
		}
		
		[ElementInfoChoiceClsOpt(@"DrugInfusionCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(DrugInfusionConditionType))]
		public DrugInfusionConditionType DrugInfusionCondition {
			get {
				
				return this.m_DrugInfusionCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "DrugInfusionCondition");
				
				if (value == null) {
					m_DrugInfusionCondition = null;
				} else {
					SetElementName(value, "DrugInfusionCondition");
					m_DrugInfusionCondition = value;
				}
			}
		}
		
		[ElementInfoChoiceClsOpt(@"AndCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(ConditionGroupType))]
		public ConditionGroupType AndCondition {
			get {
				
				return this.m_AndCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "AndCondition");
				
				if (value == null) {
					m_AndCondition = null;
				} else {
					SetElementName(value, "AndCondition");
					m_AndCondition = value;
				}
			}
		}
		
		[ElementInfoChoiceClsOpt(@"OrCondition", @"", XmlObjectBase.XmlElementType.CONTAINER, typeof(ConditionGroupType))]
		public ConditionGroupType OrCondition {
			get {
				
				return this.m_OrCondition;
			}
		
			set {
				ClearChoice((value == null) ? "" : "OrCondition");
				
				if (value == null) {
					m_OrCondition = null;
				} else {
					SetElementName(value, "OrCondition");
					m_OrCondition = value;
				}
			}
		}
		
		public string ChoiceSelectedElement {
		    get { return _validElement; }
		}
		#endregion
		
		#region Interface Methods		
		public override string Namespace {
		    get { return @""; }
		}
		public override XmlObjectBase GetBase()  { return this; }		
		#endregion
	}

	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NO_GROUP, XmlObjectBase.XmlElementType.CONTAINER, "ScoreType", "", true, true, ConversionType.UNKNOWN_TYPE, null, false)]
	public partial  class ScoreType : XmlCommonBase, IScoreType
	{
		
		#region Variables
		protected bool m_IsValidComment;
		protected string m_Comment;
		protected bool m_IsValidNotScoringComment;
		protected string m_NotScoringComment;
		protected bool m_IsValidCommentLevel;
		protected uint m_CommentLevel;
		protected bool m_IsValidDisplayName;
		protected string m_DisplayName;
		protected XmlObjectCollection<PointsType> m_ScoresCol;
		#endregion
		
		public ScoreType() {
			_elementName = "ScoreType";
			Init();
		}

		public ScoreType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{		
			#region Init
			Registration.iRegistrationIndicator = 0;
			m_Comment = "";
			m_IsValidComment = false;
			m_NotScoringComment = "";
			m_IsValidNotScoringComment = false;
			m_CommentLevel = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
			m_IsValidCommentLevel = true;
			m_DisplayName = "";
			m_IsValidDisplayName = false;
			m_ScoresCol = new XmlObjectCollection<PointsType>(@"Scores", @"", 0, -1, false);
			
			
			#endregion
		}

		public override object Clone()
		{
			ScoreType c;
			c = new ScoreType(_elementName);
			
			c.m_Comment = m_Comment;
			c.m_IsValidComment = m_IsValidComment;
			c.m_NotScoringComment = m_NotScoringComment;
			c.m_IsValidNotScoringComment = m_IsValidNotScoringComment;
			c.m_CommentLevel = m_CommentLevel;
			c.m_IsValidCommentLevel = m_IsValidCommentLevel;
			c.m_DisplayName = m_DisplayName;
			c.m_IsValidDisplayName = m_IsValidDisplayName;
			
			foreach(PointsType _o in m_ScoresCol) {
			    c.m_ScoresCol.Add((PointsType) _o.Clone());
			}
			
			return c;
		}

		protected override String TargetNamespace {
		    get { return @""; }
		}

		#region Properties
		[AttributeInfoPrimitive(@"Comment", @"", "IsValidComment", ConversionType.String, null, WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Comment {
		    get {
		        if (!m_IsValidComment) throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
		        
		        return m_Comment;
		    }
		    set {
		        CheckAttributeRestriction(0, value);
			    value = WhitespaceUtils.Preserve(value);
			    m_IsValidComment = true;
			    m_Comment = value;
			}
		}
		
		public bool IsValidComment {
		    get { return m_IsValidComment; }
			set {
				if (value != m_IsValidComment) {
				    Comment = "";
			        m_IsValidComment = value;
			    }
			}
		}
		
		[AttributeInfoPrimitive(@"NotScoringComment", @"", "IsValidNotScoringComment", ConversionType.String, null, WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string NotScoringComment {
		    get {
		        if (!m_IsValidNotScoringComment) throw new LtInvalidStateException("The Property NotScoringComment is not valid. Set NotScoringCommentValid = true");
		        
		        return m_NotScoringComment;
		    }
		    set {
		        CheckAttributeRestriction(1, value);
			    value = WhitespaceUtils.Preserve(value);
			    m_IsValidNotScoringComment = true;
			    m_NotScoringComment = value;
			}
		}
		
		public bool IsValidNotScoringComment {
		    get { return m_IsValidNotScoringComment; }
			set {
				if (value != m_IsValidNotScoringComment) {
				    NotScoringComment = "";
			        m_IsValidNotScoringComment = value;
			    }
			}
		}
		
		[AttributeInfoPrimitive(@"CommentLevel", @"", "IsValidCommentLevel", ConversionType.UnsignedInt, null, WhitespaceRule.COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint CommentLevel {
		    get {
		        if (!m_IsValidCommentLevel) throw new LtInvalidStateException("The Property CommentLevel is not valid. Set CommentLevelValid = true");
		        
		        return m_CommentLevel;
		    }
		    set {
		        CheckAttributeRestriction(2, value);
			    m_IsValidCommentLevel = true;
			    m_CommentLevel = value;
			}
		}
		
		public bool IsValidCommentLevel {
		    get { return m_IsValidCommentLevel; }
			set {
				if (value != m_IsValidCommentLevel) {
				    CommentLevel = Conversions.ui4FromString("0", WhitespaceRule.COLLAPSE);
			        m_IsValidCommentLevel = value;
			    }
			}
		}
		
		[AttributeInfoPrimitive(@"DisplayName", @"", "IsValidDisplayName", ConversionType.String, null, WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string DisplayName {
		    get {
		        if (!m_IsValidDisplayName) throw new LtInvalidStateException("The Property DisplayName is not valid. Set DisplayNameValid = true");
		        
		        return m_DisplayName;
		    }
		    set {
		        CheckAttributeRestriction(3, value);
			    value = WhitespaceUtils.Preserve(value);
			    m_IsValidDisplayName = true;
			    m_DisplayName = value;
			}
		}
		
		public bool IsValidDisplayName {
		    get { return m_IsValidDisplayName; }
			set {
				if (value != m_IsValidDisplayName) {
				    DisplayName = "";
			        m_IsValidDisplayName = value;
			    }
			}
		}
		
		[ElementInfoSeqClsCol("Scores", "", XmlObjectBase.XmlElementType.CONTAINER)]
		public XmlObjectCollection<PointsType> ScoresCol {
			get { return m_ScoresCol; }
		}
		#endregion
		
		#region Interface Methods		
		public override string Namespace {
		    get { return @""; }
		}
		public override XmlObjectBase GetBase()  { return this; }		
		#endregion
	}

	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NO_GROUP, XmlObjectBase.XmlElementType.CONTAINER, "SubScoreSettingsType", "", true, false, ConversionType.UNKNOWN_TYPE, null, false)]
	public partial  class SubScoreSettingsType : XmlCommonBase
	{
		
		#region Variables
		protected string m_ScoreCategoryTag;
		protected int m_Max;
		protected int m_FailLimit;
		protected bool m_IncludeSumInReport;
		protected bool m_IncludeCommentsInReport;
		protected double m_TotalFactor;
		#endregion
		
		public SubScoreSettingsType() {
			_elementName = "SubScoreSettingsType";
			Init();
		}

		public SubScoreSettingsType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{		
			#region Init
			Registration.iRegistrationIndicator = 0;
			m_ScoreCategoryTag = "";
			
			m_Max = 0;
			
			m_FailLimit = 0;
			
			m_IncludeSumInReport = false;
			
			m_IncludeCommentsInReport = false;
			
			m_TotalFactor = 0.0;
			
			#endregion
		}

		public override object Clone()
		{
			SubScoreSettingsType c;
			c = new SubScoreSettingsType(_elementName);
			
			c.m_ScoreCategoryTag = m_ScoreCategoryTag;
			c.m_Max = m_Max;
			c.m_FailLimit = m_FailLimit;
			c.m_IncludeSumInReport = m_IncludeSumInReport;
			c.m_IncludeCommentsInReport = m_IncludeCommentsInReport;
			c.m_TotalFactor = m_TotalFactor;
			return c;
		}

		protected override String TargetNamespace {
		    get { return @""; }
		}

		#region Properties
		[AttributeInfoPrimitive(@"ScoreCategoryTag", @"", ConversionType.String, null, WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string ScoreCategoryTag {
		    get { return m_ScoreCategoryTag; }
		    set {
		        value = WhitespaceUtils.Preserve(value);
		        CheckAttributeRestriction(0, value);
		        m_ScoreCategoryTag = value;
		    }
		}
		
		[AttributeInfoPrimitive(@"Max", @"", ConversionType.Int, null, WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int Max {
		    get { return m_Max; }
		    set {
		        CheckAttributeRestriction(1, value);
		        m_Max = value;
		    }
		}
		
		[AttributeInfoPrimitive(@"FailLimit", @"", ConversionType.Int, null, WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int FailLimit {
		    get { return m_FailLimit; }
		    set {
		        CheckAttributeRestriction(2, value);
		        m_FailLimit = value;
		    }
		}
		
		[AttributeInfoPrimitive(@"IncludeSumInReport", @"", ConversionType.Bool, null, WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool IncludeSumInReport {
		    get { return m_IncludeSumInReport; }
		    set {
		        CheckAttributeRestriction(3, value);
		        m_IncludeSumInReport = value;
		    }
		}
		
		[AttributeInfoPrimitive(@"IncludeCommentsInReport", @"", ConversionType.Bool, null, WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool IncludeCommentsInReport {
		    get { return m_IncludeCommentsInReport; }
		    set {
		        CheckAttributeRestriction(4, value);
		        m_IncludeCommentsInReport = value;
		    }
		}
		
		[AttributeInfoPrimitive(@"TotalFactor", @"", ConversionType.Double, null, WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public double TotalFactor {
		    get { return m_TotalFactor; }
		    set {
		        CheckAttributeRestriction(5, value);
		        m_TotalFactor = value;
		    }
		}
		#endregion
		
		#region Interface Methods		
		public override string Namespace {
		    get { return @""; }
		}
		public override XmlObjectBase GetBase()  { return this; }		
		#endregion
	}

	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NO_GROUP, XmlObjectBase.XmlElementType.CONTAINER, "SumGradingModelType", "", true, false, ConversionType.UNKNOWN_TYPE, null, false)]
	public partial  class SumGradingModelType : XmlCommonBase
	{
		
		#region Variables
		protected XmlObjectCollection<SubScoreSettingsType> m_SubScoreSettingsCol;
		protected TotalScoreSettingsType m_TotalScoreSettings;
		#endregion
		
		public SumGradingModelType() {
			_elementName = "SumGradingModelType";
			Init();
		}

		public SumGradingModelType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{		
			#region Init
			Registration.iRegistrationIndicator = 0;
			m_SubScoreSettingsCol = new XmlObjectCollection<SubScoreSettingsType>(@"SubScoreSettings", @"", 1, -1, false);
			
			m_TotalScoreSettings = new TotalScoreSettingsType("TotalScoreSettings");
			
			#endregion
		}

		public override object Clone()
		{
			SumGradingModelType c;
			c = new SumGradingModelType(_elementName);
			
			foreach(SubScoreSettingsType _o in m_SubScoreSettingsCol) {
			    c.m_SubScoreSettingsCol.Add((SubScoreSettingsType) _o.Clone());
			}
			
			c.m_TotalScoreSettings = null;
			if (m_TotalScoreSettings != null) {
			    c.m_TotalScoreSettings = (TotalScoreSettingsType) ((XmlObjectBase) m_TotalScoreSettings).Clone();
			}
			
			return c;
		}

		protected override String TargetNamespace {
		    get { return @""; }
		}

		#region Properties
		[ElementInfoSeqClsCol("SubScoreSettings", "", XmlObjectBase.XmlElementType.CONTAINER)]
		public XmlObjectCollection<SubScoreSettingsType> SubScoreSettingsCol {
			get { return m_SubScoreSettingsCol; }
		}
		
		[ElementInfoSeqClsMnd("TotalScoreSettings", "", XmlObjectBase.XmlElementType.CONTAINER, typeof(TotalScoreSettingsType), true)]
		public TotalScoreSettingsType TotalScoreSettings {
			get {
				
				return this.m_TotalScoreSettings;
			}
		
			set {
				Throw_IfPropertyIsNull(value, "TotalScoreSettings");
				
				if (value != null) SetElementName(value, "TotalScoreSettings");
				m_TotalScoreSettings = value;
			}
		}
		#endregion
		
		#region Interface Methods		
		public override string Namespace {
		    get { return @""; }
		}
		public override XmlObjectBase GetBase()  { return this; }		
		#endregion
	}

	
} // End of namespace
