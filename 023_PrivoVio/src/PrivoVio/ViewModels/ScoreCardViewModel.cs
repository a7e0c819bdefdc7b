/*
 * Presents one score result file as a scorecard. It covers header data (learner, instructor,
 * scenario, date, assessed skills, logo), the score sums, and a flat list of comment rows built
 * from the file's comment categories. GetCommentGroups walks the first score result's first
 * comment group and records every result kind it meets into AvailableFilters. It keeps only items
 * whose kind has its Show flag set, so those flags must be set before it is called. Header getters
 * read LogFile and the score file on each access rather than caching. Editing a row opens a
 * ScoreCardItemDialogViewModel whose callback publishes an UpdateUIMessage asking listeners to
 * refresh the event log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Caliburn.Micro;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScoreResultFileLib;
using static Zalrevel.ScoreResultFileLib.Enumerations;
using System.Collections.ObjectModel;
using PrivoVio.Feed;
using Zalrevel.UnifiedLogLib;
using PrivoVio.Model;
using PrivoVio.Messages;
using System.ComponentModel;
using Zalrevel.ScenarioFileLib;
using System.ComponentModel.Composition;
using System.Text.RegularExpressions;
using Dramevan.Shared;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// Exported to MEF under its own type. The constructor receives the event aggregator, the event
    /// library, the video mapper and the score result file to present.
    /// </summary>
    [Export(typeof(ScoreCardViewModel))]
    public class ScoreCardViewModel : Screen, INotifyPropertyChanged
    {
        #region Data

        /// <summary>
        /// Source of all score data; many getters fall back to an empty string, zero or null when
        /// it is null.
        /// </summary>
        ScoreResultFile _scoreResultFile;

        ObservableCollection<CommentGroup> _commentGroups;
        IEventAggregator _events;
        IEventLibrary _eventLibrary;
        IVideoMapper _mapper;
        /// <summary>
        /// Grows as GetCommentGroups meets result kinds and is exposed as AvailableFilters. Nothing
        /// in this class clears it, so it accumulates across calls.
        /// </summary>
        List<RuleGroupResultEnum> _currentRuleGroupResults;
        string _logoHtmlTag;
        Log _logFile;
        ScenarioFile _scenarioFile;
        string _learner;

        int _controlHeight;
        bool _isDirty;
        bool refreshLogScheduled;
        #endregion

        #region Constructor

        /// <summary>
        /// Only stores dependencies; no comment rows are built here. LogFile, ScenarioFile and
        /// Learner are assigned afterwards through their properties.
        /// </summary>
        public ScoreCardViewModel(IEventAggregator events, IEventLibrary eventLibrary, IVideoMapper mapper, ScoreResultFile scoreResultFile)
        {
            _scoreResultFile = scoreResultFile;
            _events = events;
            _eventLibrary = eventLibrary;
            _mapper = mapper;
            _currentRuleGroupResults = new List<RuleGroupResultEnum>();
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Routes to Caliburn's NotifyOfPropertyChange, so string-named notifications go through
        /// the same mechanism as the lambda-based ones.
        /// </summary>
        void OnPropertyChanged(string propertyName)
        {
            NotifyOfPropertyChange(propertyName);
        }

        /// <summary>
        /// Hides the base event but forwards add and remove to it, so handlers attached through
        /// this type and through Screen share one event.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged
        {
            add { base.PropertyChanged += value; }
            remove { base.PropertyChanged -= value; }
        }

        #endregion

        #region Properties

        #region General Scorecard Data
        public string LogoHtmlTag
        {
            get
            {
                return _logoHtmlTag;
            }
            set
            {
                _logoHtmlTag = value;
                NotifyOfPropertyChange(() => this.LogoHtmlTag);                
            }
        }
        /// <summary>
        /// Extracts the base64 payload from an img tag that embeds a PNG as a data URI. The prefix
        /// searched for is 32 characters long, so the substring starts right after it. Its length
        /// takes off two more characters, leaving out the last two characters of the string.
        /// Example: a 100-character tag found at index 0 yields characters 32 through 97, which is
        /// 66 characters. If the prefix is absent the result is empty.
        /// </summary>
        public string LogoImgBase64String
        {
            get
            {
                // An empty tag returns an empty string without searching.
                if (_logoHtmlTag.Length > 0)
                {
                    int imgIndex = _logoHtmlTag.IndexOf("<img src=\"data:image/png;base64,");
                    string result = string.Empty;
                    if (imgIndex > -1)
                    {
                        result = _logoHtmlTag.Substring(imgIndex + 32, (_logoHtmlTag.Length - imgIndex - 34));
                    }
                    return result;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public Log LogFile
        {
            get
            {
                return _logFile;
            }
            set
            {
                _logFile = value;
                NotifyOfPropertyChange(() => this.LogFile);
            }
        }
        public ScenarioFile ScenarioFile
        {
            get
            {
                return _scenarioFile;
            }
            set
            {
                _scenarioFile = value;
                NotifyOfPropertyChange(() => this.ScenarioFile);
            }
        }
        public string Learner
        {
            get
            {
                return _learner;
            }
            set
            {
                _learner = value;
                NotifyOfPropertyChange(() => this.Learner);
            }
        }
        /// <summary>
        /// Shows only the first instructor's name; an empty instructor list gives an empty string.
        /// </summary>
        public string Instructor
        {
            get
            {
                if (LogFile.Instructors.PersonCol.Count > 0)
                {
                    return LogFile.Instructors.PersonCol[0].Name;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string AssessedSkills
        {
            get
            {
                if (_scoreResultFile != null)
                {
                    return _scoreResultFile.SkillsToAssess;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string Scenario
        {
            get
            {
                if (_scoreResultFile != null)
                {
                    //We Need to strip out any instance Id from the Session Id
                    MatchCollection mc = Regex.Matches(_scoreResultFile.SessionId, @"(\{){0,1}[0-9a-fA-F]{8}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{12}(\}){0,1}");
                    string revisedScenarioName = _scoreResultFile.SessionId;
                    // Each GUID match, with or without braces, is removed only together with a dot
                    // that follows it. Example: a session id of a braced GUID, a dot and "Name"
                    // becomes "Name". A GUID at the very end with no dot after it stays in place.
                    for (int i = 0; i < mc.Count; i++)
                    {
                        revisedScenarioName = revisedScenarioName.Replace(mc[i].Value + ".", string.Empty);
                    }
                    return revisedScenarioName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Formats the file's ScoreDateTime_UTC value as year-month-day and 24-hour time to the
        /// minute, with no time zone conversion here.
        /// </summary>
        public string DateAndTime
        {
            get
            {
                if (_scoreResultFile != null)
                {
                    return _scoreResultFile.ScoreDateTime_UTC.AsDateTime.ToString("yyyy-MM-dd HH:mm");
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Comment, Sum and MaxSum read the first score result only.
        /// </summary>
        public string Comment
        {
            get
            {
                if (_scoreResultFile != null)
                {
                    return _scoreResultFile.ScoreResultCol[0].GradeComment;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public double Sum
        {
            get
            {
                if (_scoreResultFile != null)
                {
                    return _scoreResultFile.ScoreResultCol[0].Sum;
                }
                else
                {
                    return 0;
                }
            }
        }
        public double MaxSum
        {
            get
            {
                if (_scoreResultFile != null)
                {
                    return _scoreResultFile.ScoreResultCol[0].MaxSum;
                }
                else
                {
                    return 0;
                }
            }
        }
        public CommentGroup SelectedCommentGroup { get; set; }
        /// <summary>
        /// ControlHeight and IsDirty are plain stores; setting them raises no change notification.
        /// </summary>
        public int ControlHeight
        {
            get
            {
                return _controlHeight;
            }
            set
            {
                _controlHeight = value;
            }
        }
        /// <summary>
        /// Returns null rather than an empty collection when there is no file or the file has no
        /// score results; CommentGroup below follows the same rule.
        /// </summary>
        public Zalrevel.ScoreResultFileLib.XmlObjectCollection<ScoreCategoryResultType> ScoreCategories
        {
            get
            {
                Zalrevel.ScoreResultFileLib.XmlObjectCollection<ScoreCategoryResultType> result = null;
                if (_scoreResultFile != null)
                {
                    if (_scoreResultFile.ScoreResultCol.Count > 0)
                    {
                        result = _scoreResultFile.ScoreResultCol[0].ScoreCategoryResultCol;
                    }
                }
                return result;
            }
        }
        public Zalrevel.ScoreResultFileLib.XmlObjectCollection<CommentGroupType> CommentGroup
        {
            get
            {
                Zalrevel.ScoreResultFileLib.XmlObjectCollection<CommentGroupType> result = null;
                if (_scoreResultFile != null)
                {
                    if (_scoreResultFile.ScoreResultCol.Count > 0)
                    {
                        result = _scoreResultFile.ScoreResultCol[0].CommentGroupCol;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Notifies only when a different collection instance is assigned. Additions and removals
        /// inside the same collection are reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<CommentGroup> CommentGroups
        {
            get
            {
                return _commentGroups;
            }
            set
            {
                if (_commentGroups != value)
                {
                    _commentGroups = value;
                    //Notify that the property value has been changed
                    OnPropertyChanged("CommentGroups");
                }
            }
        }

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        /// <summary>
        /// Lists each result kind that GetCommentGroups has met, once each and in the order first
        /// met, whether or not its rows were kept. This is the live list, not a copy.
        /// </summary>
        public List<RuleGroupResultEnum> AvailableFilters
        {
            get
            {
                return _currentRuleGroupResults;
            }
        }

        /// <summary>
        /// These grading values are plain auto-properties that raise no change notification.
        /// </summary>
        public bool NoGrading { get; set; }
        public string Grade { get; set; }
        public string GradeComment { get; set; }
        public double SumGradeLimitPercent { get; set; }
        public bool Passed { get; set; }
        public bool IsValidGradeComment { get; set; }

        /// <summary>
        /// Each flag decides whether GetCommentGroups keeps items of one result kind, and which
        /// tooltip the matching filter shows. Changing a flag raises no notification and does not
        /// alter the existing rows; they change only when GetCommentGroups is called again and its
        /// result is assigned to CommentGroups.
        /// </summary>
        public bool ShowNotCompleted { get; set; }
        public bool ShowSomeCompleted { get; set; }
        public bool ShowAllCompleted { get; set; }
        public bool ShowOccurredScoresNotPossible { get; set; }
        public bool ShowOccurredNotPositive { get; set; }
        public bool ShowNotOccurredSomePositive { get; set; }
        public bool ShowHasPenalty { get; set; }
        public bool ShowNotOccurredAllPositive { get; set; }
        public bool ShowNotOccurredScoresNotPossible { get; set; }

        #endregion
        #region Localized Labels
        /// <summary>
        /// Joins all student names with commas and no spaces; for example, students A and B give
        /// "A,B". With no students it falls back to the localized team-or-unspecified text.
        /// </summary>
        public string ScoreCardTeamOrUnspecifiedPersonText
        {
            get
            {
                if (LogFile.Students.PersonCol.Count > 0)
                {
                    StringBuilder studentName = new StringBuilder();
                    foreach (ParticipantType item in LogFile.Students.PersonCol)
                    {
                        // The first name goes in without a separator; the length check is what
                        // keeps a leading comma out.
                        if (studentName.Length == 0)
                        {
                            studentName.Append(item.Name);
                        }
                        else
                        {
                            studentName.Append("," + item.Name);
                        }
                    }
                    return studentName.ToString();
                }
                else
                {
                    return AppResources.ScoreCardTeamOrUnspecifiedPersonText;
                }
            }
        }
        public string ScoreCardAssessedSkillsText
        {
            get
            {
                return AppResources.ScoreCardAssessedSkillsText;
            }
        }
        /// <summary>
        /// Joins the label and the file's SkillsToAssess with one space between them.
        /// </summary>
        public string ScoreCardAssessedSkillsLabelAndData
        {
            get
            {
                return this.ScoreCardAssessedSkillsText + " " + this.AssessedSkills;
            }
        }
        public string ScoreCardInstructorText
        {
            get
            {
                return AppResources.ScoreCardInstructorText;
            }
        }
        public string ScoreCardScenarioText
        {
            get
            {
                return AppResources.ScoreCardScenarioText;
            }
        }
        public string ScoreCardDateAndTimeText
        {
            get
            {
                return AppResources.ScoreCardDateAndTimeText;
            }
        }
        public string ScoreCardCommentText
        {
            get
            {
                return AppResources.ScoreCardCommentText;
            }
        }
        /// <summary>
        /// Each filter tooltip picks its resource string from the matching flag: the Show text when
        /// the flag is true, otherwise the Hide text.
        /// </summary>
        public string ScoreCardFilterNotCompletedTooltip
        {
            get
            {
                if (ShowNotCompleted)
                {
                    return AppResources.ScoreCardFilterShowNotCompletedTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideNotCompletedTooltip;
                }
            }
        }
        public string ScoreCardFilterSomeCompletedTooltip
        {
            get
            {
                if (ShowSomeCompleted)
                {
                    return AppResources.ScoreCardFilterShowSomeCompletedTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideSomeCompletedTooltip;
                }
            }
        }
        public string ScoreCardFilterAllCompletedTooltip
        {
            get
            {
                if (ShowAllCompleted)
                {
                    return AppResources.ScoreCardFilterShowAllCompletedTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideAllCompletedTooltip;
                }
            }
        }
        public string ScoreCardFilterOccurredScoresNotPossibleTooltip
        {
            get
            {
                if (ShowOccurredScoresNotPossible)
                {
                    return AppResources.ScoreCardFilterShowOccurredScoresNotPossibleTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideOccurredScoresNotPossibleTooltip;
                }
            }
        }
        public string ScoreCardFilterOccurredNotPositiveTooltip
        {
            get
            {
                if (ShowOccurredNotPositive)
                {
                    return AppResources.ScoreCardFilterShowOccurredNotPositiveTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideOccurredNotPositiveTooltip;
                }
            }
        }
        public string ScoreCardFilterNotOccurredSomePositiveTooltip
        {
            get
            {
                if (ShowNotOccurredSomePositive)
                {
                    return AppResources.ScoreCardFilterShowNotOccurredSomePositiveTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideNotOccurredSomePositiveTooltip;
                }
            }
        }
        public string ScoreCardFilterHasPenaltyTooltip
        {
            get
            {
                if (ShowHasPenalty)
                {
                    return AppResources.ScoreCardFilterShowHasPenaltyTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideHasPenaltyTooltip;
                }
            }
        }
        public string ScoreCardFilterNotOccurredAllPositiveTooltip
        {
            get
            {
                if (ShowNotOccurredAllPositive)
                {
                    return AppResources.ScoreCardFilterShowNotOccurredAllPositiveTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideNotOccurredAllPositiveTooltip;
                }
            }
        }
        public string ScoreCardFilterNotOccurredScoresNotPossibleTooltip
        {
            get
            {
                if (ShowNotOccurredScoresNotPossible)
                {
                    return AppResources.ScoreCardFilterShowNotOccurredScoresNotPossibleTooltip;
                }
                else
                {
                    return AppResources.ScoreCardFilterHideNotOccurredScoresNotPossibleTooltip;
                }
            }
        }
        public bool ShowScoreAsPercentage { get; set; }
        #endregion
        #endregion
        #region Methods

        /// <summary>
        /// Turns full-screen off before opening the dialog. The dialog gets this row, the current
        /// LogFile and ScenarioFile, Edit mode and a start time of 0. Its callback publishes an
        /// UpdateUIMessage for the event log so subscribers reload it.
        /// </summary>
        public void EditCommentGroupItem(CommentGroup commentGroupItem)
        {
            Application.Current.Host.Content.IsFullScreen = false;

            var startTime = (Int64)0;

            ScoreCardItemDialogViewModel scIDVM = new ScoreCardItemDialogViewModel(_eventLibrary, _mapper);
            scIDVM.ShowDialog(commentGroupItem, LogFile, ScenarioFile, ScoreCardItemEditMode.Edit, delegate() { _events.Publish(new UpdateUIMessage() { UIDataTypes = UIDataType.EventLog }); } , startTime);
        }

        /// <summary>
        /// Same flow as EditCommentGroupItem, but the dialog opens in New mode.
        /// </summary>
        void AddCommentItemItem(CommentGroup commentGroupItem)
        {
            Application.Current.Host.Content.IsFullScreen = false;

            var startTime = (Int64)0;

            ScoreCardItemDialogViewModel scIDVM = new ScoreCardItemDialogViewModel(_eventLibrary, _mapper);
            scIDVM.ShowDialog(commentGroupItem, LogFile, ScenarioFile, ScoreCardItemEditMode.New, delegate() { _events.Publish(new UpdateUIMessage() { UIDataTypes = UIDataType.EventLog }); }, startTime);
        }

        /// <summary>
        /// Builds a new collection on every call, from the first score result's first comment group
        /// only. With no file, no results or no comment groups it returns an empty collection.
        /// </summary>
        public ObservableCollection<CommentGroup> GetCommentGroups()
        {
            var result = new ObservableCollection<CommentGroup>();
            if (_scoreResultFile != null)
            {
                if (_scoreResultFile.ScoreResultCol.Count > 0)
                {
                    if (_scoreResultFile.ScoreResultCol[0].CommentGroupCol.Count > 0)
                    {
                        // categoryIndex numbers categories from 1 in file order and appears in
                        // each row's Category text.
                        int commentGroupIndex = 1;
                        int categoryIndex = 0;
                        foreach (var commentCategoryItem in _scoreResultFile.ScoreResultCol[0].CommentGroupCol[0].CommentCategoryCol)
                        {
                            categoryIndex = categoryIndex + 1;
                            string commentCategory = commentCategoryItem.Title;
                            commentGroupIndex = commentGroupIndex + 1;

                            foreach (var commentItem in commentCategoryItem.CommentItemCol)
                            {
                                bool doAdd = true;
                                // Each case first records the result kind in
                                // _currentRuleGroupResults, then drops the item if that kind's
                                // Show flag is off. Some flag names differ from the enum names:
                                // NOT_OCCURRED_NO_POSITIVE uses ShowNotCompleted,
                                // OCCURRED_SOME_POSITIVE uses ShowSomeCompleted,
                                // OCCURRED_ALL_POSITIVE uses ShowAllCompleted and
                                // OCCURRED_NO_POSITIVE uses ShowOccurredNotPositive. A result with
                                // no case here is neither recorded nor filtered, so it is kept.
                                switch (commentItem.Result)
                                {
                                    case RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE);
                                        }
                                        if (!this.ShowNotCompleted)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.OCCURRED_SOME_POSITIVE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.OCCURRED_SOME_POSITIVE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.OCCURRED_SOME_POSITIVE);
                                        }
                                        if (!this.ShowSomeCompleted)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.OCCURRED_ALL_POSITIVE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.OCCURRED_ALL_POSITIVE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.OCCURRED_ALL_POSITIVE);
                                        }
                                        if (!this.ShowAllCompleted)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.NOT_OCCURRED_ALL_POSITIVE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.NOT_OCCURRED_ALL_POSITIVE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.NOT_OCCURRED_ALL_POSITIVE);
                                        }
                                        if (!this.ShowNotOccurredAllPositive)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.NOT_OCCURRED_SOME_POSITIVE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.NOT_OCCURRED_SOME_POSITIVE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.NOT_OCCURRED_SOME_POSITIVE);
                                        }
                                        if (!this.ShowNotOccurredSomePositive)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.OCCURRED_NO_POSITIVE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.OCCURRED_NO_POSITIVE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.OCCURRED_NO_POSITIVE);
                                        }
                                        if (!this.ShowOccurredNotPositive)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.OCCURRED_SCORES_NOT_POSSIBLE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.OCCURRED_SCORES_NOT_POSSIBLE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.OCCURRED_SCORES_NOT_POSSIBLE);
                                        }
                                        if (!this.ShowOccurredScoresNotPossible)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.NOT_OCCURRED_SCORES_NOT_POSSIBLE:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.NOT_OCCURRED_SCORES_NOT_POSSIBLE))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.NOT_OCCURRED_SCORES_NOT_POSSIBLE);
                                        }
                                        if (!this.ShowNotOccurredScoresNotPossible)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                    case RuleGroupResultEnum.HAS_PENALTY:
                                        if (!_currentRuleGroupResults.Contains(RuleGroupResultEnum.HAS_PENALTY))
                                        {
                                            _currentRuleGroupResults.Add(RuleGroupResultEnum.HAS_PENALTY);
                                        }
                                        if (!this.ShowHasPenalty)
                                        {
                                            doAdd = false;
                                        }
                                        break;
                                }
                                if (doAdd)
                                {
                                    // The icon path is built from the enum member's name. For
                                    // example, HAS_PENALTY gives
                                    // "/PrivoVio;component/Images/HAS_PENALTY_24x24.png", so each
                                    // kept result needs an image with a name in that form.
                                    string scoreName = Enum.GetName(typeof(RuleGroupResultEnum), commentItem.Result);
                                    CommentGroup comment = new CommentGroup();
                                    comment.CategoryIndex = categoryIndex;
                                    comment.Score = String.Format("/PrivoVio;component/Images/{0}_24x24.png", scoreName);

                                    // Items with an EventLevel above zero get a " - " prefix in
                                    // their Assessment text, which sets them apart from level-zero
                                    // items in the list.
                                    if (commentItem.EventLevel > 0)
                                    {
                                        comment.Assessment = " - " + commentItem.DisplayName;
                                    }
                                    else
                                    {
                                        comment.Assessment = commentItem.DisplayName;
                                    }
                                    comment.EventId = commentItem.EventId;
                                    string comments = string.Empty;
                                    // Score comments are joined with a blank line between them
                                    // (two newlines); for example, "a" and "b" give "a", a blank
                                    // line, then "b". Because the check is IsNullOrEmpty, an empty
                                    // first comment is simply replaced by the next one.
                                    foreach (var scoreCommentItem in commentItem.ScoreCommentCol)
                                    {
                                        if (string.IsNullOrEmpty(comments))
                                        {
                                            comments = scoreCommentItem.Comment;
                                        }
                                        else
                                        {
                                            comments = comments + Environment.NewLine + Environment.NewLine + scoreCommentItem.Comment;
                                        }
                                    }
                                    comment.Comment = comments;
                                    // Category reads as the index and the title; for example, the
                                    // second category gives "2 - " followed by its title.
                                    comment.Category = string.Format("{0} - {1}", categoryIndex, commentCategoryItem.Title);
                                    comment.Result = commentItem.Result;
                                    result.Add(comment); commentGroupIndex = commentGroupIndex + 1;
                                }
                            }
                        }
                    }
                }
            }
            return result;

        }
        #endregion
    }
}
