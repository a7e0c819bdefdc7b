using System;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;

using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;

namespace Zalrevel.ScoreFileLib
{
  /// <summary>
  /// Provides enumerated types for some XML classes.
  /// </summary>
  public class Enumerations
  {
    public static class EnumHelper
    {
      public static object[] GetValues(Type enumType)
      {
        if (!enumType.IsEnum)
        {
          throw new ArgumentException("Type '" + enumType.Name + "' is not an enum.");
        }

        List<object> values = new List<object>();

        foreach (FieldInfo field in enumType.GetFields())
        {
          if (field.IsLiteral)
          {
            object value = field.GetValue(enumType);
            values.Add(value);
          }
        }

        return values.ToArray();
      }
    }

    /// <summary>
    /// The different relationship operators that are used in LogItemConditions.
    /// </summary>
    public enum ConditionOperatorEnum
    {
      /// <summary>
      /// Equal
      /// </summary>
      EQUAL,
      /// <summary>
      /// Not Equal
      /// </summary>
      NOT_EQUAL,
      /// <summary>
      /// Less
      /// </summary>
      LESS,
      /// <summary>
      /// Less Or Equal
      /// </summary>
      LESS_EQUAL,
      /// <summary>
      /// Greater
      /// </summary>
      GREATER,
      /// <summary>
      /// Greater or Equal
      /// </summary>
      GREATER_EQUAL
    }

    /// <summary>
    /// Converts a ConditionOperatorEnum to it's equivalent string value.
    /// </summary>
    /// <param name="enumValue">The value to convert</param>
    /// <returns>The string that represents the enumeration.</returns>
    public static string ConditionOperatorEnumToString(ConditionOperatorEnum enumValue)
    {
      switch (enumValue)
      {
        case ConditionOperatorEnum.EQUAL: return "EQUAL";
        case ConditionOperatorEnum.NOT_EQUAL: return "NOT_EQUAL";
        case ConditionOperatorEnum.LESS: return "LESS";
        case ConditionOperatorEnum.LESS_EQUAL: return "LESS_EQUAL";
        case ConditionOperatorEnum.GREATER: return "GREATER";
        case ConditionOperatorEnum.GREATER_EQUAL: return "GREATER_EQUAL";
      }

      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum [" + enumValue.ToString() + "]");
    }

    /// <summary>
    /// Converts a string to it's equivalent enumeration value.
    /// </summary>
    /// <param name="enumValue">The enumeration as a string.</param>
    /// <returns>The enumeration</returns>
    public static ConditionOperatorEnum ConditionOperatorEnumFromString(string enumValue)
    {
      switch (WhitespaceUtils.Collapse(enumValue))
      {
        case "EQUAL": return Enumerations.ConditionOperatorEnum.EQUAL;
        case "NOT_EQUAL": return Enumerations.ConditionOperatorEnum.NOT_EQUAL;
        case "LESS": return Enumerations.ConditionOperatorEnum.LESS;
        case "LESS_EQUAL": return Enumerations.ConditionOperatorEnum.LESS_EQUAL;
        case "GREATER": return Enumerations.ConditionOperatorEnum.GREATER;
        case "GREATER_EQUAL": return Enumerations.ConditionOperatorEnum.GREATER_EQUAL;
      }
      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.ConditionOperatorEnum [" + enumValue + "]");
    }

