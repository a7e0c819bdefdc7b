/*
 * Converts five scenario-file enumerations to and from the exact text used for them, and lists
 * that text for each enumeration. Each enumeration has three static methods. ToString maps each
 * member to a fixed uppercase label. FromString passes the input through WhitespaceUtils.Collapse
 * and switches on the result to get the member back. Names runs every value from
 * EnumHelper.GetValues through ToString. Unknown members and unknown labels both raise
 * LtInvalidValueException rather than returning a default, so callers must handle the exception or
 * pass only values and labels this class recognises.
 */
namespace Zalrevel.ScenarioFileLib {
    using System.Collections.Generic;
    using System.Xml.Schema;
    
    using LiquidTechnologies.Runtime.Net40;

    public partial class Enumerations {
        /// <summary>
        /// Each case returns the label that BirthingPositionEnumFromString accepts, so converting a
        /// member to text and back gives the same member. UNSET is an ordinary label here and
        /// converts like any other member.
        /// </summary>
        public static string BirthingPositionEnumToString(Enumerations.BirthingPositionEnum enumValue) {
            switch (enumValue) {
                case Enumerations.BirthingPositionEnum.UNSET:
                    return "UNSET";
                case Enumerations.BirthingPositionEnum.NO_POSITION:
                    return "NO_POSITION";
                case Enumerations.BirthingPositionEnum.OCCIPUT_ANTERIOR:
                    return "OCCIPUT_ANTERIOR";
                case Enumerations.BirthingPositionEnum.OCCIPUT_POSTERIOR:
                    return "OCCIPUT_POSTERIOR";
                case Enumerations.BirthingPositionEnum.BREECH:
                    return "BREECH";
                case Enumerations.BirthingPositionEnum.SHOULDER_DYSTOCIA:
                    return "SHOULDER_DYSTOCIA";
                default:
                    // This branch is reached by any value outside the six named cases, such as an
                    // integer cast to the enum type. The message shows the value's own ToString,
                    // so it can show a bare number.
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BirthingPositionEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// The switch compares the collapsed text exactly and is case-sensitive, so "BREECH"
        /// matches but "breech" falls to default and throws.
        /// </summary>
        public static Enumerations.BirthingPositionEnum BirthingPositionEnumFromString(string enumValue) {
            switch (WhitespaceUtils.Collapse(enumValue)) {
                case "UNSET":
                    return Enumerations.BirthingPositionEnum.UNSET;
                case "NO_POSITION":
                    return Enumerations.BirthingPositionEnum.NO_POSITION;
                case "OCCIPUT_ANTERIOR":
                    return Enumerations.BirthingPositionEnum.OCCIPUT_ANTERIOR;
                case "OCCIPUT_POSTERIOR":
                    return Enumerations.BirthingPositionEnum.OCCIPUT_POSTERIOR;
                case "BREECH":
                    return Enumerations.BirthingPositionEnum.BREECH;
                case "SHOULDER_DYSTOCIA":
                    return Enumerations.BirthingPositionEnum.SHOULDER_DYSTOCIA;
                default:
                    // The message quotes the caller's original argument, not the collapsed text,
                    // so the reported value can differ in whitespace from what was compared.
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BirthingPositionEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it freely. Each entry is the
        /// ToString label, not the C# member name. The order is whatever EnumHelper.GetValues
        /// yields.
        /// </summary>
        public static List<string> BirthingPositionEnumNames() {
            List<string> enumNames = new List<string>();
            // If GetValues returned a member that the ToString switch has no case for, this loop
            // would throw partway through and return no list.
            foreach (Enumerations.BirthingPositionEnum currEnum in Enumerations.EnumHelper.GetValues(typeof(Enumerations.BirthingPositionEnum)))
            {
                enumNames.Add(BirthingPositionEnumToString(currEnum));
            }
            return enumNames;
        }
        /// <summary>
        /// Only ON and OFF have labels. Any other value of the type throws.
        /// </summary>
        public static string OnOffEnumToString(Enumerations.OnOffEnum enumValue) {
            switch (enumValue) {
                case Enumerations.OnOffEnum.ON:
                    return "ON";
                case Enumerations.OnOffEnum.OFF:
                    return "OFF";
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.OnOffEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// The input is collapsed before matching. After that it must be exactly "ON" or "OFF", so
        /// "On" or "off" throws LtInvalidValueException.
        /// </summary>
        public static Enumerations.OnOffEnum OnOffEnumFromString(string enumValue) {
            switch (WhitespaceUtils.Collapse(enumValue)) {
                case "ON":
                    return Enumerations.OnOffEnum.ON;
                case "OFF":
                    return Enumerations.OnOffEnum.OFF;
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.OnOffEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Returns the labels of the on/off enumeration in GetValues order, built the same way as
        /// BirthingPositionEnumNames.
        /// </summary>
        public static List<string> OnOffEnumNames() {
            List<string> enumNames = new List<string>();
            foreach (Enumerations.OnOffEnum currEnum in Enumerations.EnumHelper.GetValues(typeof(Enumerations.OnOffEnum)))
            {
                enumNames.Add(OnOffEnumToString(currEnum));
            }
            return enumNames;
        }
        /// <summary>
        /// Maps the three feedback members to their labels. The combined member has its own label,
        /// LOG_AND_POPUP, rather than being built from the other two.
        /// </summary>
        public static string FeedbackEnumToString(Enumerations.FeedbackEnum enumValue) {
            switch (enumValue) {
                case Enumerations.FeedbackEnum.LOG_ONLY:
                    return "LOG_ONLY";
                case Enumerations.FeedbackEnum.POPUP_ONLY:
                    return "POPUP_ONLY";
                case Enumerations.FeedbackEnum.LOG_AND_POPUP:
                    return "LOG_AND_POPUP";
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.FeedbackEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Accepts only the three exact labels after whitespace collapsing. Text such as "LOG_ONLY
        /// POPUP_ONLY" is not split or combined and throws.
        /// </summary>
        public static Enumerations.FeedbackEnum FeedbackEnumFromString(string enumValue) {
            switch (WhitespaceUtils.Collapse(enumValue)) {
                case "LOG_ONLY":
                    return Enumerations.FeedbackEnum.LOG_ONLY;
                case "POPUP_ONLY":
                    return Enumerations.FeedbackEnum.POPUP_ONLY;
                case "LOG_AND_POPUP":
                    return Enumerations.FeedbackEnum.LOG_AND_POPUP;
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.FeedbackEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the feedback labels by running each value from GetValues through
        /// FeedbackEnumToString.
        /// </summary>
        public static List<string> FeedbackEnumNames() {
            List<string> enumNames = new List<string>();
            foreach (Enumerations.FeedbackEnum currEnum in Enumerations.EnumHelper.GetValues(typeof(Enumerations.FeedbackEnum)))
            {
                enumNames.Add(FeedbackEnumToString(currEnum));
            }
            return enumNames;
        }
        /// <summary>
        /// Maps the five set-type members to their labels. This method only converts the names. The
        /// arithmetic each label stands for is not applied here.
        /// </summary>
        public static string SetTypeEnumToString(Enumerations.SetTypeEnum enumValue) {
            switch (enumValue) {
                case Enumerations.SetTypeEnum.SET_ABSOLUTE:
                    return "SET_ABSOLUTE";
                case Enumerations.SetTypeEnum.SET_ADD:
                    return "SET_ADD";
                case Enumerations.SetTypeEnum.SET_SUB:
                    return "SET_SUB";
                case Enumerations.SetTypeEnum.SET_MUL:
                    return "SET_MUL";
                case Enumerations.SetTypeEnum.SET_DIV:
                    return "SET_DIV";
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.SetTypeEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Parses the set-type label after collapsing whitespace. Only the five SET_ labels are
        /// recognised, and anything else throws.
        /// </summary>
        public static Enumerations.SetTypeEnum SetTypeEnumFromString(string enumValue) {
            switch (WhitespaceUtils.Collapse(enumValue)) {
                case "SET_ABSOLUTE":
                    return Enumerations.SetTypeEnum.SET_ABSOLUTE;
                case "SET_ADD":
                    return Enumerations.SetTypeEnum.SET_ADD;
                case "SET_SUB":
                    return Enumerations.SetTypeEnum.SET_SUB;
                case "SET_MUL":
                    return Enumerations.SetTypeEnum.SET_MUL;
                case "SET_DIV":
                    return Enumerations.SetTypeEnum.SET_DIV;
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.SetTypeEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the set-type labels in GetValues order, built the same way as the other Names
        /// methods.
        /// </summary>
        public static List<string> SetTypeEnumNames() {
            List<string> enumNames = new List<string>();
            foreach (Enumerations.SetTypeEnum currEnum in Enumerations.EnumHelper.GetValues(typeof(Enumerations.SetTypeEnum)))
            {
                enumNames.Add(SetTypeEnumToString(currEnum));
            }
            return enumNames;
        }
        /// <summary>
        /// Unlike the other enumerations, several member names here differ from their labels. For
        /// example, int_ is written as "INT" and string_ as "STRING". Code that needs the file text
        /// must call this method, not the enum's own ToString, which would give "int_".
        /// </summary>
        public static string VariableTypeEnumToString(Enumerations.VariableTypeEnum enumValue) {
            switch (enumValue) {
                // The int_, double_, bool_, enum_ and string_ members map to uppercase labels
                // without the trailing underscore. TIMER_UP, TIMER_DOWN and DYNAMIC keep their
                // member names unchanged.
                case Enumerations.VariableTypeEnum.int_:
                    return "INT";
                case Enumerations.VariableTypeEnum.double_:
                    return "DOUBLE";
                case Enumerations.VariableTypeEnum.bool_:
                    return "BOOL";
                case Enumerations.VariableTypeEnum.enum_:
                    return "ENUM";
                case Enumerations.VariableTypeEnum.string_:
                    return "STRING";
                case Enumerations.VariableTypeEnum.TIMER_UP:
                    return "TIMER_UP";
                case Enumerations.VariableTypeEnum.TIMER_DOWN:
                    return "TIMER_DOWN";
                case Enumerations.VariableTypeEnum.DYNAMIC:
                    return "DYNAMIC";
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.VariableTypeEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Reverses VariableTypeEnumToString. "INT" returns int_, and so on. Lowercase text such as
        /// "int" does not match any case and throws.
        /// </summary>
        public static Enumerations.VariableTypeEnum VariableTypeEnumFromString(string enumValue) {
            switch (WhitespaceUtils.Collapse(enumValue)) {
                case "INT":
                    return Enumerations.VariableTypeEnum.int_;
                case "DOUBLE":
                    return Enumerations.VariableTypeEnum.double_;
                case "BOOL":
                    return Enumerations.VariableTypeEnum.bool_;
                case "ENUM":
                    return Enumerations.VariableTypeEnum.enum_;
                case "STRING":
                    return Enumerations.VariableTypeEnum.string_;
                case "TIMER_UP":
                    return Enumerations.VariableTypeEnum.TIMER_UP;
                case "TIMER_DOWN":
                    return Enumerations.VariableTypeEnum.TIMER_DOWN;
                case "DYNAMIC":
                    return Enumerations.VariableTypeEnum.DYNAMIC;
                default:
                    throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.VariableTypeEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Returns the file labels, such as "INT" and "DOUBLE", not the C# member names. This makes
        /// the list suitable for comparing with or showing scenario-file text.
        /// </summary>
        public static List<string> VariableTypeEnumNames() {
            List<string> enumNames = new List<string>();
            foreach (Enumerations.VariableTypeEnum currEnum in Enumerations.EnumHelper.GetValues(typeof(Enumerations.VariableTypeEnum)))
            {
                enumNames.Add(VariableTypeEnumToString(currEnum));
            }
            return enumNames;
        }
    }
}
