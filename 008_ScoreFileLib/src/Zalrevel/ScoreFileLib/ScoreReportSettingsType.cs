/*
 * Holds the settings for one score report: an optional PersonToAssess attribute with a validity
 * flag, a list of Role strings and a mandatory choice child. The constructors set the element name
 * and call Init, which resets every member to its empty default. Clone builds a new instance
 * through the same constructor and then overwrites those defaults with copies of this object's
 * state.
 */
using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime.Net40;
using UInt64 = System.UInt64;

namespace Zalrevel.ScoreFileLib
{
	/// <summary>
	/// Represents a &lt;ScoreReportSettingsType&gt; element.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ScoreReportSettingsType", "", true, false, Conversions.ConversionType.type_none, null, false)]
	public class ScoreReportSettingsType : XmlCommonBase
	{
		/// <summary>
		/// Shared by PersonToAssess and IsValidPersonToAssess; while it is false the getter throws
		/// instead of returning the stored empty string.
		/// </summary>
		protected bool m_IsValidPersonToAssess;
		protected string m_PersonToAssess;
		protected XmlSimpleTypeCollection<string> m_RoleCol;
		protected ScoreReportSettingsType_Choice m_ScoreReportSettingsType_Choice;

		/// <summary>
		/// Create a new ScoreReportSettingsType object.
		/// </summary>
		public ScoreReportSettingsType()
		{
			_elementName = "ScoreReportSettingsType";
			Init();
		}

		/// <summary>
		/// Create a new ScoreReportSettingsType object with an option element name.
		/// </summary>
		/// <param name="elementName">The element name to use instead of the default element name.</param>
		public ScoreReportSettingsType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Initialise the instance members of the ScoreReportSettingsType class.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_PersonToAssess = "";
			m_IsValidPersonToAssess = false;
			m_RoleCol = new XmlSimpleTypeCollection<string>("Role", "", Conversions.ConversionType.type_string, 0, -1, null, WhitespaceUtils.WhitespaceRule.Preserve, new PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
			// The mandatory child is created here, so it is present from construction.
			m_ScoreReportSettingsType_Choice = new ScoreReportSettingsType_Choice("ScoreReportSettingsType_Choice");
		}
		
      public override object Clone()
      {
         // The constructor runs Init, so the copy starts from defaults that the lines below
         // replace. The Role strings are added one by one into the copy's own collection, so the
         // two objects do not share a collection.
         ScoreReportSettingsType assigningClassObj = new ScoreReportSettingsType(_elementName);
         assigningClassObj.m_PersonToAssess = m_PersonToAssess;
         assigningClassObj.m_IsValidPersonToAssess = m_IsValidPersonToAssess;
         foreach (string item in m_RoleCol)
         {
            assigningClassObj.m_RoleCol.Add(item);
         }
         // Set to null first so that, if this object has no choice, the copy ends with none too
         // rather than keeping the default object that Init created.
         assigningClassObj.m_ScoreReportSettingsType_Choice = null;
         if (m_ScoreReportSettingsType_Choice != null)
         {
            assigningClassObj.m_ScoreReportSettingsType_Choice = (ScoreReportSettingsType_Choice)m_ScoreReportSettingsType_Choice.Clone();
         }
         return assigningClassObj;
      }

		protected override string TargetNamespace
		{
			get { return ""; }
		}

		[AttributeInfoPrimitive("PersonToAssess", "", "IsValidPersonToAssess", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string PersonToAssess
		{
			get
			{
				if (!m_IsValidPersonToAssess)
				{
					throw new LtInvalidStateException("The Property PersonToAssess is not valid. Set PersonToAssessValid = true");
				}
				return m_PersonToAssess;
			}
			set
			{
				// The value goes through the restriction check for attribute index 0 and through
				// whitespace preservation before the flag is raised and the value is stored.
				CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidPersonToAssess = true;
				m_PersonToAssess = value;
			}
		}

		public bool IsValidPersonToAssess
		{
			get { return m_IsValidPersonToAssess; }
			set
			{
				// Only a change has any effect. It writes an empty string through PersonToAssess,
				// which raises the flag, and then stores the requested flag. So going from true to
				// false leaves "" with the flag false, and going from false to true leaves "" with
				// the flag true.
				if (value != m_IsValidPersonToAssess)
				{
					PersonToAssess = "";
					m_IsValidPersonToAssess = value;
				}
			}
		}

		[ElementInfoSeqPrimCol("Role", "")]
		public XmlSimpleTypeCollection<string> RoleCol
		{
			get { return m_RoleCol; }
		}

		[ElementInfoSeqClsMnd("ScoreReportSettingsType_Choice", "", XmlObjectBase.XmlElementType.PseudoElement, typeof(ScoreReportSettingsType_Choice), false)]
		public ScoreReportSettingsType_Choice ScoreReportSettingsType_Choice
		{
			get { return m_ScoreReportSettingsType_Choice; }
			set
			{
				// After the null guard the choice is stored as given; because it is a
				// pseudo-element, it is not passed to SetElementName.
				Throw_IfPropertyIsNull(value, "ScoreReportSettingsType_Choice");
				m_ScoreReportSettingsType_Choice = value;
			}
		}

		public override string Namespace
		{
			get { return ""; }
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
