/*
 * Decides whether the delete control for a log entry is offered, answering in whichever type the
 * binding target asks for. Visibility, Double and Boolean targets each get their own switch over
 * the entry's selected choice element. The three switches list the same cases with matching
 * answers: Comment, InstructorFeedback, DrugEvent and event_ enable it, and everything else
 * disables it. Any other target type gets null, and when adding an element kind all three switches
 * must be updated so the outputs stay in step.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Zalrevel.UnifiedLogLib;


namespace BelreNix.Converters
{
    public class LogItemDeletionVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // targetType is compared exactly, so a target declared as object or
            // Nullable<Visibility> skips every branch.
            if (targetType == typeof(Visibility))
            {
                // A null value casts and is handled next; a non-null value of another type throws
                // InvalidCastException.
                AnyLogItemType item = (AnyLogItemType)value;

                if (item == null)
                    return Visibility.Collapsed;

                // String cases compare ordinally and case-sensitively, so element names must match
                // exactly; unknown names reach default.
                switch (item.ChoiceSelectedElement)
                {
                    case "Comment":
                        return Visibility.Visible;
                    case "InstructorFeedback":
                        return Visibility.Visible;
                    case "DrugEvent":
                        return Visibility.Visible;
                    case "ParameterValues":
                        return Visibility.Collapsed;
                    case "event_":
                        return Visibility.Visible;
                    case "FastForwardStart":
                        return Visibility.Collapsed;
                    case "FastForwardStop":
                        return Visibility.Collapsed;
                    case "InitialParameterValues":
                        return Visibility.Collapsed;
                    default:
                        return Visibility.Collapsed; ;
                }
            }
            else if (targetType == typeof(Double))
            {
                // Double targets receive 1.0 or 0.0 as boxed doubles, matching the requested type.
                AnyLogItemType item = (AnyLogItemType)value;

                if (item == null)
                    return 0.0;

                switch (item.ChoiceSelectedElement)
                {
                    case "Comment":
                        return 1.0;
                    case "InstructorFeedback":
                        return 1.0;
                    case "DrugEvent":
                        return 1.0;
                    case "ParameterValues":
                        return 0.0;
                    case "event_":
                        return 1.0;
                    case "FastForwardStart":
                        return 0.0;
                    case "FastForwardStop":
                        return 0.0;
                    case "InitialParameterValues":
                        return 0.0;
                    default:
                        return 0.0;
                }

            }
            else if (targetType == typeof(Boolean))
            {
                // Boolean targets receive true or false under the same element rules.
                AnyLogItemType item = (AnyLogItemType)value;

                if (item == null)
                    return false;

                switch (item.ChoiceSelectedElement)
                {
                    case "Comment":
                        return true;
                    case "InstructorFeedback":
                        return true;
                    case "DrugEvent":
                        return true;
                    case "ParameterValues":
                        return false;
                    case "event_":
                        return true;
                    case "FastForwardStart":
                        return false;
                    case "FastForwardStop":
                        return false;
                    case "InitialParameterValues":
                        return false;
                    default:
                        return false;
                }
            }
            // Any other target type, such as string, gets null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
