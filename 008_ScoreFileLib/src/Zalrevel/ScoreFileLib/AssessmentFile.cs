using System;
using System.Xml.Schema;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib {
	/// <summary>
	/// Contains the complete description of this assessment.
	/// This data is loaded into AssessmentEngineCore.State.AssessmentData
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "AssessmentFile", "", true, false, Conversions.ConversionType.type_none, null, false)]
	public class AssessmentFile  : XmlCommonBase {
		/// <summary>
		/// Class constructor for AssessmentFile
		///</summary>
		public AssessmentFile() {
			_elementName = "AssessmentFile";
			this.Init();
		} // AssessmentFile



		/// <summary>
		/// Class constructor for   AssessmentFile using an alternative element name
		///</summary>
		/// <param name="elementName">Element name to use for serialization other than the default = "AssessmentFile"</param>
		public AssessmentFile(string elementName) {
			_elementName = elementName;
			this.Init();
		} // AssessmentFile


		/// <summary>
		/// This function is called by initialise any members to their default values. It is called in any constructor
		/// </summary>
		protected override void Init() {

			Registration.iRegistrationIndicator = 0;

			m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.collapse); // Init default value for Version
			m_IsValidVersion = true;

			m_SkillsToAssess = "";
			m_IsValidSkillsToAssess = false;

			m_ScoreCategories = new ScoreCategoriesType(@"ScoreCategories" ); // Init default value for ScoreCategories

			m_RoleEventMapCol = new XmlObjectCollection<RoleEventMapType>("RoleEventMap", "", 0, -1, false);

			m_ScoringRulesCol = new XmlObjectCollection<PhaseScoreType>("ScoringRules", "", 0, -1, false);

			m_ScoreReportsSettings = new ScoreReportsSettingsType(@"ScoreReportsSettings" ); // Init default value for ScoreReportsSettings
			m_OverrideMaxPoints = null;
		} // Init


		/// <summary>
		/// Make a complete copy of this object graph
		/// </summary>
		/// <returns>An identical and completely seperate copy of this object graph</returns>
		public override object Clone() {

			AssessmentFile _outObj = new AssessmentFile(this._elementName);
			_outObj.m_Version = m_Version;
			_outObj.m_IsValidVersion = m_IsValidVersion;

			_outObj.m_SkillsToAssess = m_SkillsToAssess;
			_outObj.m_IsValidSkillsToAssess = m_IsValidSkillsToAssess;
			_outObj.m_ScoreCategories = null;
			if(m_ScoreCategories != null) {
				_outObj.m_ScoreCategories = (ScoreCategoriesType)this.m_ScoreCategories.Clone();
			}

			foreach (RoleEventMapType _iterator in m_RoleEventMapCol) {
				_outObj.m_RoleEventMapCol.Add((RoleEventMapType)_iterator.Clone());
			}
			foreach (PhaseScoreType _iterator in m_ScoringRulesCol) {
				_outObj.m_ScoringRulesCol.Add((PhaseScoreType)_iterator.Clone());
			}
			_outObj.m_ScoreReportsSettings = null;
			if(m_ScoreReportsSettings != null) {
				_outObj.m_ScoreReportsSettings = (ScoreReportsSettingsType)this.m_ScoreReportsSettings.Clone();
			}
			_outObj.m_OverrideMaxPoints = null;
			if(m_OverrideMaxPoints != null) {
				_outObj.m_OverrideMaxPoints = (OverrideMaxPointsType)this.m_OverrideMaxPoints.Clone();
			}
			return _outObj;
		} // Clone


		/// <summary>
		/// INTERNAL ONLY 
		/// Gets the target namespaces for the property children of this element.
		/// </summary>
		protected override string TargetNamespace
		{
		    get { return ""; }
		} // TargetNamespace

		#region Public Primitive Attribute Properties

		#region 'Version' Attribute

		/// <summary>
		/// This is the version of the file in use. After applying the upgrade_file.xslt this will
		/// always be the latest version
		///</summary>
		/// <remarks>
		/// The value of this property is persisted as an XML attribute.
		///Use IsValidVersion to test if this property is valid or not. If you do not want to serialize this property 
		///then call IsValidVersion = false.
		/// </remarks>
		[AttributeInfoPrimitive("Version", "", "IsValidVersion", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.collapse, "1", "", "-1","-1","","","","","-1","-1","-1")]
		public System.UInt32 Version {
			get	{
				// If IsValidVersion=false and we try to get the value then we throw an exception
				if(m_IsValidVersion == false) 
					throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true"); 
				return m_Version;
			}
			set	{
				CheckAttributeRestriction(0, value);
				m_IsValidVersion = true;
				m_Version = value; 
			}
		} // Version
		
		/// <summary>
		/// If the property 'Version' has set the 'IsValid' flag in the schema, then individual instances of this property
		/// can be set to be NOT VALID. If the property 'Version' is not valid it will not be serialized out at save time.
		/// </summary>
		/// <value>If true then this property will be serialized to the datafile. If false it will not be serialized. You can use 'false'
		///to test if a property actually existed in a datafile that is being loaded/de-serialised.</value>
		/// <remarks>
		/// If this property is false (the property is not valid) and you try to get the value before any value has 
		/// been set then *Version* will throw an LtInvalidStateException
		///</remarks>
		public bool IsValidVersion
		{
			get { return m_IsValidVersion; }
			set	{
				if(value != m_IsValidVersion) {
					this.Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.collapse); // Init for Version
					m_IsValidVersion = value;
				}
			}
		} // IsValidVersion
		#endregion // 'Version' Attribute

		#endregion // Public Primitive Properties

		#region Public Primitive Element Properties
		#region 'SkillsToAssess' Element

		/// <summary>
		/// This is a list of skills that must be used as part of the assessment. If a listed skill
		/// is not part of the assessment then a warning notification will be displayed
		/// </summary>
		/// <remarks>
		/// This property is persisted as an XML element.
		///Use IsValidSkillsToAssess to test if this property is valid or not. If you do not want to serialize this property 
		///then call IsValidSkillsToAssess = false.
		/// </remarks>
		[ElementInfoSeqPrimOpt("SkillsToAssess", "", "IsValidSkillsToAssess",  null ,Conversions.ConversionType.stringConversion, null, WhitespaceUtils.WhitespaceRule.preserve, "","-1","-1","","","","","-1","-1","-1")]
		public string SkillsToAssess {
			get	{ 
				// If IsValidSkillsToAssess=false and we try to get the value then we throw an exception
				if(m_IsValidSkillsToAssess == false) 
					throw new LtInvalidStateException("The Property SkillsToAssess is not valid. Set SkillsToAssessValid = true"); 

				return m_SkillsToAssess;
			}
			set	{
				// CheckElementRestriction throws an exception if the set is illegal 
				CheckElementRestriction(0,value);
				value = WhitespaceUtils.Preserve(value); // apply the whitespace rule
				m_IsValidSkillsToAssess = true;
				m_SkillsToAssess = value; 
			}
		} // SkillsToAssess
		
		/// <summary>
		/// If the property 'SkillsToAssess' has set the 'IsValid' flag in the schema, then individual instances of this property
		/// can be set to be NOT VALID. If the property 'SkillsToAssess' is not valid it will not be serialized out at save time.
		/// </summary>
		/// <value>If true then this property will be serialized to the datafile. If false it will not be serialized. You can use 'false'
		///to test if a property actually existed in a datafile that is being loaded/de-serialised.</value>
		/// <remarks>
		/// If this property is false (the property is not valid) and you try to get the value before any value has 
		/// been set then *SkillsToAssess* will throw an LtInvalidStateException
		///</remarks>
		public bool IsValidSkillsToAssess
		{
			get { return m_IsValidSkillsToAssess; }
			set	{
				if(value != m_IsValidSkillsToAssess) {
					this.SkillsToAssess = ""; // Init for SkillsToAssess
					m_IsValidSkillsToAssess = value;
				}
			}
		} // IsValidSkillsToAssess
		#endregion // 'SkillsToAssess' Element
		#endregion // Public Primitive Element Properties

		#region Public Different Scope Properties
		#region 'ScoreCategories' Element

		/// <summary>
		/// These are the categories that are referenced from within the *scoring* part of this file. 
		/// This part of the file defines the grading models that have 
		/// been assigned to a scoring category and also for the entire file.
		///</summary>
		[ElementInfoSeqClsMnd("ScoreCategories", "", XmlObjectBase.XmlElementType.Element, typeof(ScoreCategoriesType), true )]
		public ScoreCategoriesType ScoreCategories {
			get	{ return m_ScoreCategories; }
			set {
				Throw_IfPropertyIsNull(value, "ScoreCategories");
				if (value != null) SetElementName(value, "ScoreCategories");
			  	m_ScoreCategories = value;
			} // set
		} // ScoreCategories
		#endregion // 'ScoreCategories' Element
		#endregion // Public Cls Properties

		#region Public Cls Collection Properties
		#region 'RoleEventMap' Collection

		/// <summary>
		/// This is a mapping of a log-item event type to a functional role.
		/// This is used when trying to score different categories in different functional roles.
		/// E.g. "Compressions" in the student role but "Team Leader" in the Team Leader role.
		///</summary>
		[ElementInfoSeqClsCol("RoleEventMap", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<RoleEventMapType> RoleEventMapCol {
			get { return m_RoleEventMapCol; }
		} // RoleEventMapCol
		#endregion // RoleEventMap Collection
		#region 'ScoringRules' Collection

		/// <summary>
		/// This section describes the rules by which this assessment is scored. A score may only 
		/// be calculated for points that occur within the asssessment timeline.
		/// The ScoringTimeline section defines when a score is calculated in the assessment and how
		/// each point gained during a phase contributes to the overall scoring.
		///</summary>
		[ElementInfoSeqClsCol("ScoringRules", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<PhaseScoreType> ScoringRulesCol {
			get { return m_ScoringRulesCol; }
		} // ScoringRulesCol
		#endregion // ScoringRules Collection
		#endregion // Public Cls Collection Properties

		#region Public Cls Optional Properties
		#region 'ScoreReportsSettings' Element

		/// <summary>
		/// These are the settings for the report generation
		///</summary>
		[ElementInfoSeqClsMnd("ScoreReportsSettings", "", XmlObjectBase.XmlElementType.Element, typeof(ScoreReportsSettingsType), true )]
		public ScoreReportsSettingsType ScoreReportsSettings {
			get	{ return m_ScoreReportsSettings; }
			set {
				Throw_IfPropertyIsNull(value, "ScoreReportsSettings");
				if (value != null) SetElementName(value, "ScoreReportsSettings");
			  	m_ScoreReportsSettings = value;
			} // set
		} // ScoreReportsSettings
		#endregion // 'ScoreReportsSettings' Element
		#region 'OverrideMaxPoints' Element

		/// <summary>
		/// Use this to make the max points for each score category 
		/// the same as each other. You may use the OverrideMaxPoints section to explicilty set the max points of a particular scoring category.
		/// If for example you had a scoring category called Interventions that has max points of 1000 and another category called Bleeding that has
		/// max points of 100, then overall the Bleeding category will only get a third of the scoring weight of the Interventions category. In other words max score = (100/1000+100) x 100
		/// However if you want these categories to have equal weights in the evaluation/max score then use this facility as follows 
		/// <ScoringRules><ScoringCategory Name="Interventions" /><ScoringCategory Name="Bleeding" /></ScoringRules>
		/// <OverrideMaxPoints CapTo="100" />
		/// This will ensure both category will score 0-100 and the overall max score will be (100+100) / (100+100) which is 100%
		///</summary>
		[ElementInfoSeqClsOpt("OverrideMaxPoints", "", XmlObjectBase.XmlElementType.Element, typeof(OverrideMaxPointsType) )]
		public OverrideMaxPointsType OverrideMaxPoints {
			get	{
				return m_OverrideMaxPoints;
			}
			set	{
				if(value == null) {
					m_OverrideMaxPoints = null;
					return;
				}
				SetElementName(value, "OverrideMaxPoints");
				m_OverrideMaxPoints = value;
			}
		} // OverrideMaxPoints
		#endregion // OverrideMaxPoints Element
		#endregion // Public Cls Optional Properties

		#region Public Properties
		/// <summary>
		/// Gets the target namespace for the primary element of this element.
		/// </summary>
		public override string Namespace {
			get { return ""; }
		} // Namespace

		/// <summary>
		/// Gets the base object of this element.
		/// </summary>
		public override XmlObjectBase GetBase() {
			return this;
		} // GetBase
		#endregion // Public Properties
		#region Data

		// 'Primitive' branch: Attributes
		protected bool m_IsValidVersion; // Flag to indicate validity of Version
		protected System.UInt32 m_Version;

		// 'Primitive' branch: Elements
		protected bool m_IsValidSkillsToAssess; // Flag to indicate validity of SkillsToAssess
		protected string m_SkillsToAssess;

		// 'Different Scope' branch: Elements
		protected ScoreCategoriesType m_ScoreCategories;

		// 'Cls' branch: Collections
		protected XmlObjectCollection<RoleEventMapType> m_RoleEventMapCol;
		protected XmlObjectCollection<PhaseScoreType> m_ScoringRulesCol;

		// 'Cls' branch: Optional
		protected ScoreReportsSettingsType m_ScoreReportsSettings;
		protected OverrideMaxPointsType m_OverrideMaxPoints;
		#endregion // Data
	} // AssessmentFile
} // Zalrevel.ScoreFileLib
