/*
 * Defines the rule-group result enumeration and converts it to and from its XML text. The text
 * written and read is exactly each member's name, so the two directions round-trip, and
 * unrecognised input or values raise LtInvalidValueException. CommentItemType's Result attribute
 * refers to the conversion methods by name as strings, so renaming them breaks that mapping. The
 * names list is built by reflecting over the enum's constant fields through EnumHelper.
 */
using System.Collections.Generic;

using LiquidTechnologies.Runtime.Net40;



namespace Zalrevel.ScoreResultFileLib
{
    public class Enumerations
    {
        #region Enumeration definitions

        /// <summary>
        /// Nine members with explicit values 0 to 8; CommentItemType starts Result at
        /// OCCURRED_ALL_POSITIVE, the 0 member.
        /// </summary>
        public enum RuleGroupResultEnum
        {
            OCCURRED_ALL_POSITIVE = 0,

            NOT_OCCURRED_ALL_POSITIVE = 1,

            OCCURRED_SOME_POSITIVE = 2,

            NOT_OCCURRED_SOME_POSITIVE = 3,

            OCCURRED_NO_POSITIVE = 4,

            NOT_OCCURRED_NO_POSITIVE = 5,

            OCCURRED_SCORES_NOT_POSSIBLE = 6,

            NOT_OCCURRED_SCORES_NOT_POSSIBLE = 7,

            HAS_PENALTY = 8
        }

        #endregion

        #region Enumeration Conversion Functions
        public static string RuleGroupResultEnumToString(RuleGroupResultEnum enumValue)
        {
            switch (enumValue)
            {
                case RuleGroupResultEnum.OCCURRED_ALL_POSITIVE:
                    return "OCCURRED_ALL_POSITIVE";
                case RuleGroupResultEnum.NOT_OCCURRED_ALL_POSITIVE:
                    return "NOT_OCCURRED_ALL_POSITIVE";
                case RuleGroupResultEnum.OCCURRED_SOME_POSITIVE:
                    return "OCCURRED_SOME_POSITIVE";
                case RuleGroupResultEnum.NOT_OCCURRED_SOME_POSITIVE:
                    return "NOT_OCCURRED_SOME_POSITIVE";
                case RuleGroupResultEnum.OCCURRED_NO_POSITIVE:
                    return "OCCURRED_NO_POSITIVE";
                case RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE:
                    return "NOT_OCCURRED_NO_POSITIVE";
                case RuleGroupResultEnum.OCCURRED_SCORES_NOT_POSSIBLE:
                    return "OCCURRED_SCORES_NOT_POSSIBLE";
                case RuleGroupResultEnum.NOT_OCCURRED_SCORES_NOT_POSSIBLE:
                    return "NOT_OCCURRED_SCORES_NOT_POSSIBLE";
                case RuleGroupResultEnum.HAS_PENALTY:
                    return "HAS_PENALTY";
                // Reached by a value outside 0 to 8, e.g. (RuleGroupResultEnum)9, which throws
                // with "[9]" in the message.
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum [" + enumValue.ToString() + "]");
            }
        }

        public static RuleGroupResultEnum RuleGroupResultEnumFromString(string enumValue)
        {
            // Whitespace is collapsed before matching, so " HAS_PENALTY " yields HAS_PENALTY;
            // matching stays case-sensitive, so "has_penalty" throws below.
            switch (WhitespaceUtils.Collapse(enumValue))
            {
                case "OCCURRED_ALL_POSITIVE":
                    return RuleGroupResultEnum.OCCURRED_ALL_POSITIVE;
                case "NOT_OCCURRED_ALL_POSITIVE":
                    return RuleGroupResultEnum.NOT_OCCURRED_ALL_POSITIVE;
                case "OCCURRED_SOME_POSITIVE":
                    return RuleGroupResultEnum.OCCURRED_SOME_POSITIVE;
                case "NOT_OCCURRED_SOME_POSITIVE":
                    return RuleGroupResultEnum.NOT_OCCURRED_SOME_POSITIVE;
                case "OCCURRED_NO_POSITIVE":
                    return RuleGroupResultEnum.OCCURRED_NO_POSITIVE;
                case "NOT_OCCURRED_NO_POSITIVE":
                    return RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE;
                case "OCCURRED_SCORES_NOT_POSSIBLE":
                    return RuleGroupResultEnum.OCCURRED_SCORES_NOT_POSSIBLE;
                case "NOT_OCCURRED_SCORES_NOT_POSSIBLE":
                    return RuleGroupResultEnum.NOT_OCCURRED_SCORES_NOT_POSSIBLE;
                case "HAS_PENALTY":
                    return RuleGroupResultEnum.HAS_PENALTY;
                default:
                    // The message quotes the input as given, before collapsing.
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum [" + enumValue + "]");
            }
        }

        public static List<string> RuleGroupResultEnumNames()
        {
            List<string> names = new List<string>();
            // Each value goes through RuleGroupResultEnumToString, so the list holds the same nine
            // strings the serialiser writes.
            foreach (RuleGroupResultEnum value in EnumHelper.GetValues(typeof(RuleGroupResultEnum)))
            {
                names.Add(RuleGroupResultEnumToString(value));
            }
            return names;
        }


        #endregion

        #region Helper Classes

        public static class EnumHelper
        {
            public static object[] GetValues(System.Type enumType)
            {
                // Rejects a non-enum type with ArgumentException before any reflection.
                if (!enumType.IsEnum)
                {
                    throw new System.ArgumentException("Type '" + enumType.Name + "' is not an enum.");
                }

                List<object> values = new List<object>();
                foreach (System.Reflection.FieldInfo field in enumType.GetFields())
                {
                    // Enum members are compiled as public static literal fields; the instance
                    // field holding the underlying value is not literal, so this test keeps only
                    // the members.
                    if (field.IsLiteral)
                    {
                        // The field is static, so the object argument is ignored; the boxed value
                        // has the enum type and casts back in the caller's foreach.
                        object value = field.GetValue(enumType);
                        values.Add(value);
                    }
                }
                return values.ToArray();
            }

        }


        #endregion
    }



}
