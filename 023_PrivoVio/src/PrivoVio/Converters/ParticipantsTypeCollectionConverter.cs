/*
 * Converts between a participants collection and a comma-separated list of names. Convert joins
 * the names, records the result in the shared TempInfo instance as the user name, and returns it.
 * ConvertBack splits edited text on commas and rebuilds a collection.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using PrivoVio.Helpers;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Converters
{
    public class ParticipantsTypeCollectionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            var participants = (ParticipantsType)value;
            var participantsString = new StringBuilder();
            foreach (var participant in participants.PersonCol)
            {
                participantsString.Append(participant.Name + ",");
            }
            // Drops the trailing comma, so names A and B give A,B; an empty collection gives an
            // empty string.
            if (participantsString.Length > 0)
            {
                participantsString.Remove(participantsString.Length - 1, 1);
            }
            // Every conversion overwrites the shared user name with the latest joined list.
            PrivoVio.Helpers.TempInfo.TempInfoInstance.UserName = participantsString.ToString();
            return participantsString.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var names = value.ToString().Split(new char[] { ',' });
            if (names.Length < 1)
            {
                return null;
            }

            var participants = new ParticipantsType();
            foreach (var name in names)
            {
                // Empty pieces are skipped, so A,,B gives two participants, while spaces around
                // names are kept.
                if (!string.IsNullOrEmpty(name))
                {
                    participants.PersonCol.Add(new ParticipantType() { Name = name });
                }

            }

            return participants;
        }

        #endregion IValueConverter Members
    }
}
