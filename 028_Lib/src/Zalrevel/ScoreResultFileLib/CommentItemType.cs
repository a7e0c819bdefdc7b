using System;





using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;


namespace Zalrevel.ScoreResultFileLib {
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "CommentItemType", "", true, false, ConversionType.None, null, false)]
	public class CommentItemType : XmlCommonBase {

		#region Private member fields
		
		protected Enumerations.RuleGroupResultEnum m_Result;
		protected string m_DisplayName;
		protected string m_EventId;
		protected bool m_IsValidEventValue;
		protected string m_EventValue;
		protected bool m_IsValidEventLevel;
		protected int m_EventLevel;
		protected XmlObjectCollection<ScoreInfoType> m_ContributedScoreCol;
		protected XmlObjectCollection<ScoreCommentType> m_ScoreCommentCol;

		#endregion

		#region Constructor

		public CommentItemType() {
			_elementName = "CommentItemType";
			Init();
		}

		public CommentItemType(string elementName) {
			_elementName = elementName;
			Init();
		}

		#endregion

		#region Object initialisation code

		/// <summary>
		/// Initialises the object member fields ready for populating
		/// </summary>
		protected override void Init() {
			//---------------------------------
			// Prevent compiler unused warnings when there are no local elements
			Registration.iRegistrationIndicator = 0;
			//---------------------------------

			m_Result = Enumerations.RuleGroupResultEnum.OCCURRED_ALL_POSITIVE;
			m_DisplayName = "";
			m_EventId = "";
			m_EventValue = "";
			m_IsValidEventValue = false;
			m_EventLevel = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidEventLevel = true;
			m_ContributedScoreCol = new XmlObjectCollection<ScoreInfoType>("ContributedScore", "", 0, -1, false);
			m_ScoreCommentCol = new XmlObjectCollection<ScoreCommentType>("ScoreComment", "", 0, -1, false);
		}

		#endregion

		#region Cloning code

		/// <summary>
		/// Deep object clone.
		/// </summary>
		/// <remarks>Returns an object that is a deep copy of the current object's
		/// value. Can be used to make a backup copy of an object from which you 
		/// you need to be able to revert.</remarks>
		/// <returns>Object that is a deep copy of the current object.</returns>
		public override object Clone() {
			CommentItemType newObj = new CommentItemType(_elementName);

			newObj.m_Result = this.m_Result;
			newObj.m_DisplayName = this.m_DisplayName;
			newObj.m_EventId = this.m_EventId;
			newObj.m_EventValue = this.m_EventValue;
			newObj.m_IsValidEventValue = this.m_IsValidEventValue;
			newObj.m_EventLevel = this.m_EventLevel;
			newObj.m_IsValidEventLevel = this.m_IsValidEventLevel;
			foreach (ScoreInfoType item in this.m_ContributedScoreCol) {
				newObj.m_ContributedScoreCol.Add((ScoreInfoType)item.Clone());
			}
			foreach (ScoreCommentType item in this.m_ScoreCommentCol) {
				newObj.m_ScoreCommentCol.Add((ScoreCommentType)item.Clone());
			}
			return newObj;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// The namespace to use when validating the element
		/// </summary>
		protected  override string TargetNamespace {
			get {
			return "";
			}
		}

		/// <summary>
		/// Gets or sets the Result of the CommentItemType element
		/// </summary>
		[AttributeInfoEnumAttribute("Result", "", typeof(Enumerations), "RuleGroupResultEnumFromString", "RuleGroupResultEnumToString", null)]
		public Enumerations.RuleGroupResultEnum Result {
			get {
				return m_Result;
			}
			set {
				m_Result = value;
			}
		}
		/// <summary>
		/// Gets or sets the DisplayName of the CommentItemType element
		/// </summary>
		[AttributeInfoPrimitiveAttribute("DisplayName", "", ConversionType.String, (string)null, WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string DisplayName {
			get {
				return m_DisplayName;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(1, value);
				m_DisplayName = value;
			}
		}

		/// <summary>
		/// Gets or sets the EventId of the CommentItemType element
		/// </summary>
		[AttributeInfoPrimitiveAttribute("EventId", "", ConversionType.String, (string)null, WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string EventId {
			get {
				return m_EventId;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(2, value);
				m_EventId = value;
			}
		}

		/// <summary>
		/// Gets or sets the EventValue of the CommentItemType element
		/// </summary>
		[AttributeInfoPrimitiveAttribute("EventValue", "", "IsValidEventValue", ConversionType.String, (string)null, WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string EventValue {
			get {
				if (!m_IsValidEventValue)
				throw new LtInvalidStateException("The Property EventValue is not valid. Set EventValueValid = true");
				return m_EventValue;
			}
			set {
				CheckAttributeRestriction(3, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidEventValue = true;
				m_EventValue = value;
			}
		}

		public bool IsValidEventValue {
			get {
				return m_IsValidEventValue;
			}
			set {
				if (value != m_IsValidEventValue) {
					EventValue = "";
					m_IsValidEventValue = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the EventLevel of the CommentItemType element
		/// 
		/// Default Value: 0
		/// </summary>
		[AttributeInfoPrimitiveAttribute("EventLevel", "", "IsValidEventLevel", ConversionType.Int32, (string)null, WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public int EventLevel {
			get {
				if (!m_IsValidEventLevel)
				throw new LtInvalidStateException("The Property EventLevel is not valid. Set EventLevelValid = true");
				return m_EventLevel;
			}
			set {
				CheckAttributeRestriction(4, value);
				m_IsValidEventLevel = true;
				m_EventLevel = value;
			}
		}

		public bool IsValidEventLevel {
			get {
				return m_IsValidEventLevel;
			}
			set {
				if (value != m_IsValidEventLevel) {
					EventLevel = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidEventLevel = value;
				}
			}
		}

		[ElementInfoSeqClsColAttribute("ContributedScore", "", XmlObjectBase.XmlElementType.Class)]
		public XmlObjectCollection<ScoreInfoType> ContributedScoreCol {
			get {
				return m_ContributedScoreCol;
			}
		}

		[ElementInfoSeqClsColAttribute("ScoreComment", "", XmlObjectBase.XmlElementType.Class)]
		public XmlObjectCollection<ScoreCommentType> ScoreCommentCol {
			get {
				return m_ScoreCommentCol;
			}
		}

		/// <summary>
		/// Gets the namespace of the CommentItemType element
		/// </summary>
		public override string Namespace {
			get {
				return "";
			}
		}

		public override XmlObjectBase GetBase() {
			return this;
		}
		#endregion
	}
}
