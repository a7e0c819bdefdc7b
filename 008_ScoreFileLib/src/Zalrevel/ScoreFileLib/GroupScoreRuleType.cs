namespace Zalrevel.ScoreFileLib {
    using LiquidTechnologies.Runtime.Net40;
    using System;


    /// <summary>
    /// Class representing the GroupScoreRuleType element within the Scenario.xsd document. Currently only used within Score configuration documents uploaded as part of a scoring.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Group, XmlObjectBase.XmlElementType.Sequence, "GroupScoreRuleType", "", true, false, Conversions.ConversionType.None, null, false)]
    public class GroupScoreRuleType : XmlCommonBase {
        
        protected Enumerations.SelectInGroupEnum m_RulesToSelect;

        protected int m_NrRulesToInclude;

        protected bool m_IsValidComment = false;

        protected string m_Comment;

        protected bool m_IsValidNotScoringComment = false;

        protected string m_NotScoringComment;

        protected bool m_IsValidCommentLevel = false;

        protected uint m_CommentLevel;

        protected bool m_IsValidDisplayName = false;

        protected string m_DisplayName;
        
        protected XmlObjectCollection<PointsType> m_ScoresCol;
        
        protected XmlObjectCollection<GroupScoreRuleType_Choice> m_GroupScoreRuleType_ChoiceCol;

        public GroupScoreRuleType() : 
                base() {
            this._elementName = "GroupScoreRuleType";
            this.Init();
        }
        
        public GroupScoreRuleType(string elementName) : 
                base() {
            this._elementName = elementName;
            this.Init();
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_RulesToSelect = Enumerations.SelectInGroupEnum.RULES_WITH_MOST_POINTS;
            this.m_NrRulesToInclude = 0;
            this.m_Comment = "";
            this.m_IsValidComment = false;
            this.m_NotScoringComment = "";
            this.m_IsValidNotScoringComment = false;
            this.m_CommentLevel = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            this.m_IsValidCommentLevel = true;
            this.m_DisplayName = "";
            this.m_IsValidDisplayName = false;
            this.m_ScoresCol = new XmlObjectCollection<PointsType>(
                    "Scores",
                    "",
                    0,
                    -1,
                    false);
            this.m_GroupScoreRuleType_ChoiceCol = new XmlObjectCollection<GroupScoreRuleType_Choice>(
                    "GroupScoreRuleType_Choice",
                    "",
                    1,
                    -1,
                    true);
        }
        
        public override object Clone() {
            GroupScoreRuleType ret = new GroupScoreRuleType(this._elementName);
            ret.m_RulesToSelect = this.m_RulesToSelect;
            ret.m_NrRulesToInclude = this.m_NrRulesToInclude;
            ret.m_Comment = this.m_Comment;
            ret.m_IsValidComment = this.m_IsValidComment;
            ret.m_NotScoringComment = this.m_NotScoringComment;
            ret.m_IsValidNotScoringComment = this.m_IsValidNotScoringComment;
            ret.m_CommentLevel = this.m_CommentLevel;
            ret.m_IsValidCommentLevel = this.m_IsValidCommentLevel;
            ret.m_DisplayName = this.m_DisplayName;
            ret.m_IsValidDisplayName = this.m_IsValidDisplayName;
            foreach (PointsType tempScoresCol in this.m_ScoresCol) {
                ret.m_ScoresCol.Add(((PointsType)(tempScoresCol.Clone())));
            }
            foreach (GroupScoreRuleType_Choice tempGroupScoreRuleType_ChoiceCol in this.m_GroupScoreRuleType_ChoiceCol) {
                ret.m_GroupScoreRuleType_ChoiceCol.Add(((GroupScoreRuleType_Choice)(tempGroupScoreRuleType_ChoiceCol.Clone())));
            }
            return ret;
        }
        
        protected override string TargetNamespace {
            get {
                return "";
            }
        }

        /// <summary>
        /// Property referencing the RulesToSelect attribute of the GroupScoreRuleType element within the Scenario.xsd document. 
        /// </summary>
        [AttributeInfoEnum("RulesToSelect", "", typeof(Enumerations), "SelectInGroupEnumFromString", "SelectInGroupEnumToString", null)]
        public Enumerations.SelectInGroupEnum RulesToSelect {
            get {
                return this.m_RulesToSelect;
            }
            set {
                this.m_RulesToSelect = value;
            }
        }

        /// <summary>
        /// Property referencing the NrRulesToInclude attribute of the GroupScoreRuleType element within the Scenario.xsd document. 
        /// </summary>
        [AttributeInfoPrimitive("NrRulesToInclude", "", Conversions.ConversionType.Int, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public int NrRulesToInclude {
            get {
                return this.m_NrRulesToInclude;
            }
            set {
                this.CheckAttributeRestriction(1, value);
                this.m_NrRulesToInclude = value;
            }
        }

        /// <summary>
        /// Property referencing the Comment attribute of the GroupScoreRuleType element within the Scenario.xsd document. 
        /// </summary>
        [AttributeInfoPrimitive("Comment", "", "IsValidComment", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Comment {
            get {
                if ((this.m_IsValidComment == false)) {
                    throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
                }
                return this.m_Comment;
            }
            set {
                this.CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidComment = true;
                this.m_Comment = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the Comment attribute of the GroupScoreRuleType element within the Scenario.xsd document is valid. 
        /// </summary>
        public bool IsValidComment {
            get {
                return this.m_IsValidComment;
            }
            set {
                if ((value != this.m_IsValidComment)) {
                    this.Comment = "";
                    this.m_IsValidComment = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the NotScoringComment attribute of the GroupScoreRuleType element within the Scenario.xsd document. 
        /// </summary>
        [AttributeInfoPrimitive("NotScoringComment", "", "IsValidNotScoringComment", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string NotScoringComment {
            get {
                if ((this.m_IsValidNotScoringComment == false)) {
                    throw new LtInvalidStateException("The Property NotScoringComment is not valid. Set NotScoringCommentValid" +
                            " = true");
                }
                return this.m_NotScoringComment;
            }
            set {
                this.CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidNotScoringComment = true;
                this.m_NotScoringComment = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the NotScoringComment attribute of the GroupScoreRuleType element within the Scenario.xsd document is valid. 
        /// </summary>
        public bool IsValidNotScoringComment {
            get {
                return this.m_IsValidNotScoringComment;
            }
            set {
                if ((value != this.m_IsValidNotScoringComment)) {
                    this.NotScoringComment = "";
                    this.m_IsValidNotScoringComment = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the CommentLevel attribute of the GroupScoreRuleType element within the Scenario.xsd document. The level of comments to be returned by Score when this ScoreRule is reached. Default is 0 - meaning if nothing else is set, all rules with a comment level down to 0 will be written in the XmlScoreData result. 1 = more than normal/little, 2 = much more than normal, 3 = everything. The keyword Self is used to set that the comment level for this element is the comment level for the previous element in the hierarchy
        /// </summary>
        [AttributeInfoPrimitive("CommentLevel", "", "IsValidCommentLevel", Conversions.ConversionType.UnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint CommentLevel {
            get {
                if ((this.m_IsValidCommentLevel == false)) {
                    throw new LtInvalidStateException("The Property CommentLevel is not valid. Set CommentLevelValid = true");
                }
                return this.m_CommentLevel;
            }
            set {
                this.CheckAttributeRestriction(4, value);
                this.m_IsValidCommentLevel = true;
                this.m_CommentLevel = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the CommentLevel attribute of the GroupScoreRuleType element within the Scenario.xsd document is valid. The level of comments to be returned by Score when this ScoreRule is reached. Default is 0 - meaning if nothing else is set, all rules with a comment level down to 0 will be written in the XmlScoreData result. 1 = more than normal/little, 2 = much more than normal, 3 = everything. The keyword Self is used to set that the comment level for this element is the comment level for the previous element in the hierarchy
        /// </summary>
        public bool IsValidCommentLevel {
            get {
                return this.m_IsValidCommentLevel;
            }
            set {
                if ((value != this.m_IsValidCommentLevel)) {
                    this.CommentLevel = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    this.m_IsValidCommentLevel = value;
                }
            }
        }
        
        /// <summary>
        /// Property referencing the DisplayName attribute of the GroupScoreRuleType element within the Scenario.xsd document. 
        /// </summary>
        [AttributeInfoPrimitive("DisplayName", "", "IsValidDisplayName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string DisplayName {
            get {
                if ((this.m_IsValidDisplayName == false)) {
                    throw new LtInvalidStateException("The Property DisplayName is not valid. Set DisplayNameValid = true");
                }
                return this.m_DisplayName;
            }
            set {
                this.CheckAttributeRestriction(5, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidDisplayName = true;
                this.m_DisplayName = value;
            }
        }
        
        /// <summary>
        /// Property referencing if the DisplayName attribute of the GroupScoreRuleType element within the Scenario.xsd document is valid. 
        /// </summary>
        public bool IsValidDisplayName {
            get {
                return this.m_IsValidDisplayName;
            }
            set {
                if ((value != this.m_IsValidDisplayName)) {
                    this.DisplayName = "";
                    this.m_IsValidDisplayName = value;
                }
            }
        }
        
        [ElementInfoSeqClsCol("Scores", "", XmlObjectBase.XmlElementType.Sequence)]
        public XmlObjectCollection<PointsType> ScoresCol {
            get {
                return this.m_ScoresCol;
            }
        }
        
        [ElementInfoSeqClsCol("GroupScoreRuleType_Choice", "", XmlObjectBase.XmlElementType.Choice)]
        public XmlObjectCollection<GroupScoreRuleType_Choice> GroupScoreRuleType_ChoiceCol {
            get {
                return this.m_GroupScoreRuleType_ChoiceCol;
            }
        }
        
        public override string Namespace {
            get {
                return "";
            }
        }
        
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
}
