/*
 * Code-behind for a review view bound to an HPCPRViewModel, turning clicks, key presses and layout
 * changes into view-model calls and visual updates. Clicking a minutes:seconds hyperlink publishes
 * a timeline seek message through the view model's Events object. The start-review button moves
 * the view model from the start page to the event wizard and shows video and timeline. Yes, No and
 * N/A check boxes act as exclusive answers within their grid: a click restyles the box, clears its
 * siblings and reports the choice to UpdateEnumEvents. Each layout resize sizes the view and the
 * visible page from App.Size, and expand buttons inside data grid rows toggle the row details.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrivoVio.ViewModels;
using PrivoVio.Messages;

namespace PrivoVio.Views
{
    public partial class HPCPRView
    {
        public HPCPRView()
        {
            InitializeComponent();
            // Sizing is recomputed on every resize of the root, so the limits follow whichever
            // page is visible at that moment.
            LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;
            DataContextChanged += HPCPRView_DataContextChanged;
        }

        void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        void HPCPRView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only an HPCPRViewModel data context gets the PropertyChanged subscription; a null or
            // other data context is skipped.
            var viewModel = DataContext as HPCPRViewModel;
            if (viewModel != null) viewModel.PropertyChanged += model_PropertyChanged;
        }
        
        private void hplink_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as HPCPRViewModel;
            // The link text is expected as minutes:seconds; text with no colon or more than one
            // colon gives a count other than two and is ignored.
            var val = ((HyperlinkButton) sender).Content.ToString();
            var vals = val.Split(':');
            if (vals.Length == 2)
            {
                var seconds = vals[1];
                var minutes = vals[0];
                int minInt = 0;
                int secInt = 0;
                if (int.TryParse(minutes, out minInt) && int.TryParse(seconds, out secInt))
                {
                    // Converts to milliseconds for the message, e.g. "02:30" gives ((2 * 60) + 30)
                    // * 1000 = 150000; text where either part is not an integer publishes nothing.
                    var totalSec = ((minInt * 60) + secInt) * 1000;

                    // Pause = false asks the timeline to keep playing after jumping to the time.
                    viewModel.Events.Publish(new TimeLineTimeChangeMessage {When_Msec = totalSec, Pause = false});
                }
            }
        }
        
        private void startReviewButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as HPCPRViewModel;
            viewModel.ShowEventWizard = true;
            viewModel.ShowStartPage = false;
            viewModel.ChangeVideoVisibility(true);
            viewModel.ChangeTimeLineVisibility(true);

            // Removes the height cap so the wizard can grow; the next resize sets MaxHeight again
            // from App.Size.
            MaxHeight = double.PositiveInfinity;
        }
        
        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The view never gets wider than the application size.
            MaxWidth = App.Size.Width;

            if (startPage.Visibility == Visibility.Visible)
            {
                // Only an application height of 700 or more sets the 320 cap on the results scroll
                // viewer; below 700 the existing limit is left as it is.
                if (!(App.Size.Height < 700))
                {
                    BLSResultsScrollViewer.MaxHeight = 320;
                }
            }
            else if (eventsWizard.Visibility == Visibility.Visible)
            {
                // With App.Size.Height 900 the view is capped at 600 and the wizard is 570 high,
                // leaving 30 inside the view.
                MaxHeight = App.Size.Height - 300;
                eventsWizard.Height = App.Size.Height - 330;
            }
            else if (submitPage.Visibility == Visibility.Visible)
            {
                // Adds 250 to the view's current MaxHeight instead of deriving it from App.Size,
                // and caps the submit page scroller at 150 below the application height.
                MaxHeight = MaxHeight + 250;
                HPCPRSubmitPageScrollViewer.MaxHeight = App.Size.Height - 150;
            }
        }
        
        private void yesAnswerCheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                var yesCheckBox = (CheckBox)sender;
                
                if(yesCheckBox.IsChecked==true)
                    yesCheckBox.Style = Resources["HPCPRYesSelectedCheckBoxStyle"] as Style;
                else yesCheckBox.Style = Resources["HPCPRYesUnselectedCheckBoxStyle"] as Style;

                // The answer box is expected to sit in a StackPanel inside a Grid; that Grid holds
                // the sibling answers to clear.
                var parentGrid = (yesCheckBox.Parent as StackPanel).Parent as Grid;
                UnselectCheckBoxes(parentGrid, yesCheckBox);

                var viewModel = (HPCPRViewModel)DataContext;
                // The list box Tag identifies the question, the check box Tag the category, and
                // the box Name which answer was given; all three plus the checked state go to the
                // view model.
                var didYouIndex = didYouListBox.Tag.ToString();
                var categoryIndex = yesCheckBox.Tag.ToString();
                var eventCheckBoxName = yesCheckBox.Name;

                viewModel.UpdateEnumEvents(didYouIndex, categoryIndex, eventCheckBoxName, yesCheckBox.IsChecked == true);
            }
        }

        /// <summary>
        /// Same steps as the Yes handler, with the No styles.
        /// </summary>
        private void noAnswerCheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                var noCheckBox = (CheckBox)sender;

                if (noCheckBox.IsChecked == true)
                    noCheckBox.Style = Resources["HPCPRNoSelectedCheckBoxStyle"] as Style;
                else noCheckBox.Style = Resources["HPCPRNoUnselectedCheckBoxStyle"] as Style;

                var parentGrid = (noCheckBox.Parent as StackPanel).Parent as Grid;
                UnselectCheckBoxes(parentGrid, noCheckBox);

                var viewModel = (HPCPRViewModel)DataContext;
                var didYouIndex = didYouListBox.Tag.ToString();
                var categoryIndex = noCheckBox.Tag.ToString();
                var eventCheckBoxName = noCheckBox.Name;

                viewModel.UpdateEnumEvents(didYouIndex, categoryIndex, eventCheckBoxName, noCheckBox.IsChecked == true);
            }
        }

        /// <summary>
        /// Same steps as the Yes handler, with the N/A styles.
        /// </summary>
        private void naAnswerCheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                var naCheckBox = (CheckBox)sender;

                if (naCheckBox.IsChecked == true)
                    naCheckBox.Style = Resources["HPCPRNotApplicableSelectedCheckBoxStyle"] as Style;
                else naCheckBox.Style = Resources["HPCPRNotApplicableUnselectedCheckBoxStyle"] as Style;

                var parentGrid = (naCheckBox.Parent as StackPanel).Parent as Grid;
                UnselectCheckBoxes(parentGrid, naCheckBox);

                var viewModel = (HPCPRViewModel)DataContext;
                var didYouIndex = didYouListBox.Tag.ToString();
                var categoryIndex = naCheckBox.Tag.ToString();
                var eventCheckBoxName = naCheckBox.Name;
                

                viewModel.UpdateEnumEvents(didYouIndex, categoryIndex, eventCheckBoxName, naCheckBox.IsChecked == true);
            }
        }

        /// <summary>
        /// Makes the answers in one grid exclusive: it looks at check boxes inside the grid's
        /// StackPanel children and unchecks and unstyles every box named Yes, No or N/A whose name
        /// differs from the clicked box. Boxes with the same name as the clicked one, including
        /// itself, are left alone.
        /// </summary>
        private void UnselectCheckBoxes(Grid grid, CheckBox checkBox)
        {
            foreach (UIElement uiItem in grid.Children)
            {
                if (uiItem is StackPanel)
                {
                    foreach(UIElement uiElem in ((StackPanel)uiItem).Children)
                    {
                        if (uiElem is CheckBox)
                        {
                            CheckBox currCheckBox = uiElem as CheckBox;
                            switch (currCheckBox.Name)
                            {
                                case "Yes":
                                    if (checkBox.Name != "Yes")
                                    {
                                        currCheckBox.IsChecked = false;
                                        currCheckBox.Style = Resources["HPCPRYesUnselectedCheckBoxStyle"] as Style;
                                    }
                                    break;
                                case "No":
                                    if (checkBox.Name != "No")
                                    {
                                        currCheckBox.IsChecked = false;
                                        currCheckBox.Style = Resources["HPCPRNoUnselectedCheckBoxStyle"] as Style;
                                    }
                                    break;
                                case "N/A":
                                    if (checkBox.Name != "N/A")
                                    {
                                        currCheckBox.IsChecked = false;
                                        currCheckBox.Style = Resources["HPCPRNotApplicableUnselectedCheckBoxStyle"] as Style;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the style matching the initial checked state when the box loads, since the click
        /// handlers only restyle after a click.
        /// </summary>
        private void Yes_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                var yesCheckBox = sender as CheckBox;

                if(yesCheckBox.IsChecked==true)
                    yesCheckBox.Style = Resources["HPCPRYesSelectedCheckBoxStyle"] as Style;
                else yesCheckBox.Style = Resources["HPCPRYesUnselectedCheckBoxStyle"] as Style;
            }
        }

        /// <summary>
        /// Same as Yes_Loaded, with the No styles.
        /// </summary>
        private void No_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                var noCheckBox = sender as CheckBox;

                if(noCheckBox.IsChecked==true)
                    noCheckBox.Style = Resources["HPCPRNoSelectedCheckBoxStyle"] as Style;
                else noCheckBox.Style = Resources["HPCPRNoUnselectedCheckBoxStyle"] as Style;
            }
        }

        /// <summary>
        /// Same as Yes_Loaded, with the N/A styles.
        /// </summary>
        private void NotApplicable_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                var naCheckBox = sender as CheckBox;

                if(naCheckBox.IsChecked==true)
                    naCheckBox.Style = Resources["HPCPRNotApplicableSelectedCheckBoxStyle"] as Style;
                else naCheckBox.Style = Resources["HPCPRNotApplicableUnselectedCheckBoxStyle"] as Style;
            }

            
        }

        /// <summary>
        /// Tells if element's image is plus or minus sign and extend or contract details accordingly.
        /// </summary>
        private void ShowHideDetails(object sender, RoutedEventArgs e)
        {
            // Takes the button's first visual child; the icon is swapped only when that child is
            // an Image.
            var button = System.Windows.Media.VisualTreeHelper.GetChild(sender as Button, 0);

            if (button is Image)
            {
                // Any source path containing "plus", in any letter case, counts as collapsed and
                // switches to the minus icon; every other path switches back to plus.
                if (((button as Image).Source as BitmapImage).UriSource.OriginalString.ToLowerInvariant().Contains("plus"))
                {
                    (button as Image).Source = new BitmapImage(new System.Uri("/PrivoVio;component/Images/Minus_Collapse.png", System.UriKind.Relative));
                }
                else 
                {
                    (button as Image).Source = new BitmapImage(new System.Uri("/PrivoVio;component/Images/Plus_Expand.png", System.UriKind.Relative));
                }
            }


            // Walks up the visual tree from the button to the nearest DataGridRow and toggles only
            // that row's details; with no such ancestor the loop ends at the root and nothing is
            // toggled.
            DependencyObject obj = sender as DependencyObject;
            while (obj != null)
            {
                if (obj is DataGridRow)
                {
                    var row = ((DataGridRow)obj);
                    row.DetailsVisibility = row.DetailsVisibility == Visibility.Visible
                                                ? Visibility.Collapsed
                                                : Visibility.Visible;
                    break;
                }
                obj = VisualTreeHelper.GetParent(obj);
            }
        }

        /// <summary>
        /// Every key press in the title box asks the parent model to load the available users;
        /// nothing happens without a view model or a parent model.
        /// </summary>
        private void TitleTextBoxControl_KeyDownPressed(object sender, KeyEventArgs e)
        {
            var viewModel = DataContext as HPCPRViewModel;

            if (viewModel != null && viewModel.ParentModel != null)
            {
                viewModel.ParentModel.GetAvailableUsersForEcoHubCourse();
            }
        }
    }
}