    /// <summary>
    /// Gets a list of all the valid strings for enumeration values for ConditionOperatorEnum.
    /// </summary>
    /// <returns>A list of all the valid enumeration values.</returns>
    public static List<string> ConditionOperatorEnumNames()
    {
      List<string> ret = new List<string>();

      foreach (Enumerations.ConditionOperatorEnum enumVal in Enumerations.EnumHelper.GetValues(typeof(Enumerations.ConditionOperatorEnum)))
      {
        ret.Add(ConditionOperatorEnumToString(enumVal));
      }
      return ret;
    }
    /// <summary>
    /// Different ways to select from TotalScoreRules.
    /// </summary>
    public enum SelectInGroupEnum
    {
      /// <summary>
      /// Select the rules which have the most points.
      /// </summary>
      RULES_WITH_MOST_POINTS,
      /// <summary>
      /// Select the rules which have the least points.
      /// </summary>
      RULES_WITH_LEAST_POINTS,
      /// <summary>
      /// Select the rules which have last rule that occurred.
      /// </summary>
      RULES_WITH_LAST_TO_OCCUR,
      /// <summary>
      /// Select the rules which have first rule that occurred.
      /// </summary>
      RULES_WITH_FIRST_TO_OCCUR,
      /// <summary>
      /// Selects the minimum number of rules that occur.
      /// </summary>
      MIN_NR_RULES_OCCUR,
      /// <summary>
      /// Selects the minimum number of rules that do not occur.
      /// </summary>
      MIN_NR_RULES_NOT_OCCUR
    }

    /// <summary>
    /// Converts a SelectInGroupEnum to it's equivalent string value.
    /// </summary>
    /// <param name="enumValue">The value to convert</param>
    /// <returns>The string that represents the enumeration.</returns>
    public static string SelectInGroupEnumToString(SelectInGroupEnum enumValue)
    {
      switch (enumValue)
      {
        case SelectInGroupEnum.RULES_WITH_MOST_POINTS: return "RULES_WITH_MOST_POINTS";
        case SelectInGroupEnum.RULES_WITH_LEAST_POINTS: return "RULES_WITH_LEAST_POINTS";
        case SelectInGroupEnum.RULES_WITH_LAST_TO_OCCUR: return "RULES_WITH_LAST_TO_OCCUR";
        case SelectInGroupEnum.RULES_WITH_FIRST_TO_OCCUR: return "RULES_WITH_FIRST_TO_OCCUR";
        case SelectInGroupEnum.MIN_NR_RULES_OCCUR: return "MIN_NR_RULES_OCCUR";
        case SelectInGroupEnum.MIN_NR_RULES_NOT_OCCUR: return "MIN_NR_RULES_NOT_OCCUR";
      }

      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.SelectInGroupEnum [" + enumValue.ToString() + "]");
    }

    /// <summary>
    /// Converts a string to it's equivalent enumeration value.
    /// </summary>
    /// <param name="enumValue">The enumeration as a string.</param>
    /// <returns>The enumeration</returns>
    public static SelectInGroupEnum SelectInGroupEnumFromString(string enumValue)
    {
      switch (WhitespaceUtils.Collapse(enumValue))
      {
        case "RULES_WITH_MOST_POINTS": return Enumerations.SelectInGroupEnum.RULES_WITH_MOST_POINTS;
        case "RULES_WITH_LEAST_POINTS": return Enumerations.SelectInGroupEnum.RULES_WITH_LEAST_POINTS;
        case "RULES_WITH_LAST_TO_OCCUR": return Enumerations.SelectInGroupEnum.RULES_WITH_LAST_TO_OCCUR;
        case "RULES_WITH_FIRST_TO_OCCUR": return Enumerations.SelectInGroupEnum.RULES_WITH_FIRST_TO_OCCUR;
        case "MIN_NR_RULES_OCCUR": return Enumerations.SelectInGroupEnum.MIN_NR_RULES_OCCUR;
        case "MIN_NR_RULES_NOT_OCCUR": return Enumerations.SelectInGroupEnum.MIN_NR_RULES_NOT_OCCUR;
      }
      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.SelectInGroupEnum [" + enumValue + "]");
    }

