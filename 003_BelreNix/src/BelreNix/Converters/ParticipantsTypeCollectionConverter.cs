/*
 * Converts between a participants collection and a comma-separated list of names. Convert joins
 * each participant's Name with commas and trims the final comma. ConvertBack splits the text on
 * commas and adds a participant for each non-empty piece, without trimming spaces.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Text;

using Zalrevel.UnifiedLogLib;


namespace BelreNix.Converters
{
    /// <summary>
    /// Converts a string "Instructor, Reporter" into its correct participant collection (and vice versa)
    /// 
    /// </summary>
    public class ParticipantsTypeCollectionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            ParticipantsType pt = (ParticipantsType)value;
            StringBuilder ret = new StringBuilder();

            foreach (ParticipantType part in pt.PersonCol)
            {
                // A participant with a null Name contributes an empty segment, giving text such as
                // "A,,B".
                ret.Append( part.Name + "," );
            }
            if (ret.Length > 0)
                ret.Remove(ret.Length - 1, 1);

            return ret.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string[] names = value.ToString().Split(',');
            if (names.Length < 1)
                return null;
            ParticipantsType pt = new ParticipantsType();
            foreach (string name in names)
            {
                // Empty pieces are dropped, so "A,,B" gives two participants, while "A, B" keeps "
                // B" with its leading space.
                if(!string.IsNullOrEmpty(name))
                    pt.PersonCol.Add(new ParticipantType() {Name = name});
            }
            return pt;
        }

        #endregion
    }
}
