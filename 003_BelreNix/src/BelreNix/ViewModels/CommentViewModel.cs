/*
 * Wraps one log item so a comment editor can bind to its comment, which has a correctness value
 * and a free-text message. The constructor first fills in a missing comment or message, so every
 * property below can reach LogItem.Comment.Message without null checks. The three Is...Type
 * properties act as a radio group over the single CommentTypeA value. Close drops the log item and
 * then runs the callback supplied at construction, so no property may be read after Close.
 */
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using System;
using System.ComponentModel.Composition;

namespace BelreNix.ViewModels
{
    [System.ComponentModel.Composition.Export(typeof(CommentViewModel))]
    public class CommentViewModel : Screen
    {
        /// <summary>
        /// Callback given by the opener and run by Close; it may be null.
        /// </summary>
        private Action CloseAction;

        public Dramevan.Shared.ResourcesManager ResourcesManager;
        /// <summary>
        /// Log item being edited; every property below reads and writes through this reference to
        /// its Comment.
        /// </summary>
        public AnyLogItemType LogItem;
        public CommentViewModel(AnyLogItemType logItem, Action closeAction)
        {
            CloseAction = closeAction;
            LogItem = logItem;
            // A log item without a comment gets a new one marked NOT_APPLICABLE with an empty
            // message, so exactly one of the three Is...Type properties starts out true.
            if (LogItem.Comment == null)
            {
                LogItem.Comment = new CommentType();
                LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE;
                LogItem.Comment.Message = new Zalrevel.UnifiedLogLib.TranslatableStringType();
            }
            // Covers a comment that exists but has no message; this also sets its correctness to
            // NOT_APPLICABLE, replacing whatever value it had.
            if (LogItem.Comment.Message == null)
            {
                LogItem.Comment.Message = new Zalrevel.UnifiedLogLib.TranslatableStringType();
                LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE;
            }
        }
        /// <summary>
        /// True only while CommentTypeA is CORRECT; the setter acts only on true, and assigning
        /// false changes nothing, because choosing another option overwrites the shared value.
        /// </summary>
        public bool IsCorrectType
        {
            get
            {
                if (LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.CORRECT)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.CORRECT;
                    NotifyOfPropertyChange(() => IsCorrectType);
                }   
            }
        }
        /// <summary>
        /// True only while CommentTypeA is WRONG; like its siblings, only an assignment of true has
        /// an effect.
        /// </summary>
        public bool IsWrongType
        {
            get
            {
                if (LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.WRONG)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.WRONG;
                    NotifyOfPropertyChange(() => IsWrongType);
                }
            }
        }
        /// <summary>
        /// True only while CommentTypeA is NOT_APPLICABLE, which is also the default the
        /// constructor sets.
        /// </summary>
        public bool IsNotApplicableType
        {
            get
            {
                if (LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE;
                    NotifyOfPropertyChange(() => IsNotApplicableType);
                }
            }
        }
        /// <summary>
        /// Reads and writes the message's PrimitiveValue directly and raises no change
        /// notification.
        /// </summary>
        public string Comment
        {
            get
            {
                return LogItem.Comment.Message.PrimitiveValue;
            }
            set
            {
                LogItem.Comment.Message.PrimitiveValue = value;
            }
        }

        /// <summary>
        /// LogItem is cleared before the callback runs, so code run from the callback cannot use
        /// this view model's properties.
        /// </summary>
        public void Close()
        {
            LogItem = null;
            if(CloseAction != null)
            {
                CloseAction.Invoke();
            }
        }
    }
}
