using System;




using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;


namespace Zalrevel.ScoreResultFileLib {
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "InstructorOverrideType", "", true, false, ConversionType.None, null, false)]
	public class InstructorOverrideType : XmlCommonBase {

		#region Private member fields
		
		protected bool m_IsValidGrade;
		protected string m_Grade;
		protected string m_Reason;

		#endregion

		#region Constructor

		public InstructorOverrideType() {
			_elementName = "InstructorOverrideType";
			Init();
		}

		public InstructorOverrideType(string elementName) {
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

			m_Grade = "";
			m_IsValidGrade = false;
			m_Reason = "";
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
			return new InstructorOverrideType(_elementName) {
				m_Grade = this.m_Grade, 
				m_IsValidGrade = this.m_IsValidGrade, 
				m_Reason = this.m_Reason};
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
		/// Gets or sets the Grade of the InstructorOverrideType element
		/// </summary>
		[ElementInfoSeqPrimOptAttribute("Grade", "", "IsValidGrade", null, ConversionType.String, (string)null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Grade {
			get {
				if (!m_IsValidGrade)
				throw new LtInvalidStateException("The Property Grade is not valid. Set GradeValid = true");
				return m_Grade;
			}
			set {
				CheckElementRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidGrade = true;
				m_Grade = value;
			}
		}

		public bool IsValidGrade {
			get {
				return m_IsValidGrade;
			}
			set {
				if (value != m_IsValidGrade) {
					Grade = "";
					m_IsValidGrade = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Reason of the InstructorOverrideType element
		/// </summary>
		[ElementInfoSeqPrimMndAttribute("Reason", "", null, ConversionType.String, (string)null, WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Reason {
			get {
				return m_Reason;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				CheckElementRestriction(1, value);
				m_Reason = value;
			}
		}

		/// <summary>
		/// Gets the namespace of the InstructorOverrideType element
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
