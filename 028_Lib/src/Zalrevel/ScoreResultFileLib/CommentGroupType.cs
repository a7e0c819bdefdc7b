using System;




using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;


namespace Zalrevel.ScoreResultFileLib {
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "CommentGroupType", "", true, false, ConversionType.None, null, false)]
	public class CommentGroupType : XmlCommonBase {

		#region Private member fields
		
		protected string m_Title;
		protected XmlObjectCollection<CommentCategoryType> m_CommentCategoryCol;

		#endregion

		#region Constructor

		public CommentGroupType() {
			_elementName = "CommentGroupType";
			Init();
		}

		public CommentGroupType(string elementName) {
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

			m_Title = "";
			m_CommentCategoryCol = new XmlObjectCollection<CommentCategoryType>("CommentCategory", "", 1, -1, false);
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
			CommentGroupType newObj = new CommentGroupType(_elementName);

			newObj.m_Title = this.m_Title;
			foreach (CommentCategoryType item in this.m_CommentCategoryCol) {
				newObj.m_CommentCategoryCol.Add((CommentCategoryType)item.Clone());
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
		/// Gets or sets the Title of the CommentGroupType element
		/// </summary>
		[AttributeInfoPrimitiveAttribute("Title", "", ConversionType.String, (string)null, WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Title {
			get {
				return m_Title;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				CheckAttributeRestriction(0, value);
				m_Title = value;
			}
		}

		[ElementInfoSeqClsColAttribute("CommentCategory", "", XmlObjectBase.XmlElementType.Class)]
		public XmlObjectCollection<CommentCategoryType> CommentCategoryCol {
			get {
				return m_CommentCategoryCol;
			}
		}

		/// <summary>
		/// Gets the namespace of the CommentGroupType element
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
