/*
 * Picks a mark resource from the application resources to show beside a log comment. A comment
 * whose message text is exactly BOOKMARK gets the bookmark mark before any correctness check.
 * Otherwise an explicit correct or wrong type picks the mark directly, and a not-applicable type
 * falls back to the sign of the numeric grade. Every other path ends in the no-mark resource,
 * including a value that is not a CommentType. ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;

namespace PrivoVio.Converters
{
    public class LogItemCommentTypeToImageConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is CommentType)
            {
                var comment = (CommentType)value;
                if (comment != null)
                {
                    // The bookmark test comes first, so a bookmarked comment shows the bookmark
                    // even if it also carries a correctness type or grade.
                    if (comment.Message != null && comment.Message.PrimitiveValue == "BOOKMARK")
                    {
                        return Application.Current.Resources["BookmarkMark"];
                    }
                    if (comment.IsValidCommentType)
                    {
                        switch (comment.CommentTypeA)
                        {
                            // Not-applicable defers to the grade sign. For example, a grade of -2
                            // gives the wrong mark, 3 gives the correct mark, and 0 or an invalid
                            // grade gives no mark.
                            case CorrectnessEnum.NOT_APPLICABLE:
                                if (comment.IsValidNumericGrade)
                                {
                                    if (comment.NumericGrade < 0)
                                    {
                                        return Application.Current.Resources["NotCorrectMark"];
                                    }
                                    else
                                        if (comment.NumericGrade > 0)
                                        {
                                            return Application.Current.Resources["CorrectMark"];
                                        }
                                        else
                                        {
                                            return Application.Current.Resources["NoMark"];
                                        }
                                }
                                else
                                {
                                    return Application.Current.Resources["NoMark"];
                                }

                            case CorrectnessEnum.CORRECT:
                                return Application.Current.Resources["CorrectMark"];

                            case CorrectnessEnum.WRONG:
                                return Application.Current.Resources["NotCorrectMark"];
                        }
                        // Reached for any correctness value the switch does not list.
                        return Application.Current.Resources["NoMark"];
                    }
                }
            }
            // Reached for a value that is not a CommentType, and for a comment whose correctness
            // type is not valid.
            return Application.Current.Resources["NoMark"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IValueConverter Members
    }
}