    /// <summary>
    /// Gets a list of all the valid strings for enumeration values for SelectInGroupEnum.
    /// </summary>
    /// <returns>A list of all the valid enumeration values.</returns>
    public static List<string> SelectInGroupEnumNames()
    {
      List<string> ret = new List<string>();

      foreach (Enumerations.SelectInGroupEnum enumVal in Enumerations.EnumHelper.GetValues(typeof(Enumerations.SelectInGroupEnum)))
      {
        ret.Add(SelectInGroupEnumToString(enumVal));
      }
      return ret;
    }
    /// <summary>
    /// What the time is relative to.
    /// </summary>
    public enum TimeTestEnum
    {
      /// <summary>
      /// Relative scenario time.
      /// </summary>
      RELATIVE_SCENARIO,
      /// <summary>
      /// Relative phase time.
      /// </summary>
      RELATIVE_PHASE
    }

    /// <summary>
    /// Converts a TimeTestEnum to it's equivalent string value.
    /// </summary>
    /// <param name="enumValue">The value to convert</param>
    /// <returns>The string that represents the enumeration.</returns>
    public static string TimeTestEnumToString(TimeTestEnum enumValue)
    {
      switch (enumValue)
      {
        case TimeTestEnum.RELATIVE_SCENARIO: return "RELATIVE_SCENARIO";
        case TimeTestEnum.RELATIVE_PHASE: return "RELATIVE_PHASE";
      }

      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.TimeTestEnum [" + enumValue.ToString() + "]");
    }

    /// <summary>
    /// Converts a string to it's equivalent enumeration value.
    /// </summary>
    /// <param name="enumValue">The enumeration as a string.</param>
    /// <returns>The enumeration</returns>
    public static TimeTestEnum TimeTestEnumFromString(string enumValue)
    {
      switch (WhitespaceUtils.Collapse(enumValue))
      {
        case "RELATIVE_SCENARIO": return Enumerations.TimeTestEnum.RELATIVE_SCENARIO;
        case "RELATIVE_PHASE": return Enumerations.TimeTestEnum.RELATIVE_PHASE;
      }
      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.TimeTestEnum [" + enumValue + "]");
    }

    /// <summary>
    /// Gets a list of all the valid strings for enumeration values for TimeTestEnum.
    /// </summary>
    /// <returns>A list of all the valid enumeration values.</returns>
    public static List<string> TimeTestEnumNames()
    {
      List<string> ret = new List<string>();

      foreach (Enumerations.TimeTestEnum enumVal in Enumerations.EnumHelper.GetValues(typeof(Enumerations.TimeTestEnum))) 
      {
        ret.Add(TimeTestEnumToString(enumVal));
      }
      return ret;
    }
    /// <summary>
    /// Different scoring methods.
    /// </summary>
    public enum ScoringMethodEnum
    {
      /// <summary>
      /// Only score based on LogItems
      /// </summary>
      ONLY_LOG_SCORES,
      /// <summary>
      /// Only score based on post assessment scores.
      /// </summary>
      ONLY_POST_SCORES,
      /// <summary>
      /// Combine LogItem and post assessment scores.
      /// </summary>
      COMBINED_SCORES
    }

    /// <summary>
    /// Converts a ScoringMethodEnum to it's equivalent string value.
    /// </summary>
    /// <param name="enumValue">The value to convert</param>
    /// <returns>The string that represents the enumeration.</returns>
    public static string ScoringMethodEnumToString(ScoringMethodEnum enumValue)
    {
      switch (enumValue)
      {
        case ScoringMethodEnum.ONLY_LOG_SCORES: return "ONLY_LOG_SCORES";
        case ScoringMethodEnum.ONLY_POST_SCORES: return "ONLY_POST_SCORES";
        case ScoringMethodEnum.COMBINED_SCORES: return "COMBINED_SCORES";
      }

      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.ScoringMethodEnum [" + enumValue.ToString() + "]");
    }

    /// <summary>
    /// Converts a string to it's equivalent enumeration value.
    /// </summary>
    /// <param name="enumValue">The enumeration as a string.</param>
    /// <returns>The enumeration</returns>
    public static ScoringMethodEnum ScoringMethodEnumFromString(string enumValue)
    {
      switch (WhitespaceUtils.Collapse(enumValue))
      {
        case "ONLY_LOG_SCORES": return Enumerations.ScoringMethodEnum.ONLY_LOG_SCORES;
        case "ONLY_POST_SCORES": return Enumerations.ScoringMethodEnum.ONLY_POST_SCORES;
        case "COMBINED_SCORES": return Enumerations.ScoringMethodEnum.COMBINED_SCORES;
      }
      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.ScoringMethodEnum [" + enumValue + "]");
    }

