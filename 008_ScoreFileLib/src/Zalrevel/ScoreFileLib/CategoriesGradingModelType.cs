using System;
using System.Xml.Schema;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib {
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CategoriesGradingModelType", "", true, false, Conversions.ConversionType.type_none, null, false)]
	public class CategoriesGradingModelType  : XmlCommonBase {
		/// <summary>
		/// Class constructor for CategoriesGradingModelType
		///</summary>
		public CategoriesGradingModelType() {
			_elementName = "CategoriesGradingModelType";
			this.Init();
		} // CategoriesGradingModelType



		/// <summary>
		/// Class constructor for   CategoriesGradingModelType using an alternative element name
		///</summary>
		/// <param name="elementName">Element name to use for serialization other than the default = "CategoriesGradingModelType"</param>
		public CategoriesGradingModelType(string elementName) {
			_elementName = elementName;
			this.Init();
		} // CategoriesGradingModelType


		/// <summary>
		/// This function is called by initialise any members to their default values. It is called in any constructor
		/// </summary>
		protected override void Init() {

			Registration.iRegistrationIndicator = 0;
			m_FailText = "";
			m_IsValidFailText = false;

			m_FailComment = "";
			m_IsValidFailComment = false;

			m_MaxPointsCol = new XmlObjectCollection<MaxPointsType>("MaxPoints", "", 1, -1, false);

			m_Grades = null;
		} // Init


		/// <summary>
		/// Make a complete copy of this object graph
		/// </summary>
		/// <returns>An identical and completely seperate copy of this object graph</returns>
		public override object Clone() {

			CategoriesGradingModelType _outObj = new CategoriesGradingModelType(this._elementName);
			_outObj.m_FailText = m_FailText;
			_outObj.m_IsValidFailText = m_IsValidFailText;

			_outObj.m_FailComment = m_FailComment;
			_outObj.m_IsValidFailComment = m_IsValidFailComment;

			foreach (MaxPointsType _iterator in m_MaxPointsCol) {
				_outObj.m_MaxPointsCol.Add((MaxPointsType)_iterator.Clone());
			}
			_outObj.m_Grades = null;
			if(m_Grades != null) {
				_outObj.m_Grades = (ScoreCategoryGradesType)this.m_Grades.Clone();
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

		#region 'FailText' Attribute

		/// <summary>
		/// This text is displayed if this category level grading model has been applied and this
		/// category is marked as Failed.
		/// Two instances of this model exist. One in the Team Leader event and another version in the
		/// CriticalActions section. This element is NOT used in the CategoryGradingModel defined in the ScoringCategory
		/// element. Instead the element FailTextForGlobalScore is used. This is used to differentiate between 
		/// the categories that are part of the final score and those that are events that cause an immediate fail
		/// of the whole assessment.
		///</summary>
		/// <remarks>
		/// The value of this property is persisted as an XML attribute.
		///Use IsValidFailText to test if this property is valid or not. If you do not want to serialize this property 
		///then call IsValidFailText = false.
		/// </remarks>
		[AttributeInfoPrimitive("FailText", "", "IsValidFailText", Conversions.ConversionType.stringConversion, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1","-1","","","","","-1","-1","-1")]
		public System.String FailText {
			get	{
				// If IsValidFailText=false and we try to get the value then we throw an exception
				if(m_IsValidFailText == false) 
					throw new LtInvalidStateException("The Property FailText is not valid. Set FailTextValid = true"); 
				return m_FailText;
			}
			set	{
				CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value); // apply the whitespace rule
				m_IsValidFailText = true;
				m_FailText = value; 
			}
		} // FailText
		
		/// <summary>
		/// If the property 'FailText' has set the 'IsValid' flag in the schema, then individual instances of this property
		/// can be set to be NOT VALID. If the property 'FailText' is not valid it will not be serialized out at save time.
		/// </summary>
		/// <value>If true then this property will be serialized to the datafile. If false it will not be serialized. You can use 'false'
		///to test if a property actually existed in a datafile that is being loaded/de-serialised.</value>
		/// <remarks>
		/// If this property is false (the property is not valid) and you try to get the value before any value has 
		/// been set then *FailText* will throw an LtInvalidStateException
		///</remarks>
		public bool IsValidFailText
		{
			get { return m_IsValidFailText; }
			set	{
				if(value != m_IsValidFailText) {
					this.FailText = ""; // Init for FailText
					m_IsValidFailText = value;
				}
			}
		} // IsValidFailText
		#endregion // 'FailText' Attribute

		#region 'FailComment' Attribute

		/// <summary>
		/// This Text is sent to learnsight in a log item when this category level grade is marked as failed.
		///</summary>
		/// <remarks>
		/// The value of this property is persisted as an XML attribute.
		///Use IsValidFailComment to test if this property is valid or not. If you do not want to serialize this property 
		///then call IsValidFailComment = false.
		/// </remarks>
		[AttributeInfoPrimitive("FailComment", "", "IsValidFailComment", Conversions.ConversionType.stringConversion, null, WhitespaceUtils.WhitespaceRule.preserve, null, "", "-1","-1","","","","","-1","-1","-1")]
		public System.String FailComment {
			get	{
				// If IsValidFailComment=false and we try to get the value then we throw an exception
				if(m_IsValidFailComment == false) 
					throw new LtInvalidStateException("The Property FailComment is not valid. Set FailCommentValid = true"); 
				return m_FailComment;
			}
			set	{
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value); // apply the whitespace rule
				m_IsValidFailComment = true;
				m_FailComment = value; 
			}
		} // FailComment
		
		/// <summary>
		/// If the property 'FailComment' has set the 'IsValid' flag in the schema, then individual instances of this property
		/// can be set to be NOT VALID. If the property 'FailComment' is not valid it will not be serialized out at save time.
		/// </summary>
		/// <value>If true then this property will be serialized to the datafile. If false it will not be serialized. You can use 'false'
		///to test if a property actually existed in a datafile that is being loaded/de-serialised.</value>
		/// <remarks>
		/// If this property is false (the property is not valid) and you try to get the value before any value has 
		/// been set then *FailComment* will throw an LtInvalidStateException
		///</remarks>
		public bool IsValidFailComment
		{
			get { return m_IsValidFailComment; }
			set	{
				if(value != m_IsValidFailComment) {
					this.FailComment = ""; // Init for FailComment
					m_IsValidFailComment = value;
				}
			}
		} // IsValidFailComment
		#endregion // 'FailComment' Attribute

		#endregion // Public Primitive Properties

		#region Public Cls Collection Properties
		#region 'MaxPoints' Collection
		[ElementInfoSeqClsCol("MaxPoints", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<MaxPointsType> MaxPointsCol {
			get { return m_MaxPointsCol; }
		} // MaxPointsCol
		#endregion // MaxPoints Collection
		#endregion // Public Cls Collection Properties

		#region Public Cls Optional Properties
		#region 'Grades' Element

		/// <summary>
		/// Every scoring category must use a scoring table to award a grade. The number of successful
		/// tasks and the total amount of points awarded over all of these tasks determines the grade awarded.
		/// You may wish to use one scoring table for one category and another for a different category. In order
		/// to accomplish this you may use a global scoring table that applies to the whole assessment. This global
		/// table is the default table for scoring results. Then one or more tables can be defined in this section
		/// and assigned to scoring categories.
		///</summary>
		[ElementInfoSeqClsOpt("Grades", "", XmlObjectBase.XmlElementType.Element, typeof(ScoreCategoryGradesType) )]
		public ScoreCategoryGradesType Grades {
			get	{
				return m_Grades;
			}
			set	{
				if(value == null) {
					m_Grades = null;
					return;
				}
				SetElementName(value, "Grades");
				m_Grades = value;
			}
		} // Grades
		#endregion // Grades Element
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
		protected bool m_IsValidFailText; // Flag to indicate validity of FailText
		protected string m_FailText;
		protected bool m_IsValidFailComment; // Flag to indicate validity of FailComment
		protected string m_FailComment;

		// 'Cls' branch: Collections
		protected XmlObjectCollection<MaxPointsType> m_MaxPointsCol;

		// 'Cls' branch: Optional
		protected ScoreCategoryGradesType m_Grades;
		#endregion // Data
	} // CategoriesGradingModelType
} // Zalrevel.ScoreFileLib
