/*
 * Edits the correctness verdict and text comment of a log item through properties that write
 * straight into LogItem.Comment. The constructor fills in a missing comment or message with
 * defaults, so the getters can reach LogItem.Comment.Message. Close runs the caller's close
 * callback.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using Zalrevel.UnifiedLogLib;
using Caliburn.Micro;
using static Zalrevel.UnifiedLogLib.Enumerations;
using Dramevan.Shared;

namespace PrivoVio.ViewModels
{
    [Export(typeof(CommentViewModel))]
    public class CommentViewModel : Screen
    {
        private Action CloseAction;
        public ResourcesManager ResourcesManager;
        public AnyLogItemType LogItem;

        public CommentViewModel(AnyLogItemType logItem, Action closeAction)
        {
            CloseAction = closeAction;
            LogItem = logItem;
            // A missing comment starts as NOT_APPLICABLE with an empty message.
            if (LogItem.Comment == null)
            {
                LogItem.Comment = new CommentType();
                LogItem.Comment.CommentTypeA = CorrectnessEnum.NOT_APPLICABLE;
                LogItem.Comment.Message = new TranslatableStringType();

            }
            // A comment that exists but has no message also has its verdict reset to
            // NOT_APPLICABLE.
            if (LogItem.Comment.Message == null)
            {
                LogItem.Comment.Message = new TranslatableStringType();
                LogItem.Comment.CommentTypeA = CorrectnessEnum.NOT_APPLICABLE;

            }

        }


        public bool IsCorrectType
        {
            get { if (LogItem.Comment.CommentTypeA == CorrectnessEnum.CORRECT) return true; return false; }
            // Setters act only on true, as radio buttons do; a false from an unchecked option
            // changes nothing. Each notifies only its own property.
            set { if (value) { LogItem.Comment.CommentTypeA = CorrectnessEnum.CORRECT; NotifyOfPropertyChange(() => IsCorrectType); } }
        }

        public bool IsWrongType
        {
            get { if (LogItem.Comment.CommentTypeA == CorrectnessEnum.WRONG) return true; return false; }
            set { if (value) { LogItem.Comment.CommentTypeA = CorrectnessEnum.WRONG; NotifyOfPropertyChange(() => IsWrongType); } }
        }

        public bool IsNotApplicableType
        {
            get { if (LogItem.Comment.CommentTypeA == CorrectnessEnum.NOT_APPLICABLE) return true; return false; }
            set { if (value) { LogItem.Comment.CommentTypeA = CorrectnessEnum.NOT_APPLICABLE; NotifyOfPropertyChange(() => IsNotApplicableType); } }
        }

        public string Comment
        {
            get { return LogItem.Comment.Message.PrimitiveValue; }
            // This setter raises no change notification.
            set { LogItem.Comment.Message.PrimitiveValue = value; }
        }

        public void Close()
        {
            // The item reference is dropped before the callback runs.
            LogItem = null;
            if (CloseAction != null)
            {
                CloseAction();
            }

        }
    }
}
