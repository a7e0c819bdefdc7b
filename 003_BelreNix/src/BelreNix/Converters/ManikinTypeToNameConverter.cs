/*
 * Turns a manikin type, carried as a string, into a display name. Convert lets non-numeric strings
 * through unchanged except for one alias. Numeric strings go through getKey to a translation key
 * and then to UnifiedTranslation with a fixed English culture, ignoring the binding's culture.
 * ConvertBack returns the text unchanged for string targets.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.Converters
{
    public class ManikinTypeToNameConverter : IValueConverter 
    {

        #region IValueConverter Members

        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            if (value == null)
                return null;

            // Non-string targets get an empty string rather than null.
            if (typeof(string) != targetType)
                return string.Empty;

            // A non-null value that is not a string throws InvalidCastException.
            string manikinType = (string)value;


            int manikinTypeNumber = -1;
            // TryParse accepts surrounding whitespace and a sign, so " 40 " and "-1" both take the
            // numeric path; "-1" ends at the unknown key.
            if (!Int32.TryParse(manikinType, out manikinTypeNumber) )
            {
                // Only the exact string "P77" is renamed; other text such as "ABC" is returned as
                // it came.
                if (manikinType == "P77")
                    manikinType = "Nursing Anne Simulator";
                return manikinType;
            }
            

            // For example, "40" parses to 40 and maps to ManikinNameEnum_ResusciAnneQCPR.
            string key = getKey(manikinTypeNumber);

            if ( string.IsNullOrEmpty(key) )
                return string.Empty;

            // The culture is always English, whatever culture the binding passes in.
            string val = UnifiedTranslation.Translator.TranslatePresentation(key, new CultureInfo("en"));
            // A missing translation shows as an empty string.
            if ( string.IsNullOrEmpty(val) )
                return string.Empty;
            return val;
        }
        
        /// <summary>
        /// Several ids share a key: 30 and 31 both give SimNewB, and 5 and 150 both give
        /// NursingAnne. Any id not listed, including 0 or negative values, gets the UnknownManikin
        /// key.
        /// </summary>
        private String getKey(int id)
        {
            switch(id)
            {
                case(1):
                    return "ManikinNameEnum_ALS";
                case(2):
                    return "ManikinNameEnum_MCKellyBasic";
                case(3):
                    return "ManikinNameEnum_SoundsTrainer";
                case(4):
                    return "ManikinNameEnum_MCKellyAdv";
                case(5):
                    return "ManikinNameEnum_NursingAnne";
                case(6):
                    return "ManikinNameEnum_MCKid";
                case(7):
                    return "ManikinNameEnum_BPTrainer";
                case(8):
                    return "ManikinNameEnum_NursingBaby";
                case(9):
                    return "ManikinNameEnum_ECGTrainer";
                case(20):
                    return "ManikinNameEnum_RASim";
                case(21):
                    return "ManikinNameEnum_SimJunior";
                case(22):
                    return "ManikinNameEnum_SimMom";
                case(23):
                    return "ManikinNameEnum_RAAdvSkillTrainer";
                case(30):
                    return "ManikinNameEnum_SimNewB";
                case(31):
                    return "ManikinNameEnum_SimNewB";
                case(32):
                    return "ManikinNameEnum_SimManALS";
                case(38):
                    return "ManikinNameEnum_ResusciBabyMkII";
                case(39):
                    return "ManikinNameEnum_ResusciAnneMkII";
                case(40):
                    return "ManikinNameEnum_ResusciAnneQCPR";
                case(41):
                    return "ManikinNameEnum_ResusciBabyQCPR";
                case(42):
                    return "ManikinNameEnum_ResusciAnneQCPRD";
                case(43):
                    return "ManikinNameEnum_ResusciJuniorQCPR";
                case(44):
                    return "ManikinNameEnum_LittleAnneQCPRPlugin";
                case(45):
                    return "ManikinNameEnum_ResusciAnneSkillReporter";
                case(46):
                    return "ManikinNameEnum_LegacyInfant";
                case(48):
                    return "ManikinNameEnum_LittleJuniorQCPRPlugin";
                case(50):
                    return "ManikinNameEnum_PrematureAnne";
                case(100):
                    return "ManikinNameEnum_SimBaby2";
                case(101):
                    return "ManikinNameEnum_SimNewBTetherless";
                case(150):
                    return "ManikinNameEnum_NursingAnne";
                case(200):
                    return "ManikinNameEnum_SimMan3G";
                case(255):
                    return "ManikinNameEnum_NotConnectedToSimulator";
            }
            return "ManikinNameEnum_UnknownManikin";
        }
        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            // Non-string targets get an empty string; otherwise the value passes back untouched,
            // so names are not turned back into numbers.
            if ( typeof( string ) != targetType )
                return string.Empty;

            return value;
        }

        #endregion
    }

}
