/*
 * Represents a score rule: four optional attributes (Comment, NotScoringComment, CommentLevel and
 * DisplayName), a list of PointsType scores and a mandatory ScoreRuleTypeData pseudo-element. Each
 * attribute stores its value beside a validity flag. The getter throws LtInvalidStateException
 * while the flag is false, and the setter runs the restriction check and raises the flag. Each
 * IsValid setter resets its value to the default before storing the new flag. CommentLevel is the
 * only attribute that starts valid, at 0; the three strings start as "" and invalid. Clone
 * rebuilds through the constructor and deep-copies the scores and the pseudo-element.
 */
using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime.Net40;
using UInt64 = System.UInt64;

namespace Zalrevel.ScoreFileLib
{
	/// <summary>
	/// Represents a &lt;ScoreRuleType&gt; element.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ScoreRuleType", "", false, true, Conversions.ConversionType.type_none, null, false)]
	public class ScoreRuleType : XmlCommonBase, IScoreType, XmlObjectInterface, ICloneable
	{
		protected bool m_IsValidComment;
		protected string m_Comment;
		protected bool m_IsValidNotScoringComment;
		protected string m_NotScoringComment;
		protected bool m_IsValidCommentLevel;
		/// <summary>
		/// An unsigned 32-bit level, converted as ui4 and defaulting to 0.
		/// </summary>
		protected uint m_CommentLevel;
		protected bool m_IsValidDisplayName;
		protected string m_DisplayName;
		protected XmlObjectCollection<PointsType> m_ScoresCol;
		protected ScoreRuleType_Type m_ScoreRuleTypeData;

		/// <summary>
		/// Create a new ScoreRuleType object.
		/// </summary>
		public ScoreRuleType()
		{
			_elementName = "ScoreRuleType";
			Init();
		}

		/// <summary>
		/// Create a new ScoreRuleType object with an option element name.
		/// </summary>
		/// <param name="elementName">The element name to use instead of the default element name.</param>
		public ScoreRuleType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Initialise the instance members of the ScoreRuleType class.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_Comment = "";
			m_IsValidComment = false;
			m_NotScoringComment = "";
			m_IsValidNotScoringComment = false;
			// Parsed from "0", the default named in the attribute metadata. The flag is set true
			// so that CommentLevel can be read right after construction.
			m_CommentLevel = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidCommentLevel = true;
			m_DisplayName = "";
			m_IsValidDisplayName = false;
			m_ScoresCol = new XmlObjectCollection<PointsType>("Scores", "", 0, -1, false);
			// Created at once because the pseudo-element is mandatory.
			m_ScoreRuleTypeData = new ScoreRuleType_Type("ScoreRuleTypeData");
		}
      
      public override object Clone()
      {
         // The constructor runs Init, so each assignment below overwrites a default. Each
         // PointsType entry is cloned into the copy's own collection rather than shared.
         ScoreRuleType assigningClassObj = new ScoreRuleType(_elementName);
         assigningClassObj.m_Comment = m_Comment;
         assigningClassObj.m_IsValidComment = m_IsValidComment;
         assigningClassObj.m_NotScoringComment = m_NotScoringComment;
         assigningClassObj.m_IsValidNotScoringComment = m_IsValidNotScoringComment;
         assigningClassObj.m_CommentLevel = m_CommentLevel;
         assigningClassObj.m_IsValidCommentLevel = m_IsValidCommentLevel;
         assigningClassObj.m_DisplayName = m_DisplayName;
         assigningClassObj.m_IsValidDisplayName = m_IsValidDisplayName;
         foreach (PointsType item in m_ScoresCol)
         {
            assigningClassObj.m_ScoresCol.Add((PointsType)item.Clone());
         }
         // Set to null first so that, if this object has no ScoreRuleTypeData, the copy ends with
         // none instead of keeping the object Init built.
         assigningClassObj.m_ScoreRuleTypeData = null;
         if (m_ScoreRuleTypeData != null)
         {
            assigningClassObj.m_ScoreRuleTypeData = (ScoreRuleType_Type)m_ScoreRuleTypeData.Clone();
         }
         return assigningClassObj;
      }

