namespace BelreNix.Views
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using Zalrevel.UnifiedLogLib;
    using BelreNix.Converters;
    using BelreNix.Helpers;
    using BelreNix.ViewModels;
    using Dramevan.Shared;

    /// <summary>
    /// Display the Event Log.
    /// </summary>
    public partial class EventLog : UserControl
    {
        /// <summary>
        /// Index into the current match list for ScrollGridToGridRow. It resets to 0 whenever the
        /// search text changes.
        /// </summary>
        private int _currentSearchPosition;

        /// <summary>
        /// Initializes a new instance of the EventLog class.
        /// </summary>
        public EventLog()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception e)
            {
                string s = e.Message;
            }

            this.DataContextChanged += this.EventLog_DataContextChanged;

            txtSearch.TextChanged += this.txtSearch_TextChanged;
            _currentSearchPosition = 0;
        }

        /// <summary>
        /// Whenever a log item is edited (for example the Debrief commented edited) run an action passed from the view model.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the DataContextChanged event.</param>
        private void EventLog_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is LogViewModel))
            {
                return;
            }

            var viewModel = (LogViewModel)e.NewValue;

            // The view model decides when a dialog is needed. The view supplies how it is shown,
            // because an owner window is only available here.
            viewModel.ShowDialogAction += logItemDialogViewModel =>
            {
                this.ShowDialog(logItemDialogViewModel);
            };
        }

        /// <summary>
        /// Whenever the user clicks an entry in the Event Log open a dialog with all the details and allow the user to edit it.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the MouseLeftButtonDown event.</param>
        private void OnMouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            var viewModel = this.DataContext as LogViewModel;

            // EditLogItem shows the dialog itself (ShowDialogAction: ShowDialog below)
            viewModel.EditLogItem((sender as ListViewItem).Content);
        }

        /// <summary>
        /// Ensure mouse scrolling works.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the PreviewMouseWheel event.</param>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var scrollViewer = (ScrollViewer)sender;
            // Delta is positive when the wheel moves up, so subtracting it scrolls up. One notch
            // is usually 120. Marking the event handled stops inner controls from taking the
            // wheel.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        /// <summary>
        /// Clear search result index when search text changes.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the event.</param>
        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            _currentSearchPosition = 0;
        }

        /// <summary>
        /// Display a dialog which allows user to edit the Debrief comments.
        /// </summary>
        /// <param name="logItemDialogViewModel">The dialog ViewModel that contains the log item in question.</param>
        private void ShowDialog(LogItemDialogViewModel logItemDialogViewModel)
        {
            var viewModel = this.DataContext as LogViewModel;

            var logItemDialog = new LogItemDialogView();
            var owningWindow = Window.GetWindow(this);
            logItemDialog.Owner = owningWindow;
            logItemDialog.DataContext = logItemDialogViewModel;
            // ShowDialog blocks until the dialog closes. The log is refreshed only when the dialog
            // confirms with true.
            var result = logItemDialog.ShowDialog();

            if (result == true)
            {
                viewModel.RefreshLog();
            }
        }

        /// <summary>
        /// Scroll to next log line containing search term in a LogGrid.
        /// </summary>
        public void ScrollGridToGridRow()
        {
            // Searching starts at four characters.
            if (this.txtSearch.Text.Length > 3)
            {
                var itemList = new List<LogElementType>();
                foreach (LogElementType logItem in this.logGrid.Items)
                {
                    var logItemText = string.Empty;
                    var debriefComment = string.Empty;

                    if (logItem.LogItem != null)
                    {
                        // Matching uses the text produced by the converter, so a search finds what
                        // the row displays. The comparison is case-insensitive through
                        // ToLowerInvariant.
                        logItemText = ((this.TryFindResource("logItemTextParserConverter") as LogItemTextParserConverter).Convert(logItem.LogItem, null, null, null)).ToString();
                    }

                    if (logItem.DebriefComment != null)
                    {
                        debriefComment = logItem.DebriefComment.PrimitiveValue;
                    }

                    if (debriefComment.ToLowerInvariant().Contains(this.txtSearch.Text.ToLowerInvariant()) ||
                        logItemText.ToLowerInvariant().Contains(this.txtSearch.Text.ToLowerInvariant()))
                    {
                        itemList.Add(logItem);
                    }
                }

                if (itemList.Count() > 0 )
                {
                    // Clamps the index when the match list has shrunk since the last call.
                    if (_currentSearchPosition >= itemList.Count())
                    {
                        _currentSearchPosition = 0;
                    }

                    AutoScrollHelper.ScrollListViewToLogElementType(logGrid, itemList[_currentSearchPosition]);
                    // Advances and wraps, so with 3 matches successive calls visit 0, 1, 2, 0.
                    _currentSearchPosition++;
                    if (_currentSearchPosition == itemList.Count())
                    {
                        _currentSearchPosition = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for KeyDown event fired in the search TextBox. Highlights matching search result.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            char sendChar = GetCharFromKey(e.Key);
            // KeyDown fires before the TextBox adds the key, so the pending character is appended
            // here. Control characters, and keys that map to no character (returned as ' ' without
            // Key.Space), leave the text as it is.
            var text = (char.IsControl(sendChar) || (sendChar == ' ' && e.Key != Key.Space)) ? this.txtSearch.Text : this.txtSearch.Text + sendChar;
            if (text.Length > 3)
            {
                var itemList = new List<LogElementType>();
                foreach (LogElementType logItem in this.logGrid.Items)
                {
                    var logItemText = string.Empty;
                    var debriefComment = string.Empty;

                    if (logItem.LogItem != null)
                    {
                        logItemText = ((this.TryFindResource("logItemTextParserConverter") as LogItemTextParserConverter).Convert(logItem.LogItem, null, null, null)).ToString();
                    }

                    if (logItem.DebriefComment != null)
                    {
                        debriefComment = logItem.DebriefComment.PrimitiveValue;
                    }

                    if (debriefComment.ToLowerInvariant().Contains(text.ToLowerInvariant()) ||
                        logItemText.ToLowerInvariant().Contains(text.ToLowerInvariant()))
                    {
                        itemList.Add(logItem);
                    }
                }

                // Realized rows are reset to white before highlighting. ContainerFromItem returns
                // null for rows without a generated container, and those are skipped.
                foreach (var row in this.logGrid.Items)
                {
                    var rowToReset = (ListViewItem)this.logGrid.ItemContainerGenerator.ContainerFromItem(row);
                    if (rowToReset != null)
                    {
                        rowToReset.Background = new SolidColorBrush(Colors.White);
                    }
                }

                if (itemList.Count()>0)
                {
                    var isDone = false;
                    foreach(var item in itemList)
                    {
                        var itemToHighlight = (ListViewItem)this.logGrid.ItemContainerGenerator.ContainerFromItem(item);
                        if (itemToHighlight != null)
                        {
                            itemToHighlight.Background = new SolidColorBrush(Colors.Yellow);
                        }

                        // Every match is highlighted, but only the first is scrolled into view.
                        if(!isDone)
                        {
                            this.logGrid.ScrollIntoView(item);
                            isDone = true;
                        }
                    }
                }
            }
            else
            {
                // Below four characters, any earlier highlighting is cleared.
                foreach (var item in this.logGrid.Items)
                {
                    var itemToResetColor = (ListViewItem)this.logGrid.ItemContainerGenerator.ContainerFromItem(item);
                    if (itemToResetColor != null)
                    {
                        itemToResetColor.Background = new SolidColorBrush(Colors.White);
                    }
                }
            }
        }


        [DllImport("user32.dll")]
        public static extern int ToUnicode(
            uint wVirtKey,
            uint wScanCode,
            byte[] lpKeyState,
            [Out] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszBuff,
            int cchBuff,
            uint wFlags
        );


        [DllImport("user32.dll")]
        public static extern bool GetKeyboardState(byte[] lpKeyState);

        [DllImport("user32.dll")]
        public static extern uint MapVirtualKey(uint uCode, MapType uMapType);

        public enum MapType : uint
        {
            MAPVK_VK_TO_VSC = 0x0,
            MAPVK_VSC_TO_VK = 0x1,
            MAPVK_VK_TO_CHAR = 0x2,
            MAPVK_VSC_TO_VK_EX = 0x3,
        }

        /// <summary>
        /// Converts a WPF key to the character it would type under the current keyboard state,
        /// including shift and layout. It returns ' ' when ToUnicode yields no character (0) or a
        /// dead key (-1). When more than one character is produced, only the first is kept.
        /// </summary>
        public static char GetCharFromKey(Key key)
        {
            char ch = ' ';

            int virtualKey = KeyInterop.VirtualKeyFromKey(key);
            byte[] keyboardState = new byte[256];
            // Captures modifier and toggle states so that ToUnicode applies shift and caps lock.
            GetKeyboardState(keyboardState);

            uint scanCode = MapVirtualKey((uint)virtualKey, MapType.MAPVK_VK_TO_VSC);
            StringBuilder stringBuilder = new StringBuilder(2);

            int result = ToUnicode((uint)virtualKey, scanCode, keyboardState, stringBuilder, stringBuilder.Capacity, 0);
            switch (result)
            {
                case -1:
                    break;
                case 0:
                    break;
                case 1:
                    {
                        ch = stringBuilder[0];
                        break;
                    }
                default:
                    {
                        ch = stringBuilder[0];
                        break;
                    }
            }
            return ch;
        }

        private void deleteLogItem_Click(object sender, RoutedEventArgs e)
        {
            // The button's DataContext is the row's LogElementType.
            LogElementType logElementType= (LogElementType)((Button)sender).DataContext;

            var viewModel = this.DataContext as LogViewModel;

            // Get a reference to the Delete View ViewModel that will display the dialog
            var viewModelDialog = Delete();

            // Display the Delete View
            var view = new DeleteConfirmView();
            var owningWindow = Window.GetWindow(this);
            view.Owner = owningWindow;
            view.DataContext = viewModelDialog;
            var result = view.ShowDialog();

            // If delete confirmed, delete
            if (result == true)
            {
                // Removes the entry from the underlying collection. RefreshLog then rebuilds the
                // displayed rows.
                viewModel.LogFile.LogElements.LogElementCol.Remove(logElementType);
                viewModel.RefreshLog(); // to display the deleted log file without log row
            }
        }

        /// <summary>
        /// Create a DialogView ViewModel (which will use the DialogView to display).
        /// </summary>
        /// <returns>The dialog ViewModel</returns>
        public DialogViewModel Delete()
        {
            // Only the dialog text comes from here. Deletion happens in the caller after the
            // dialog returns true.
            var viewModelDialog = new DialogViewModel(
                AppResources.DeleteLogItemDialogTitle,
                AppResources.DeleteLogItemDialogMessage,
                AppResources.DialogViewYesButtonText,
                AppResources.DialogViewNoButtonText,
                () =>
                {
                });

            return viewModelDialog;
        }

    }
}
