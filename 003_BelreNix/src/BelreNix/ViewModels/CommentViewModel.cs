using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using Zalrevel.UnifiedLogLib.Enumerations;
using System;
using System.ComponentModel.Composition;

namespace BelreNix.ViewModels
{
    [System.ComponentModel.Composition.Export(typeof(CommentViewModel))]
    public class CommentViewModel : Screen
    {
        private Action CloseAction;

        public Dramevan.Shared.ResourcesManager ResourcesManager;
        public AnyLogItemType LogItem;
        public CommentViewModel(AnyLogItemType logItem, Action closeAction)
        {
            CloseAction = closeAction;
            LogItem = logItem;
            if (LogItem.Comment == null)
            {
                LogItem.Comment = new CommentType();
                LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NotApplicable;
                LogItem.Comment.Message = new TranslatableStringType();
            }
            if (LogItem.Comment.Message == null)
            {
                LogItem.Comment.Message = new TranslatableStringType();
                LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NotApplicable;
            }
        }
        public bool IsCorrectType
        {
            get
            {
                if (LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.Correct)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.Correct;
                    NotifyOfPropertyChange(() => IsCorrectType);
                }   
            }
        }
        public bool IsWrongType
        {
            get
            {
                if (LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.Incorrect)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.Incorrect;
                    NotifyOfPropertyChange(() => IsWrongType);
                }
            }
        }
        public bool IsNotApplicableType
        {
            get
            {
                if (LogItem.Comment.CommentTypeA == Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NotApplicable)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    LogItem.Comment.CommentTypeA = Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NotApplicable;
                    NotifyOfPropertyChange(() => IsNotApplicableType);
                }
            }
        }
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