    /// <summary>
    /// Gets a list of all the valid strings for enumeration values for ScoringMethodEnum.
    /// </summary>
    /// <returns>A list of all the valid enumeration values.</returns>
    public static List<string> ScoringMethodEnumNames()
    {
      List<string> ret = new List<string>();

      foreach (Enumerations.ScoringMethodEnum enumVal in Enumerations.EnumHelper.GetValues(typeof(Enumerations.ScoringMethodEnum)))
      {
        ret.Add(ScoringMethodEnumToString(enumVal));
      }
      return ret;
    }
    /// <summary>
    /// The different conditions that determine when a score rule is true.
    /// </summary>
    public enum TrueWhenEnum
    {
      /// <summary>
      /// True when the condition is true before the time.
      /// </summary>
      WHEN_TRUE_BEFORE_TIME,
      /// <summary>
      /// True when the condition is true after the time.
      /// </summary>
      WHEN_TRUE_AFTER_TIME,
      /// <summary>
      /// True when the condition is not true before the time.
      /// </summary>
      WHEN_NOT_TRUE_BEFORE_TIME,
      /// <summary>
      /// True when the condition is not true after the time.
      /// </summary>
      WHEN_NOT_TRUE_AFTER_TIME
    }

    /// <summary>
    /// Converts a TrueWhenEnum to it's equivalent string value.
    /// </summary>
    /// <param name="enumValue">The value to convert</param>
    /// <returns>The string that represents the enumeration.</returns>
    public static string TrueWhenEnumToString(TrueWhenEnum enumValue)
    {
      switch (enumValue)
      {
        case TrueWhenEnum.WHEN_TRUE_BEFORE_TIME: return "WHEN_TRUE_BEFORE_TIME";
        case TrueWhenEnum.WHEN_TRUE_AFTER_TIME: return "WHEN_TRUE_AFTER_TIME";
        case TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME: return "WHEN_NOT_TRUE_BEFORE_TIME";
        case TrueWhenEnum.WHEN_NOT_TRUE_AFTER_TIME: return "WHEN_NOT_TRUE_AFTER_TIME";
      }

      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum [" + enumValue.ToString() + "]");
    }

    /// <summary>
    /// Converts a string to it's equivalent enumeration value.
    /// </summary>
    /// <param name="enumValue">The enumeration as a string.</param>
    /// <returns>The enumeration</returns>
    public static TrueWhenEnum TrueWhenEnumFromString(string enumValue)
    {
      switch (WhitespaceUtils.Collapse(enumValue))
      {
        case "WHEN_TRUE_BEFORE_TIME": return Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
        case "WHEN_TRUE_AFTER_TIME": return Enumerations.TrueWhenEnum.WHEN_TRUE_AFTER_TIME;
        case "WHEN_NOT_TRUE_BEFORE_TIME": return Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME;
        case "WHEN_NOT_TRUE_AFTER_TIME": return Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_AFTER_TIME;
      }
      throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreFileLib.Enumerations.TrueWhenEnum [" + enumValue + "]");
    }

    /// <summary>
    /// Gets a list of all the valid strings for enumeration values for TrueWhenEnum.
    /// </summary>
    /// <returns>A list of all the valid enumeration values.</returns>
    public static List<string> TrueWhenEnumNames()
    {
      List<string> ret = new List<string>();

      foreach (Enumerations.TrueWhenEnum enumVal in Enumerations.EnumHelper.GetValues(typeof(Enumerations.TrueWhenEnum)))
      {
        ret.Add(TrueWhenEnumToString(enumVal));
      }
      return ret;
    }
  }
}
