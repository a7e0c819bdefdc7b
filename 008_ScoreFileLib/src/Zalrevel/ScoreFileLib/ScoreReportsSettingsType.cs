/*
 * Collects report settings: a ScoringMethod attribute, a ShowSumInPercent attribute that defaults
 * to true, one mandatory SessionScoreReportSettings child, a list of PersonScoreReportSettings
 * entries and an optional LegacyMapping. The session child and the person entries all use
 * ScoreReportSettingsType and differ only in the element names they are given. Init sets the
 * defaults. Clone rebuilds through the constructor and deep-copies every child, including each
 * entry in the person list.
 */
using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime.Net40;
using UInt64 = System.UInt64;

namespace Zalrevel.ScoreFileLib
{
	/// <summary>
	/// Represents a &lt;ScoreReportsSettingsType&gt; element.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ScoreReportsSettingsType", "", true, false, Conversions.ConversionType.type_none, null, false)]
	public class ScoreReportsSettingsType : XmlCommonBase
	{
		protected Enumerations.ScoringMethodEnum m_ScoringMethod;
		/// <summary>
		/// Starts true, unlike the string attributes elsewhere, so ShowSumInPercent can be read on
		/// a new object without being set first.
		/// </summary>
		protected bool m_IsValidShowSumInPercent;
		protected bool m_ShowSumInPercent;
		protected ScoreReportSettingsType m_SessionScoreReportSettings;
		protected XmlObjectCollection<ScoreReportSettingsType> m_PersonScoreReportSettingsCol;
		protected LegacyMappingType m_LegacyMapping;

		/// <summary>
		/// Create a new ScoreReportsSettingsType object.
		/// </summary>
		public ScoreReportsSettingsType()
		{
			_elementName = "ScoreReportsSettingsType";
			Init();
		}

		/// <summary>
		/// Create a new ScoreReportsSettingsType object with an option element name.
		/// </summary>
		/// <param name="elementName">The element name to use instead of the default element name.</param>
		public ScoreReportsSettingsType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Initialise the instance members of the ScoreReportsSettingsType class.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_ScoringMethod = Enumerations.ScoringMethodEnum.ONLY_LOG_SCORES;
			// Parsed from the literal "true", the same default named in the attribute metadata,
			// with collapsed whitespace.
			m_ShowSumInPercent = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidShowSumInPercent = true;
			// Created under the name SessionScoreReportSettings so that the mandatory child exists
			// from the start.
			m_SessionScoreReportSettings = new ScoreReportSettingsType("SessionScoreReportSettings");
			// Starts empty; callers add entries through PersonScoreReportSettingsCol.
			m_PersonScoreReportSettingsCol = new XmlObjectCollection<ScoreReportSettingsType>("PersonScoreReportSettings", "", 0, -1, false);
			// Null means the optional LegacyMapping child is absent.
			m_LegacyMapping = null;
		}
		
      public override object Clone()
      {
         ScoreReportsSettingsType assigningClassObj = new ScoreReportsSettingsType(_elementName);
         assigningClassObj.m_ScoringMethod = m_ScoringMethod;
         assigningClassObj.m_ShowSumInPercent = m_ShowSumInPercent;
         assigningClassObj.m_IsValidShowSumInPercent = m_IsValidShowSumInPercent;
         // Set to null before the check so that a missing source child stays missing in the copy
         // instead of keeping the object Init built.
         assigningClassObj.m_SessionScoreReportSettings = null;
         if (m_SessionScoreReportSettings != null)
         {
            assigningClassObj.m_SessionScoreReportSettings = (ScoreReportSettingsType)m_SessionScoreReportSettings.Clone();
         }
         foreach (ScoreReportSettingsType item in m_PersonScoreReportSettingsCol)
         {
            // Each person entry is cloned, so the copy's list holds its own objects and does not
            // share them with this one.
            assigningClassObj.m_PersonScoreReportSettingsCol.Add((ScoreReportSettingsType)item.Clone());
         }
         assigningClassObj.m_LegacyMapping = null;
         if (m_LegacyMapping != null)
         {
            assigningClassObj.m_LegacyMapping = (LegacyMappingType)m_LegacyMapping.Clone();
         }
         return assigningClassObj;
      }

		protected override string TargetNamespace
		{
			get { return ""; }
		}

		[AttributeInfoEnum("ScoringMethod", "", typeof(Enumerations), "ScoringMethodEnumFromString", "ScoringMethodEnumToString", null)]
		public Enumerations.ScoringMethodEnum ScoringMethod
		{
			get { return m_ScoringMethod; }
			set { m_ScoringMethod = value; }
		}

		[AttributeInfoPrimitive("ShowSumInPercent", "", "IsValidShowSumInPercent", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool ShowSumInPercent
		{
			get
			{
				if (!m_IsValidShowSumInPercent)
				{
					throw new LtInvalidStateException("The Property ShowSumInPercent is not valid. Set ShowSumInPercentValid = true");
				}
				return m_ShowSumInPercent;
			}
			set
			{
				// Uses attribute index 1. ScoringMethod, the first attribute declared, is stored
				// without any restriction call.
				CheckAttributeRestriction(1, value);
				m_IsValidShowSumInPercent = true;
				m_ShowSumInPercent = value;
			}
		}

		public bool IsValidShowSumInPercent
		{
			get { return m_IsValidShowSumInPercent; }
			set
			{
				// On a change, the value is reset to its default of true through the setter, and
				// then the flag takes the requested value. Turning the flag off and on again
				// therefore gives true, not whatever value was there before.
				if (value != m_IsValidShowSumInPercent)
				{
					ShowSumInPercent = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidShowSumInPercent = value;
				}
			}
		}

		[ElementInfoSeqClsMnd("SessionScoreReportSettings", "", XmlObjectBase.XmlElementType.Element, typeof(ScoreReportSettingsType), true)]
		public ScoreReportSettingsType SessionScoreReportSettings
		{
			get { return m_SessionScoreReportSettings; }
			set
			{
				// After the null guard the object is given the element name
				// SessionScoreReportSettings and then stored.
				Throw_IfPropertyIsNull(value, "SessionScoreReportSettings");
				if (value != null)
				{
					SetElementName(value, "SessionScoreReportSettings");
				}
				m_SessionScoreReportSettings = value;
			}
		}

		[ElementInfoSeqClsCol("PersonScoreReportSettings", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<ScoreReportSettingsType> PersonScoreReportSettingsCol
		{
			get { return m_PersonScoreReportSettingsCol; }
		}

		[ElementInfoSeqClsOpt("LegacyMapping", "", XmlObjectBase.XmlElementType.Element, typeof(LegacyMappingType))]
		public LegacyMappingType LegacyMapping
		{
			get { return m_LegacyMapping; }
			set
			{
				// Assigning null removes the optional child. Any other value is given the element
				// name LegacyMapping first.
				if (value == null)
				{
					m_LegacyMapping = null;
					return;
				}
				SetElementName(value, "LegacyMapping");
				m_LegacyMapping = value;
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
