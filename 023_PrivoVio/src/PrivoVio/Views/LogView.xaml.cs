/*
 * Code-behind for a log display with tabs and a searchable grid of LogElementType rows. The
 * constructor wires the search-text, layout and size handlers, and each layout pass pushes the
 * grid's usable text width into bindingHub. Changing the tab selection restacks the tabs' z-order
 * and reports the selected heading to the view model's ParentModel, which also switches the
 * timeline's compression display. ScrollGridToGridRow moves to one matching row per call, and
 * _currentSearchPosition carries that cursor between calls; typing in the search box sends the
 * next call back to the first match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using PrivoVio.Helpers;
using PrivoVio.ViewModels;
using Zalrevel.UnifiedLogLib;
using Telerik.Windows.Controls;
using UnifiedTranslation;
using Dramevan.Shared;

namespace PrivoVio.Views
{
    public partial class LogView :  UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Index into the current list of matching rows that the next ScrollGridToGridRow call
        /// scrolls to.
        /// </summary>
        private int _currentSearchPosition;
        public LogView()
        {
            InitializeComponent();
            txtSearch.TextChanged += new TextChangedEventHandler(txtSearch_TextChanged);
            LayoutRoot.LayoutUpdated += LayoutRoot_LayoutUpdated;
            LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;
            this.Unloaded += LogView_Unloaded;
            _currentSearchPosition = 0;
        }

        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Caps the control at the application's width each time the root resizes.
            this.MaxWidth = App.Size.Width;
        }

        private void LogView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches the layout and size handlers and this handler itself, so the view stops
            // reacting to layout passes once it leaves the tree.
            LayoutRoot.LayoutUpdated -= LayoutRoot_LayoutUpdated;
            LayoutRoot.SizeChanged -= LayoutRoot_SizeChanged;
            this.Unloaded -= LogView_Unloaded;
        }

        private void LayoutRoot_LayoutUpdated(object sender, EventArgs e)
        {
            AdjustLogGridTextWidth();
        }

        private void AdjustLogGridTextWidth()
        {
            // ActualWidth is 0 before the first layout pass, and skipping that case avoids pushing
            // a negative width (0 - 150).
            if (logContainerGrid.ActualWidth != 0)
            {
                // Reserves 150 units for the rest of the grid; for example, a grid 800 wide sets
                // bindingHub.Property2 to 650. This runs on every LayoutUpdated, so the value
                // follows each resize.
                bindingHub.Property2 = logContainerGrid.ActualWidth - 150;
            }
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            _currentSearchPosition = 0;
        }

        private void RadTabControl_PreviewSelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            ArrangeTabZindexes();
        }

        private void logTabControl_Loaded(object sender, RoutedEventArgs e)
        {
            ArrangeTabZindexes();
        }

        private void ArrangeTabZindexes()
        {
            if (logTabControl != null)
            {
                foreach (RadTabItem rtbi in logTabControl.Items)
                {
                    if (rtbi.IsSelected)
                    {
                        // The selected tab gets z-index 1, above every unselected tab, since those
                        // get zero or negative values.
                        rtbi.SetValue(Canvas.ZIndexProperty, 1);

                        var vm = (LogViewModel)DataContext;
                        if (vm != null && vm.ParentModel != null)
                        {
                            vm.ParentModel.SelectedTabHeading = rtbi.Header.ToString();

                            // Compressions show on the timeline only while the tab whose header
                            // equals the HPCPR tab title resource is selected; selecting any other
                            // tab turns them off.
                            if (rtbi.Header.ToString() == Dramevan.Shared.AppResources.LogViewHPCPRTabHeaderTitle)
                            {
                                vm.ParentModel.TimeLineView.ShowCompressions = true;
                            }
                            else
                            {
                                vm.ParentModel.TimeLineView.ShowCompressions = false;
                            }
                        }
                    }
                    else
                    {
                        // Unselected tabs stack by position: index 0 gets 0 and index 2 gets -2,
                        // so earlier tabs draw over later ones.
                        rtbi.SetValue(Canvas.ZIndexProperty, logTabControl.Items.IndexOf(rtbi) * -1);
                    }
                }
            }
        }

        public void ScrollGridToGridRow()
        {
            // A search needs at least four characters; shorter text does nothing and leaves the
            // position unchanged.
            if (txtSearch.Text.Length > 3)
            {
                var candidateLogElementTypes = new List<LogElementType>();
                // Matches are rebuilt on every call from the grid's current items, comparing
                // case-insensitively against both the converter's text for the log item and the
                // debrief comment.
                foreach (LogElementType logElementType in logGrid.Items)
                {
                    string logItemText = string.Empty;
                    string logItemDebriefCommentText = string.Empty;
                    if (logElementType.LogItem != null)
                    {
                        logItemText =
                            logItemTextParserConverter.Convert(logElementType.LogItem, null, null, null).ToString();
                    }

                    if (logElementType.DebriefComment != null)
                    {
                        logItemDebriefCommentText = logElementType.DebriefComment.PrimitiveValue;
                    }

                    if (logItemDebriefCommentText.ToLowerInvariant().Contains(txtSearch.Text.ToLowerInvariant()) ||
                        logItemText.ToLowerInvariant().Contains(txtSearch.Text.ToLowerInvariant()))
                    {
                        candidateLogElementTypes.Add(logElementType);
                    }
                }

                if (candidateLogElementTypes.Count() > 0)
                {
                    // The match list can be shorter than on the previous call, so a position past
                    // its end restarts at the first match.
                    if (_currentSearchPosition >= candidateLogElementTypes.Count())
                    {
                        _currentSearchPosition = 0;
                    }
                    AutoScrollHelper.ScrollRadGridViewToLogElementType(logGrid, candidateLogElementTypes[_currentSearchPosition]);
                    // Advancing and wrapping makes repeated calls cycle through the matches: with
                    // 3 matches, the calls visit 0, 1 and 2, then 0 again.
                    _currentSearchPosition++;
                    if (_currentSearchPosition == candidateLogElementTypes.Count())
                    {
                        _currentSearchPosition = 0;
                    }
                }

            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private void ScoreCardView_UrlLoaded(object sender, EventArgs e)
        {
            ReloadScoreCard();
        }

        private void ReloadScoreCard()
        {
        }

        private void TitleTextBoxControl_KeyDownPressed(object sender, KeyEventArgs e)
        {
            // Each key press in the title box asks ParentModel for the users available to the
            // course; without a LogViewModel data context it does nothing.
            var vmHomeView = DataContext as LogViewModel;
            if (vmHomeView != null && vmHomeView.ParentModel != null)
            {
                vmHomeView.ParentModel.GetAvailableUsersForEcoHubCourse();
            }
        }
    }
}
