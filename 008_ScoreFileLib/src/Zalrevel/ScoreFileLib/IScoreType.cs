/*
 * Declares a score entry with two comments, a comment level and a display name, each paired with
 * an IsValid flag, plus a collection of PointsType items that can be read but not replaced.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{
	#region IScoreType
	public interface IScoreType : LiquidTechnologies.Runtime.Net40.XmlObjectInterface,System.ICloneable
	{
		string Comment { get; set; }
		bool IsValidComment { get; set; }
		string NotScoringComment { get; set; }
		bool IsValidNotScoringComment { get; set; }
		uint CommentLevel { get; set; }
		bool IsValidCommentLevel { get; set; }
		string DisplayName { get; set; }
		bool IsValidDisplayName { get; set; }
		XmlObjectCollection<PointsType> ScoresCol { get; }
	}
	#endregion
}
