/*
 * Chooses the mark image for a comment log entry by looking up an application resource. A bookmark
 * message wins first. Otherwise the comment's correctness value decides, and only NOT_APPLICABLE
 * falls through to the sign of the numeric grade. Every unmatched path, including values that are
 * not CommentType, returns the NoMark resource; ConvertBack throws, so use one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;

namespace BelreNix.Converters
{
    public class LogItemCommentTypeToImageConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is CommentType)
            {
                CommentType commentType = (CommentType) value;
                if (commentType != null)
                {
                    // This is checked before correctness, so a comment whose message is exactly
                    // "BOOKMARK" (case-sensitive) shows BookmarkMark even when it is graded.
                    if (commentType.Message != null && commentType.Message.PrimitiveValue == "BOOKMARK")
                    {
                        return Application.Current.Resources["BookmarkMark"];
                    }
                    if (commentType.IsValidCommentType)
                    {
                        switch (commentType.CommentTypeA)
                        {
                            // With no correctness value, the grade's sign decides: -2 gives
                            // NotCorrectMark, 3 gives CorrectMark, and 0 or an invalid grade gives
                            // NoMark.
                            case CorrectnessEnum.NOT_APPLICABLE:
                                if (commentType.IsValidNumericGrade)
                                {
                                    if (commentType.NumericGrade < 0)
                                    {
                                        return Application.Current.Resources["NotCorrectMark"];
                                    }
                                    else if (commentType.NumericGrade > 0)
                                    {
                                        return Application.Current.Resources["CorrectMark"];
                                    }
                                    return Application.Current.Resources["NoMark"];
                                }
                                return Application.Current.Resources["NoMark"];

                            case CorrectnessEnum.CORRECT:
                                return Application.Current.Resources["CorrectMark"];

                            case CorrectnessEnum.WRONG:
                                return Application.Current.Resources["NotCorrectMark"];

                            default:
                                return Application.Current.Resources["NoMark"];
                        }
                    }
                }

            }
            // Reached for values that are not CommentType and for comments whose
            // IsValidCommentType is false.
            return Application.Current.Resources["NoMark"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
