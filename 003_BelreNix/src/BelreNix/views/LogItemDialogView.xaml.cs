/*
 * Hosts the editor for a single log item, swapping child views inside eventsGrid as the user moves
 * between the scenario event list, a comment editor and an event-specific editor. When the
 * DataContext is set to a LogItemDialogViewModel, the window wires that view model's
 * SelectedItemAction and CloseDialogAction callbacks and picks the first screen from EditMode.
 * Which editor appears depends on the current log item's ChoiceSelectedElement string and the
 * runtime type of EventDetails. Every editor gets a CloseAction that returns to the event list.
 * The Delete, Cancel and Save buttons act on the same view model.
 */
using BelreNix.Controls;
using BelreNix.ViewModels;
using BelreNix.ViewModels.Events;
using BelreNix.Views.Events;
using System;
using System.Windows;
using Telerik.Windows;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.Views
{
    public partial class LogItemDialogView : Window
    {
        /// <summary>
        /// Subscribing after InitializeComponent means eventsGrid already exists when the handler
        /// builds the first screen on each DataContext assignment.
        /// </summary>
        public LogItemDialogView()
        {
            this.InitializeComponent();
            this.DataContextChanged += this.LogItemDialogView_DataContextChanged;
        }

        /// <summary>
        /// Builds a comment editor view model for the current log item without displaying it;
        /// callers place it in eventsGrid. The callback passed to CommentViewModel clears the
        /// comment, replaces the log item with an empty AnyLogItemType and returns to the event
        /// list. The comment model becomes the active edit item only when ChoiceSelectedElement is
        /// exactly "Comment"; for "InstructorFeedback" it is returned but not activated.
        /// </summary>
        public CommentViewModel ShowComment()
        {
            // Requires DataContext to be a LogItemDialogViewModel.
            LogItemDialogViewModel logItemDialogViewModel = this.DataContext as LogItemDialogViewModel;
            CommentViewModel viewModel = new CommentViewModel(logItemDialogViewModel.CurrentLogItem.LogItem, () =>
            {
                logItemDialogViewModel.DebriefComment = string.Empty;

                logItemDialogViewModel.CurrentLogItem.LogItem = new AnyLogItemType();

                logItemDialogViewModel.ActivateLogEditItem(logItemDialogViewModel.ScenarioEventList, false);

                this.ShowScenarioEventsList();
            });

            if (logItemDialogViewModel.CurrentLogItem.LogItem.ChoiceSelectedElement == "Comment")
            {
                logItemDialogViewModel.ActivateLogEditItem(viewModel, false);
            }

            return viewModel;
        }

        /// <summary>
        /// Builds the dialog's first screen and wires the view model's callbacks each time a new
        /// LogItemDialogViewModel is assigned as DataContext.
        /// </summary>
        private void LogItemDialogView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dialogViewModel = (LogItemDialogViewModel)e.NewValue;
            var currentItem = dialogViewModel.CurrentViewItemType;
            var logItemView = new ScenarioEventListView();
            logItemView.DataContext = dialogViewModel.ScenarioEventList;

            // Shared return path handed to every editor as its CloseAction, so closing an editor
            // swaps the grid back to the event list instead of closing the window.
            Action closeAction = () =>
            {
                this.ShowScenarioEventsList();
            };

            // When the view model reports a chosen item, the grid is emptied first because
            // AddEventView only appends; the chosen model is then prepared for editing and its
            // editor shown.
            dialogViewModel.SelectedItemAction += (logItemDialogViewModel) =>
            {
                eventsGrid.Children.Clear();
                logItemDialogViewModel.SetUpModelForEdit();
                this.ShowSelectedEvent(logItemDialogViewModel, closeAction);
            };

            // Lets the view model close this window without holding a reference to it.
            dialogViewModel.CloseDialogAction += () =>
            {
                this.Close();
            };

            // New starts on the event list; Edit prepares the existing item and opens its editor
            // straight away. Any other EditMode value leaves eventsGrid unchanged.
            switch (dialogViewModel.EditMode)
            {
                case LogItemEditMode.New: this.ShowScenarioEventsList(); break;
                case LogItemEditMode.Edit:
                    {
                        dialogViewModel.SetUpModelForEdit();
                        this.ShowSelectedEvent(dialogViewModel, closeAction); break;
                    }
            }
        }

        /// <summary>
        /// Deletion needs confirmation: the view model supplies the confirmation model, and a modal
        /// DeleteConfirmView owned by the containing window blocks until answered. Only an explicit
        /// true result deletes the item. Setting DialogResult to true then reports the deletion to
        /// the code that opened this window with ShowDialog.
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            var logItemDialogViewModel = this.DataContext as LogItemDialogViewModel;
            var deleteConfirmViewModel = logItemDialogViewModel.Delete();
            DeleteConfirmView deleteConfirmView = new DeleteConfirmView();
            var window = Window.GetWindow(this);
            deleteConfirmView.Owner = window;
            deleteConfirmView.DataContext = deleteConfirmViewModel;

            bool? returnValue = deleteConfirmView.ShowDialog();

            // Both null and false leave the item in place; only true deletes it.
            if (returnValue.HasValue == true && returnValue.Value == true)
            {
                logItemDialogViewModel.DeleteCurrentItem();
                DialogResult = true;

                this.Close();
            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so a ShowDialog caller gets false and nothing is
        /// deleted here.
        /// </summary>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Delegates saving to the view model; this handler does not close the window itself.
        /// </summary>
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as LogItemDialogViewModel).Save();
        }

        /// <summary>
        /// Re-runs the dialog-wide validation whenever a drug editor reports a dosage change; the
        /// subscription is made in AddEventView and CheckEvent.
        /// </summary>
        private void DrugEventViewModel_DosageChanged(object sender, EventArgs e)
        {
            (this.DataContext as LogItemDialogViewModel).CheckIfInputIsValid();
        }

        /// <summary>
        /// Re-runs the same dialog-wide validation when an integer editor raises its validation
        /// event.
        /// </summary>
        private void IntEventViewModel_ValidateIntValue(object sender, EventArgs e)
        {
            (this.DataContext as LogItemDialogViewModel).CheckIfInputIsValid();
        }

        /// <summary>
        /// A log item with no EventDetails whose choice is "Comment" or "InstructorFeedback" gets
        /// the comment editor, which replaces whatever eventsGrid held. Everything else goes to
        /// AddEventView. Both comment branches build their view model through ShowComment, so the
        /// reset callback behaves the same for both.
        /// </summary>
        private void ShowSelectedEvent(LogItemDialogViewModel model, Action closeAction)
        {
            if (model.EventDetails == null && model.CurrentLogItem.LogItem.ChoiceSelectedElement == "Comment")
            {
                var comment = this.ShowComment();
                var commentView = new CommentView();
                commentView.DataContext = comment;
                this.eventsGrid.Children.Clear();
                this.eventsGrid.Children.Add(commentView);
            }
            else if (model.EventDetails == null && model.CurrentLogItem.LogItem.ChoiceSelectedElement == "InstructorFeedback")
            {
                var comment = this.ShowComment();
                var commentView = new CommentView();
                commentView.DataContext = comment;
                this.eventsGrid.Children.Clear();
                this.eventsGrid.Children.Add(commentView);
            }
            else
            {
                this.AddEventView(model, closeAction);
            }
        }

        /// <summary>
        /// Picks the editor from ChoiceSelectedElement and casts EventDetails to the matching view
        /// model type, so the two must agree or the cast throws InvalidCastException. Each editor
        /// receives closeAction and is appended to eventsGrid without clearing it, so callers clear
        /// the grid first. A string that matches no case adds nothing. For example, "IntEvent" with
        /// an IntEventViewModel produces an IntEventView bound to that model.
        /// </summary>
        private void AddEventView(LogItemDialogViewModel model, Action closeAction)
        {
            switch (model.CurrentLogItem.LogItem.ChoiceSelectedElement)
            {
                case "BoolEvent":
                    {
                        BoolEventView boolEventView = new BoolEventView();
                        var boolEventViewModel = (BoolEventViewModel)model.EventDetails;
                        boolEventViewModel.CloseAction = closeAction;
                        boolEventView.DataContext = boolEventViewModel;
                        this.eventsGrid.Children.Add(boolEventView);
                    }
                    break;
                case "IntEvent":
                    {
                        IntEventView intEventView = new IntEventView();
                        var intEventViewModel = (IntEventViewModel)model.EventDetails;
                        intEventViewModel.CloseAction = closeAction;
                        intEventView.DataContext = intEventViewModel;
                        this.eventsGrid.Children.Add(intEventView);
                    }
                    break;
                case "DoubleEvent":
                    {
                        DoubleEventView doubleEventView = new DoubleEventView();
                        var doubleEventViewModel = (DoubleEventViewModel)model.EventDetails;
                        doubleEventViewModel.CloseAction = closeAction;
                        doubleEventView.DataContext = doubleEventViewModel;
                        this.eventsGrid.Children.Add(doubleEventView);
                    }
                    break;
                case "DrugEvent":
                    {
                        DrugEventView drugEventView = new DrugEventView();
                        var drugEventViewModel = (DrugEventViewModel)model.EventDetails;
                        drugEventViewModel.CloseAction = closeAction;
                        drugEventViewModel.DosageChanged += this.DrugEventViewModel_DosageChanged;
                        drugEventView.DataContext = drugEventViewModel;
                        // Writes back the same instance that was read from EventDetails, so the
                        // dialog model keeps referring to the editor's model.
                        model.EventDetails = drugEventViewModel;
                        this.eventsGrid.Children.Add(drugEventView);
                    }
                    break;
                case "EnumEvent":
                    {
                        EnumEventView strEventView = new EnumEventView();
                        var enumEventViewModel = (EnumEventViewModel)model.EventDetails;
                        enumEventViewModel.CloseAction = closeAction;
                        strEventView.DataContext = enumEventViewModel;
                        this.eventsGrid.Children.Add(strEventView);
                    }
                    break;
                case "StringEvent":
                    {
                        StringEventView stringEventView = new StringEventView();
                        var stringEventViewModel = (StringEventViewModel)model.EventDetails;
                        stringEventViewModel.CloseAction = closeAction;
                        stringEventView.DataContext = stringEventViewModel;
                        this.eventsGrid.Children.Add(stringEventView);
                    }
                    break;
                // For "event_" the string does not select an editor; CheckEvent decides from the
                // runtime type of EventDetails.
                case "event_":
                    {
                        this.CheckEvent(model, closeAction);
                    }
                    break;
                case "CompositeViewItem":
                    {
                        CompositeEventView compositeEventView = new CompositeEventView();
                        var compositeEventViewModel = (CompositeEventViewModel)model.EventDetails;
                        compositeEventViewModel.CloseAction = closeAction;
                        compositeEventView.DataContext = compositeEventViewModel;
                        this.eventsGrid.Children.Add(compositeEventView);
                    }
                    break;
            }
        }

        /// <summary>
        /// Tests EventDetails against each view model type in turn and builds the first matching
        /// editor, wired the same way as in AddEventView. If EventDetails is null or of none of the
        /// listed types, nothing is added to eventsGrid. For example, a DrugEventViewModel under
        /// "event_" yields a DrugEventView and also subscribes DosageChanged for revalidation.
        /// </summary>
        private void CheckEvent(LogItemDialogViewModel model, Action closeAction)
        {
            if (model.EventDetails is NormalEventViewModel)
            {
                NormalEventView normalEventView = new NormalEventView();
                var normalEventViewModel = (NormalEventViewModel)model.EventDetails;
                normalEventViewModel.CloseAction = closeAction;
                normalEventView.DataContext = normalEventViewModel;
                this.eventsGrid.Children.Add(normalEventView);
            }
            else if (model.EventDetails is LegacyEventViewModel)
            {
                LegacyEventView legacyEventView = new LegacyEventView();
                var legacyEventViewModel = (LegacyEventViewModel)model.EventDetails;
                legacyEventViewModel.CloseAction = closeAction;
                legacyEventView.DataContext = legacyEventViewModel;
                this.eventsGrid.Children.Add(legacyEventView);
            }
            else if (model.EventDetails is IntEventViewModel)
            {
                IntEventView intEventView = new IntEventView();
                var intEventViewModel = (IntEventViewModel)model.EventDetails;
                intEventViewModel.CloseAction = closeAction;
                intEventView.DataContext = intEventViewModel;
                this.eventsGrid.Children.Add(intEventView);
            }
            else if (model.EventDetails is DoubleEventViewModel)
            {
                DoubleEventView doubleEventView = new DoubleEventView();
                var doubleEventViewModel = (DoubleEventViewModel)model.EventDetails;
                doubleEventViewModel.CloseAction = closeAction;
                doubleEventView.DataContext = doubleEventViewModel;
                this.eventsGrid.Children.Add(doubleEventView);
            }
            else if (model.EventDetails is BoolEventViewModel)
            {
                BoolEventView boolEventView = new BoolEventView();
                var boolEventViewModel = (BoolEventViewModel)model.EventDetails;
                boolEventViewModel.CloseAction = closeAction;
                boolEventView.DataContext = boolEventViewModel;
                this.eventsGrid.Children.Add(boolEventView);
            }
            else if (model.EventDetails is EnumEventViewModel)
            {
                EnumEventView strEventView = new EnumEventView();
                var enumEventViewModel = (EnumEventViewModel)model.EventDetails;
                enumEventViewModel.CloseAction = closeAction;
                strEventView.DataContext = enumEventViewModel;
                this.eventsGrid.Children.Add(strEventView);
            }
            else if (model.EventDetails is DrugEventViewModel)
            {
                DrugEventView drugEventView = new DrugEventView();
                var drugEventViewModel = (DrugEventViewModel)model.EventDetails;
                drugEventViewModel.CloseAction = closeAction;
                drugEventViewModel.DosageChanged += this.DrugEventViewModel_DosageChanged;
                drugEventView.DataContext = drugEventViewModel;
                model.EventDetails = drugEventViewModel;
                this.eventsGrid.Children.Add(drugEventView);
            }
            else if (model.EventDetails is StringEventViewModel)
            {
                StringEventView stringEventView = new StringEventView();
                var stringEventViewModel = (StringEventViewModel)model.EventDetails;
                stringEventViewModel.CloseAction = closeAction;
                stringEventView.DataContext = stringEventViewModel;
                this.eventsGrid.Children.Add(stringEventView);
            }
            else if (model.EventDetails is CompositeEventViewModel)
            {
                CompositeEventView compositeEventView = new CompositeEventView();
                var compositeEventViewModel = (CompositeEventViewModel)model.EventDetails;
                compositeEventViewModel.CloseAction = closeAction;
                compositeEventView.DataContext = compositeEventViewModel;
                this.eventsGrid.Children.Add(compositeEventView);
            }
        }

        /// <summary>
        /// Resets the dialog to its starting state: the debrief comment is cleared and the log item
        /// is replaced with an empty AnyLogItemType, so no earlier choice carries over. The
        /// scenario list becomes the active edit item before a fresh ScenarioEventListView bound to
        /// it replaces everything in eventsGrid.
        /// </summary>
        private void ShowScenarioEventsList()
        {
            LogItemDialogViewModel vm = this.DataContext as LogItemDialogViewModel;

            vm.DebriefComment = string.Empty;

            vm.CurrentLogItem.LogItem = new AnyLogItemType();

            vm.ActivateLogEditItem(vm.ScenarioEventList, false);

            ScenarioEventListView logItemView = new ScenarioEventListView();
            logItemView.DataContext = vm.ScenarioEventList;
            this.eventsGrid.Children.Clear();
            this.eventsGrid.Children.Add(logItemView);
        }
    }
}
