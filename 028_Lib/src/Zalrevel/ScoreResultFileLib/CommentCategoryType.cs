using System;




using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;


namespace Zalrevel.ScoreResultFileLib {
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "CommentCategoryType", "", true, false, ConversionType.None, null, false)]
	public class CommentCategoryType : XmlCommonBase {

		#region Private member fields
		
		protected string m_Title;
		protected XmlObjectCollection<CommentItemType> m_CommentItemCol;

		#endregion

		#region Constructor

		public CommentCategoryType() {
			_elementName = "CommentCategoryType";
			Init();
		}

		public CommentCategoryType(string elementName) {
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
			m_CommentItemCol = new XmlObjectCollection<CommentItemType>("CommentItem", "", 1, -1, false);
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
			CommentCategoryType newObj = new CommentCategoryType(_elementName);

			newObj.m_Title = this.m_Title;
			foreach (CommentItemType item in this.m_CommentItemCol) {
				newObj.m_CommentItemCol.Add((CommentItemType)item.Clone());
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
		/// Gets or sets the Title of the CommentCategoryType element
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

		[ElementInfoSeqClsColAttribute("CommentItem", "", XmlObjectBase.XmlElementType.Class)]
		public XmlObjectCollection<CommentItemType> CommentItemCol {
			get {
				return m_CommentItemCol;
			}
		}

		/// <summary>
		/// Gets the namespace of the CommentCategoryType element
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