		protected override string TargetNamespace
		{
			get { return ""; }
		}

		[AttributeInfoPrimitive("Comment", "", "IsValidComment", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Comment
		{
			get
			{
				if (!m_IsValidComment)
				{
					throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
				}
				return m_Comment;
			}
			set
			{
				// The restriction index is 0 here, 1 for NotScoringComment, 2 for CommentLevel and
				// 3 for DisplayName, following the order in which the attributes are declared.
				CheckAttributeRestriction(0, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidComment = true;
				m_Comment = value;
			}
		}

		public bool IsValidComment
		{
			get { return m_IsValidComment; }
			set
			{
				// Example: with Comment set to "x", setting the flag false writes "" through the
				// setter and then clears the flag. A later true therefore gives "", not "x".
				if (value != m_IsValidComment)
				{
					Comment = "";
					m_IsValidComment = value;
				}
			}
		}

		[AttributeInfoPrimitive("NotScoringComment", "", "IsValidNotScoringComment", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string NotScoringComment
		{
			get
			{
				if (!m_IsValidNotScoringComment)
				{
					throw new LtInvalidStateException("The Property NotScoringComment is not valid. Set NotScoringCommentValid = true");
				}
				return m_NotScoringComment;
			}
			set
			{
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidNotScoringComment = true;
				m_NotScoringComment = value;
			}
		}

		public bool IsValidNotScoringComment
		{
			get { return m_IsValidNotScoringComment; }
			set
			{
				if (value != m_IsValidNotScoringComment)
				{
					// Same reset as Comment: on a change it first writes "", which raises the
					// flag, and then stores the requested flag.
					NotScoringComment = "";
					m_IsValidNotScoringComment = value;
				}
			}
		}

		[AttributeInfoPrimitive("CommentLevel", "", "IsValidCommentLevel", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint CommentLevel
		{
			get
			{
				if (!m_IsValidCommentLevel)
				{
					throw new LtInvalidStateException("The Property CommentLevel is not valid. Set CommentLevelValid = true");
				}
				return m_CommentLevel;
			}
			set
			{
				// There is no whitespace step here because the value is already a uint.
				CheckAttributeRestriction(2, value);
				m_IsValidCommentLevel = true;
				m_CommentLevel = value;
			}
		}

		public bool IsValidCommentLevel
		{
			get { return m_IsValidCommentLevel; }
			set
			{
				if (value != m_IsValidCommentLevel)
				{
					// Resets the value to 0 through the setter, which raises the flag, and then
					// stores the requested flag. Turning the flag off and on again gives 0.
					CommentLevel = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidCommentLevel = value;
				}
			}
		}

		[AttributeInfoPrimitive("DisplayName", "", "IsValidDisplayName", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string DisplayName
		{
			get
			{
				if (!m_IsValidDisplayName)
				{
					throw new LtInvalidStateException("The Property DisplayName is not valid. Set DisplayNameValid = true");
				}
				return m_DisplayName;
			}
			set
			{
				CheckAttributeRestriction(3, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidDisplayName = true;
				m_DisplayName = value;
			}
		}

		public bool IsValidDisplayName
		{
			get { return m_IsValidDisplayName; }
			set
			{
				if (value != m_IsValidDisplayName)
				{
					// On a change it writes "" through DisplayName and then stores the requested
					// flag, so the earlier name is not kept.
					DisplayName = "";
					m_IsValidDisplayName = value;
				}
			}
		}

		[ElementInfoSeqClsCol("Scores", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<PointsType> ScoresCol
		{
			get { return m_ScoresCol; }
		}

		[ElementInfoSeqClsMnd("ScoreRuleTypeData", "", XmlObjectBase.XmlElementType.PseudoElement, typeof(ScoreRuleType_Type), false)]
		public ScoreRuleType_Type ScoreRuleTypeData
		{
			get { return m_ScoreRuleTypeData; }
			set
			{
				// Stored as given after the null guard. Unlike the element-typed children, this
				// pseudo-element is not passed to SetElementName.
				Throw_IfPropertyIsNull(value, "ScoreRuleTypeData");
				m_ScoreRuleTypeData = value;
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
