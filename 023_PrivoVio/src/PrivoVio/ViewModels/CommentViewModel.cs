using System;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using Zalrevel.UnifiedLogLib;
using Caliburn.Micro;
using Zalrevel.UnifiedLogLib.Enumerations;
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
            if (LogItem.Comment == null)
            {
                LogItem.Comment = new CommentType();
                LogItem.Comment.CommentTypeA = CorrectnessEnum.NotApplicable;
                LogItem.Comment.Message = new TranslatableStringType();

            }
            if (LogItem.Comment.Message == null)
            {
                LogItem.Comment.Message = new TranslatableStringType();
                LogItem.Comment.CommentTypeA = CorrectnessEnum.NotApplicable;

            }

        }


        public bool IsCorrectType
        {
            get { if (LogItem.Comment.CommentTypeA == CorrectnessEnum.Yes) return true; return false; }
            set { if (value) { LogItem.Comment.CommentTypeA = CorrectnessEnum.Yes; NotifyOfPropertyChange(() => IsCorrectType); } }
        }

        public bool IsWrongType
        {
            get { if (LogItem.Comment.CommentTypeA == CorrectnessEnum.No) return true; return false; }
            set { if (value) { LogItem.Comment.CommentTypeA = CorrectnessEnum.No; NotifyOfPropertyChange(() => IsWrongType); } }
        }

        public bool IsNotApplicableType
        {
            get { if (LogItem.Comment.CommentTypeA == CorrectnessEnum.NotApplicable) return true; return false; }
            set { if (value) { LogItem.Comment.CommentTypeA = CorrectnessEnum.NotApplicable; NotifyOfPropertyChange(() => IsNotApplicableType); } }
        }

        public string Comment
        {
            get { return LogItem.Comment.Message.PrimitiveValue; }
            set { LogItem.Comment.Message.PrimitiveValue = value; }
        }

        public void Close()
        {
            LogItem = null;
            if (CloseAction != null)
            {
                CloseAction();
            }

        }
    }
}
