/*
 * Builds a score card screen at runtime from a ScoreCardViewModel: a doughnut chart and label for
 * the overall score, one block per score subcategory with per-item results, optional metric
 * columns and a small doughnut, and a row of filter check boxes for comment groups.
 * RenderScoreCard drives everything and runs from Loaded, and again from DataContextChanged when
 * the model is marked dirty. Filter check boxes write their state back to the model and rebuild
 * its CommentGroups, and selecting a row in the comment group grid hands that item to the model
 * for editing. The percentage-or-fraction display mode is read from the model only in Loaded and
 * kept in a field for later renders. The filter grid persists across renders until
 * ClearFilterButtons empties it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Telerik.Windows.Controls.ChartView;
using LiquidTechnologies.Runtime.Net40;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Charting;
using PrivoVio.ViewModels;
using Dramevan.Shared;
using Zalrevel.ScoreResultFileLib;
using System.Windows;
using System.Windows.Media.Imaging;
using Path = System.Windows.Shapes.Path;

namespace PrivoVio.Views
{
    public partial class ScoreCardView : UserControl
    {
        #region Private Fields
        //Filters
        private const string const_NOT_OCCURRED_NO_POSITIVE = "NOT_OCCURRED_NO_POSITIVE";
        /// <summary>
        /// These string values must match the RuleGroupResultEnum member names exactly, because
        /// SetCommentGroupFilters names each filter CheckBox with Enum.GetName and
        /// FilterCommentGroup switches on that name to find which model flag to update.
        /// </summary>
        private const string const_OCCURRED_SOME_POSITIVE = "OCCURRED_SOME_POSITIVE";
        private const string const_OCCURRED_ALL_POSITIVE = "OCCURRED_ALL_POSITIVE";
        private const string const_HAS_PENALTY = "HAS_PENALTY";
        private const string const_NOT_OCCURRED_ALL_POSITIVE = "NOT_OCCURRED_ALL_POSITIVE";
        private const string const_NOT_OCCURRED_SCORES_NOT_POSSIBLE = "NOT_OCCURRED_SCORES_NOT_POSSIBLE";
        private const string const_NOT_OCCURRED_SOME_POSITIVE = "NOT_OCCURRED_SOME_POSITIVE";
        private const string const_OCCURRED_NO_POSITIVE = "OCCURRED_NO_POSITIVE";
        private const string const_OCCURRED_SCORES_NOT_POSSIBLE = "OCCURRED_SCORES_NOT_POSSIBLE";

        //Colors
        private const string const_ColorRed = "D2403A";
        /// <summary>
        /// Colour strings are six hex digits, two per red, green and blue channel; GetScoreColor
        /// and AddCategoryDoughnutChart parse them into opaque colours.
        /// </summary>
        private const string const_ColorOrange = "FFB400";
        private const string const_ColorGreen = "008000";


        private bool bNOT_OCCURRED_NO_POSITIVE = true;
        private bool bOCCURRED_SOME_POSITIVE = true;
        private bool bOCCURRED_ALL_POSITIVE = true;
        private bool bHAS_PENALTY = true;
        private bool bNOT_OCCURRED_ALL_POSITIVE = true;
        private bool bNOT_OCCURRED_SCORES_NOT_POSSIBLE = true;
        private bool bNOT_OCCURRED_SOME_POSITIVE = true;
        private bool bOCCURRED_NO_POSITIVE = true;
        private bool bOCCURRED_SCORES_NOT_POSSIBLE = true;
        /// <summary>
        /// Copied from the model in ScoreCardView_Loaded; when true, the overall label and every
        /// category doughnut show a rounded percentage, otherwise an integer "sum/max" fraction.
        /// </summary>
        private bool _showScoreAsPercentage;
        #endregion

        #region Constructors
        public ScoreCardView()
        {
            // Handlers are attached after InitializeComponent because commentGroupGridView only
            // exists once the XAML has been loaded.
            InitializeComponent();
            // Subscribe to Loaded
            this.Loaded += this.ScoreCardView_Loaded;
            this.SizeChanged += this.ScoreCardView_SizeChanged;
            this.Unloaded += this.ScoreCardView_Unloaded;
            this.DataContextChanged += this.ScoreCardView_DataContextChanged;

            // These two grid handlers and DataContextChanged stay attached for the control's
            // lifetime; Unloaded removes only SizeChanged and itself.
            this.commentGroupGridView.RowLoaded += this.commentGroupGridView_RowLoaded;
            this.commentGroupGridView.SelectionChanged += this.commentGroupGridView_SelectionChanged;
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Called when the DataContext of the view changes
        /// </summary>
        private void ScoreCardView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var scoreCardViewModel = this.DataContext as ScoreCardViewModel;
            // Only a dirty model triggers a redraw here, so swapping in a model that has already
            // been rendered leaves the current layout as it is.
            if(scoreCardViewModel != null && scoreCardViewModel.IsDirty)
            {
                // Removing the filter grid's column definitions is what lets
                // SetCommentGroupFilters rebuild the check boxes for the new model instead of
                // returning early.
                ClearFilterButtons();
                RenderScoreCard(scoreCardViewModel);
                // Clearing the flag after rendering keeps a later DataContext change back to the
                // same model from drawing everything again.
                scoreCardViewModel.IsDirty = false;
            }
        }

        /// <summary>
        /// Called when the grid's selection has changed
        /// </summary>
        private void commentGroupGridView_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            var scoreCardViewModel = this.DataContext as ScoreCardViewModel;
            if(scoreCardViewModel != null)
            {
                var grid = sender as RadGridView;
                if(grid != null)
                {
                    // When the selection is cleared, SelectedItem is null, so the cast passes null
                    // to EditCommentGroupItem rather than failing.
                    scoreCardViewModel.EditCommentGroupItem((CommentGroup)grid.SelectedItem);
                }
            }
        }


        /// <summary>
        /// Called when the score card rows are loaded
        /// </summary>
        private void commentGroupGridView_RowLoaded(object sender, RowLoadedEventArgs e)
        {
            if (e.Row is GridViewHeaderRow)
            {
                GridViewHeaderRow headerRow = e.Row as GridViewHeaderRow;
                if (headerRow != null)
                {
                    // Check that we are dealing with "group" row, i.e. the IndentLevel is > 0
                    if (headerRow.IndentLevel > 0)
                    {
                        // Find the first HeaderIndentCell that holds the IndentContent (the "+/-" or the "*")
                        GridViewHeaderIndentCell headerIndentCell = headerRow.ChildrenOfType<GridViewHeaderIndentCell>().FirstOrDefault();
                        if (headerIndentCell != null)
                        {
                            // Only the first indent cell found is collapsed, so in a grid grouped
                            // by more than one level the deeper levels keep their indent cells.
                            headerIndentCell.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when the control unloads
        /// </summary>
        private void ScoreCardView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribe from all events to avoid memory leaks
            this.SizeChanged -= this.ScoreCardView_SizeChanged;
            this.Unloaded -= this.ScoreCardView_Unloaded;
        }

        private void ScoreCardView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Heights come from the application's size, not from the event arguments; for an app
            // height of 800 the scroll viewer becomes 700 and the grid 670.
            this.scoreCardResultScrollViewer.Height = App.Size.Height - 100.0;
            this.commentGroupGridView.Height = App.Size.Height - 130.0;
        }

        private void ScoreCardView_Loaded(object sender, RoutedEventArgs e)
        {

            // By the time Loaded fires the DataContext must be a ScoreCardViewModel; any other
            // type makes this cast throw.
            ScoreCardViewModel scoreCardViewModel = (ScoreCardViewModel)this.DataContext;
            // The display mode is captured only here, so renders started later from
            // DataContextChanged reuse this value.
            _showScoreAsPercentage = scoreCardViewModel.ShowScoreAsPercentage;
            RenderScoreCard(scoreCardViewModel);
        }

        private void FilterCommentGroup(object sender, RoutedEventArgs e)
        {
            ScoreCardViewModel scoreCardViewModel = (ScoreCardViewModel)this.DataContext;

            if (sender is CheckBox)
            {
                CheckBox filterButton = sender as CheckBox;
                // Each check box's Name was set from its RuleGroupResultEnum value in
                // SetCommentGroupFilters, so the cases map a clicked box back to its model flag.
                switch (filterButton.Name)
                {
                    case const_NOT_OCCURRED_NO_POSITIVE:
                        // Each case stores the box's new checked state in the matching model flag
                        // and sets its tooltip again from the model.
                        scoreCardViewModel.ShowNotCompleted = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterNotCompletedTooltip);
                        break;
                    case const_OCCURRED_SOME_POSITIVE:
                        scoreCardViewModel.ShowSomeCompleted = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterSomeCompletedTooltip);
                        break;
                    case const_OCCURRED_ALL_POSITIVE:
                        scoreCardViewModel.ShowAllCompleted = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterAllCompletedTooltip);
                        break;
                    case const_HAS_PENALTY:
                        scoreCardViewModel.ShowHasPenalty = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterHasPenaltyTooltip);
                        break;
                    case const_NOT_OCCURRED_ALL_POSITIVE:
                        scoreCardViewModel.ShowNotOccurredAllPositive = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterNotOccurredAllPositiveTooltip);
                        break;
                    case const_NOT_OCCURRED_SCORES_NOT_POSSIBLE:
                        scoreCardViewModel.ShowNotOccurredScoresNotPossible = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterNotOccurredScoresNotPossibleTooltip);
                        break;
                    case const_NOT_OCCURRED_SOME_POSITIVE:
                        scoreCardViewModel.ShowNotOccurredSomePositive = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterNotOccurredSomePositiveTooltip);
                        break;
                    case const_OCCURRED_NO_POSITIVE:
                        scoreCardViewModel.ShowOccurredNotPositive = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterOccurredNotPositiveTooltip);
                        break;
                    case const_OCCURRED_SCORES_NOT_POSSIBLE:
                        scoreCardViewModel.ShowOccurredScoresNotPossible = filterButton.IsChecked.Value;
                        ToolTipService.SetToolTip(filterButton, scoreCardViewModel.ScoreCardFilterOccurredScoresNotPossibleTooltip);
                        break;
                }

                // Reassigning CommentGroups asks the model to regenerate the list with the flags
                // just changed, which is how the grid's contents are filtered.
                scoreCardViewModel.CommentGroups = scoreCardViewModel.GetCommentGroups();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Emptying the children, columns and rows together puts the filter grid back to the state
        /// SetCommentGroupFilters treats as not yet built.
        /// </summary>
        private void ClearFilterButtons()
        {
            this.FilterCommentGroupGrid.Children.Clear();
            this.FilterCommentGroupGrid.ColumnDefinitions.Clear();
            this.FilterCommentGroupGrid.RowDefinitions.Clear();
        }

        /// <summary>
        /// Dims the button's image to half opacity when its filter is off and restores full opacity
        /// when on; the button's Content must be an Image.
        /// </summary>
        private void SetButtonOpacity(Button filterButton, bool show)
        {
            if (!show)
            {
                (filterButton.Content as Image).Opacity = 0.50;
            }
            else
            {
                (filterButton.Content as Image).Opacity = 1.00;
            }
        }

        /// <summary>
        /// Renders the score card
        /// </summary>
        private void RenderScoreCard(ScoreCardViewModel model)
        {
            // Set the logo
            this.SetScoreCardLogo(model);

            // The first score category is treated as the overall total; with no categories, or a
            // Max of 0, categoryMax is 0 and the overall chart and category blocks are skipped,
            // though the filters are still built.
            double categoryMax = model.ScoreCategories != null && model.ScoreCategories.Count > 0 ? model.ScoreCategories[0].Max : 0;
            GradeText.Text = model.Grade;
            if (categoryMax != 0.0)
            {
                double categorySum = model.ScoreCategories[0].Sum;

                // Calculate the complete and incomplete percentages so that we can render the overall completion chart
                var completePercent = (categorySum / categoryMax) * 100;
                // For Sum 30 and Max 40 this gives 75 and 25, and the label reads "75%" or
                // "30/40"; the percentage uses decimal Math.Round, which rounds halves to even, so
                // 62.5 shows as 62, while the fraction form truncates through the int casts.
                var incompletePercent = ((categoryMax - categorySum) / categoryMax) * 100;

                // Determine which color the chart and grade text should be based on the completion percentage
                var chartColor = Colors.Red;

                // Set the main circle label
                this.MainScoreTotalData.Text = this._showScoreAsPercentage
                                                   ? string.Format(
                                                       "{0}%", 
                                                       Math.Round((decimal)categorySum * 100.0m / (decimal)categoryMax))
                                                   : string.Format(
                                                       "{0}/{1}", 
                                                       (int)categorySum, 
                                                       (int)categoryMax);

                // One colour, chosen by GetScoreColor from the same first category, is shared by
                // the label, the score text, the grade text and the filled slice.
                chartColor = this.GetScoreColor(model);
                this.MainScoreTotalLabel.Foreground = new SolidColorBrush(chartColor);
                this.MainScoreTotalData.Foreground = new SolidColorBrush(chartColor);
                this.GradeText.Foreground = new SolidColorBrush(chartColor);

                // Clearing first keeps a re-render from adding a second Complete and Incomplete
                // pair to the same series.
                scoreChart.Series[0].DataPoints.Clear();
                PieDataPoint completeDataPoint = new PieDataPoint { Value = completePercent, Label = "Complete" };
                scoreChart.Series[0].DataPoints.Add(completeDataPoint);
                PieDataPoint incompleteDataPoint = new PieDataPoint { Value = incompletePercent, Label = "Incomplete" };
                scoreChart.Series[0].DataPoints.Add(incompleteDataPoint);

                // Set the chart colors
                scoreChart.Series[0].SliceStyles.Clear();
                // Slice styles are added in the same order as the data points, so this coloured
                // style goes with the Complete slice and the light gray one with Incomplete.
                Style pathStyle = new Style(typeof(Path));
                pathStyle.Setters.Add(new Setter(Path.FillProperty, new SolidColorBrush(chartColor)));
                scoreChart.Series[0].SliceStyles.Add(pathStyle);

                Style emptyPathStyle = new Style(typeof(Path));
                emptyPathStyle.Setters.Add(new Setter(Path.FillProperty, new SolidColorBrush(Colors.LightGray)));
                scoreChart.Series[0].SliceStyles.Add(emptyPathStyle);

                // Category blocks are only rebuilt when the overall maximum is non-zero.
                SetScoreCategories(model.ScoreCategories);
            }

            // Filters are set up on every render, but SetCommentGroupFilters returns at once if
            // the filter grid already has columns.
            SetCommentGroupFilters(model);
        }

        /// <summary>
        /// Builds one block per second-level category; the top-level entries are only walked, not
        /// drawn. Each block is a 540-wide grid with a header row, then either one empty row for a
        /// category with no children or one row per child item, and a doughnut in column 0
        /// summarising them.
        /// </summary>
        private void SetScoreCategories(XmlObjectCollection<ScoreCategoryResultType> scoreCategories)
        {
            // Removes the previous render's blocks before the new ones are added with fresh row
            // indices counted from 0.
            scoreCategoriesGrid.Children.Clear();
            int row = 0;
            double scoreCardCanvasHeight = 410.0;
            foreach (ScoreCategoryResultType scoreCategoryResult in scoreCategories)
            {
                foreach (ScoreCategoryResultType subCategory in scoreCategoryResult.ScoreCategoryResultCol)
                {
                    var rowCount = 1;
                    double sum = 0;
                    double max = 0;
                    Grid subCategoryResultGrid = new Grid();
                    subCategoryResultGrid.Width = 540.0;
                    subCategoryResultGrid.MinHeight = 125.0;
                    subCategoryResultGrid.Margin = new Thickness(0, 5, 0, 5);

                    // A single child with at least one metric is enough to give the whole block
                    // two extra metric columns, and every item row then gets those cells, empty or
                    // not.
                    bool isMetricPresent = false;
                    // Check whether any item has metrics
                    if (subCategory.ScoreCategoryResultCol != null && subCategory.ScoreCategoryResultCol.Count > 0)
                    {
                        foreach (ScoreCategoryResultType scoreResult in subCategory.ScoreCategoryResultCol)
                        {
                            // MetricCol is read without a null check, so each child item must
                            // carry a metric collection, even an empty one.
                            if (scoreResult.MetricCol.Count > 0)
                            {
                                isMetricPresent = true;
                                break;
                            }
                        }
                    }

                    // Add three columns for the key data (sum over max, comment, and expected result)

                    ColumnDefinition col1 = new ColumnDefinition();
                    ColumnDefinition col2 = new ColumnDefinition();
                    ColumnDefinition col3 = new ColumnDefinition();
                    ColumnDefinition col4 = null;
                    ColumnDefinition col5 = null;

                    // Both layouts add up to the block width of 540: 100 + 70 + 220 + 90 + 60 with
                    // metrics, and 100 + 70 + 370 without.
                    col1.Width = new GridLength(100.0);
                    col2.Width = new GridLength(70.0);

                    if (isMetricPresent)
                    {
                        col3.Width = new GridLength(220.0);
                        col4 = new ColumnDefinition();
                        col4.Width = new GridLength(90.0);
                        col5 = new ColumnDefinition();
                        col5.Width = new GridLength(60.0);
                    }
                    else
                    {
                        col3.Width = new GridLength(370.0);
                    }

                    subCategoryResultGrid.ColumnDefinitions.Add(col1);
                    subCategoryResultGrid.ColumnDefinitions.Add(col2);
                    subCategoryResultGrid.ColumnDefinitions.Add(col3);

                    if (isMetricPresent)
                    {
                        subCategoryResultGrid.ColumnDefinitions.Add(col4);
                        subCategoryResultGrid.ColumnDefinitions.Add(col5);
                    }

                    // Add one row for the header
                    RowDefinition subcategoryHeader = new RowDefinition();
                    // Row 0 is the fixed 25-high header; item rows added later start at index 1,
                    // which is why rowCount starts at 1.
                    subcategoryHeader.Height = new GridLength(25.0);
                    subCategoryResultGrid.RowDefinitions.Add(subcategoryHeader);

                    // Add the backgrounds for the header
                    if (isMetricPresent)
                    {
                        // Five columns for the header key columns
                        this.AddGridBorder(subCategoryResultGrid, 0, 0, 1, 3, Colors.LightGray, isMetricPresent);
                        this.AddGridBorder(subCategoryResultGrid, 0, 3, 1, 1, Colors.LightGray, isMetricPresent);
                        this.AddGridBorder(subCategoryResultGrid, 0, 4, 1, 1, Colors.LightGray, isMetricPresent);
                    }
                    else
                    {
                        // Three columns for the header key columns
                        this.AddGridBorder(subCategoryResultGrid, 0, 0, 1, 3, Colors.LightGray, false);
                    }

                    // Add the header for the block - the category
                    AddRowHeaderText(subCategoryResultGrid, subCategory, 0, 3, subCategory.Name);

                    // The metric header texts also go through AddRowHeaderText, so they get the
                    // same weight suffix as the category name when the category has one.
                    if (isMetricPresent)
                    {
                        this.AddRowHeaderText(subCategoryResultGrid, subCategory, 3, 1, AppResources.ScoreCardMetricPerformanceHeaderColumnText);
                        this.AddRowHeaderText(subCategoryResultGrid, subCategory, 4, 1, AppResources.ScoreCardMetricGoalHeaderColumnText);
                    }
                   
                    // Each block takes the next row of the outer scoreCategoriesGrid, tracked by
                    // the row counter.
                    RowDefinition rowMain = new RowDefinition();
                    scoreCategoriesGrid.RowDefinitions.Add(rowMain);

                    Grid.SetColumn(subCategoryResultGrid, 0);
                    Grid.SetRow(subCategoryResultGrid, row);
                    scoreCategoriesGrid.Children.Add(subCategoryResultGrid);

                    row++;

                    // A category with no children reports its own Sum and Max, gets one empty
                    // bordered row, and rowCount is set to 2 so the doughnut below spans that
                    // single row.
                    if (subCategory.ScoreCategoryResultCol == null || subCategory.ScoreCategoryResultCol.Count == 0)
                    {
                        max = subCategory.Max;
                        sum = subCategory.Sum;
                        RowDefinition commentRow = new RowDefinition();
                        commentRow.Height = new GridLength(25.0, GridUnitType.Star);
                        subCategoryResultGrid.RowDefinitions.Add(commentRow);

                        this.AddGridBorder(subCategoryResultGrid, rowCount, 1, isMetricPresent);
                        this.AddGridBorder(subCategoryResultGrid, rowCount, 2, isMetricPresent);
                        rowCount = 2;
                    }
                    else
                    {
                        // Make a key column for each item
                        foreach (ScoreCategoryResultType item in subCategory.ScoreCategoryResultCol)
                        {
                            // Item rows use star heights, so they share whatever height the block
                            // has beyond its header and its 125 minimum.
                            RowDefinition commentRow = new RowDefinition();
                            commentRow.Height = new GridLength(25.0, GridUnitType.Star);
                            subCategoryResultGrid.RowDefinitions.Add(commentRow);

                            // Add the column background
                            this.AddGridBorder(subCategoryResultGrid, rowCount, 1, isMetricPresent);
                            this.AddGridBorder(subCategoryResultGrid, rowCount, 2, isMetricPresent);

                            //// Add the column for the performance count
                            TextBlock txtRowData = new TextBlock();

                            double itemMax = item.Max;
                            double itemSum = item.Sum;
                            // Each item's ratio picks its text colour: 3/4 = 0.75 is green, 1/4 =
                            // 0.25 is orange, and anything below 0.25 is red. The block totals add
                            // up the same values for the doughnut.
                            var score = itemSum / itemMax;
                            max += itemMax;
                            sum += itemSum;

                            if (score >= 0.75)
                            {
                                txtRowData.Foreground = new SolidColorBrush(Colors.Green);
                            }
                            else if (score < 0.75 && score >= 0.25)
                            {
                                txtRowData.Foreground = new SolidColorBrush(Colors.Orange);
                            }
                            else
                            {
                                txtRowData.Foreground = new SolidColorBrush(Colors.Red);
                            }

                            txtRowData.VerticalAlignment = VerticalAlignment.Center;
                            txtRowData.HorizontalAlignment = HorizontalAlignment.Center;
                            // The item score is shown from the raw double values, e.g. "3/4", not
                            // through the percentage setting used for the doughnuts.
                            txtRowData.Text = string.Format("{0}/{1}", item.Sum, item.Max);
                            Grid.SetRow(txtRowData, rowCount);
                            Grid.SetColumn(txtRowData, 1);
                            subCategoryResultGrid.Children.Add(txtRowData);

                            // Add the column for the item name
                            TextBlock txtRowName = new TextBlock();
                            txtRowName.TextWrapping = TextWrapping.Wrap;
                            txtRowName.Foreground = new SolidColorBrush(Colors.Black);
                            txtRowName.Margin = new Thickness(5);
                            txtRowName.Text = item.Name;

                            Grid.SetRow(txtRowName, rowCount);
                            Grid.SetColumn(txtRowName, 2);
                            subCategoryResultGrid.Children.Add(txtRowName);

                            // Add metric stuff
                            if (isMetricPresent)
                            {
                                TextBlock txtMetric = new TextBlock();
                                txtMetric.TextWrapping = TextWrapping.Wrap;
                                txtMetric.Foreground = new SolidColorBrush(Colors.Black);
                                txtMetric.Margin = new Thickness(5);

                                // Only the first metric of an item is shown, as its value followed
                                // by its unit; an item without metrics leaves this cell blank but
                                // still bordered.
                                if (item.MetricCol.Count > 0)
                                {
                                    txtMetric.Text = string.Format("{0} {1}", item.MetricCol[0].Value, item.MetricCol[0].Unit);
                                }

                                this.AddGridBorder(subCategoryResultGrid, rowCount, 3, isMetricPresent);
                                Grid.SetRow(txtMetric, rowCount);
                                Grid.SetColumn(txtMetric, 3);
                                subCategoryResultGrid.Children.Add(txtMetric);

                                TextBlock txtMetricComment = new TextBlock();
                                txtMetricComment.TextWrapping = TextWrapping.Wrap;
                                txtMetricComment.Foreground = new SolidColorBrush(Colors.Black);
                                txtMetricComment.Margin = new Thickness(5);

                                if (item.MetricCol.Count > 0)
                                {
                                    if (item.MetricCol[0].IsValidComment)
                                    {
                                        string comment = item.MetricCol[0].Comment;
                                        // Only one phrase is replaced: "less than" is checked
                                        // first, "more than" only when it is absent. A replacement
                                        // also lower-cases the whole comment, so "Less Than 5 Min"
                                        // becomes "< 5 min", while a comment with neither phrase
                                        // keeps its case.
                                        if (comment.ToLower().IndexOf("less than") > -1)
                                        {
                                            comment = comment.ToLower().Replace("less than", "<");
                                        }
                                        else if (comment.ToLower().IndexOf("more than") > -1)
                                        {
                                            comment = comment.ToLower().Replace("more than", ">");
                                        }
                                        txtMetricComment.Text = comment;
                                    }
                                    else
                                    {
                                        txtMetricComment.Text = string.Empty;
                                    }
                                }
                                

                                this.AddGridBorder(subCategoryResultGrid, rowCount, 4, isMetricPresent);
                                Grid.SetRow(txtMetricComment, rowCount);
                                Grid.SetColumn(txtMetricComment, 4);
                                subCategoryResultGrid.Children.Add(txtMetricComment);
                            }

                            rowCount++;
                        }
                    }

                    // Add a column for the overall completion
                    this.AddGridBorder(subCategoryResultGrid, 1, 0, rowCount, 1, Colors.Transparent);
                    // sum and max are either the category's own values or the totals of its items;
                    // for items 3/4 and 1/4 the doughnut gets 4 of 8, i.e. 50% and orange.
                    this.AddCategoryDoughnutChart(subCategoryResultGrid, rowCount, sum, max);

                    scoreCardCanvasHeight = scoreCardCanvasHeight + 
                                            (rowCount > 4 ? ((rowCount + 1) * 25) + 20 : 145);

                }
            }
        }

        /// <summary>
        /// Writes header text into row 0 at the given column and span; when the category has a
        /// valid weight, the text gets a suffix, e.g. "Safety (weight 20%)".
        /// </summary>
        private void AddRowHeaderText(Grid subCategoryResultGrid, ScoreCategoryResultType subCategory, int column, int colSpan, string text)
        {
            TextBlock txtScore = new TextBlock();
            txtScore.Foreground = new SolidColorBrush(Colors.Black);
            txtScore.Margin = new Thickness(5);
            txtScore.Text = text;

            if (subCategory.IsValidFactorToParent_Percent)
            {
                txtScore.Text = txtScore.Text + " (weight " + subCategory.FactorToParent_Percent + "%)";
            }

            Grid.SetRow(txtScore, 0);
            Grid.SetColumn(txtScore, column);
            Grid.SetColumnSpan(txtScore, colSpan);
            subCategoryResultGrid.Children.Add(txtScore);
        }

        /// <summary>
        /// Places a 100-by-100 doughnut in column 0 of a category block, starting at row 1, with
        /// the score text laid over its centre. Colour bands: below 25% uses the red string, 25% up
        /// to 75% the orange string, and 75% or more the built-in Green colour, not the green
        /// string used by GetScoreColor.
        /// </summary>
        private void AddCategoryDoughnutChart(Grid grid, int rowCount, double sum, double max)
        {
            // A maximum of 0 is treated as 0% complete, so the ring is all gray and the arithmetic
            // avoids dividing by zero.
            double completeScore = max == 0 ? 0 : sum / max * 100;
            var inCompleteScore = 100 - completeScore;
            Color color = Colors.Red;

            if (completeScore < 25)
            {
                var colorString = const_ColorRed;
                // Apparently there is no hextoint in Silverlight, so we need to hack it here
                byte r = (byte)Convert.ToUInt32(colorString.Substring(0, 2), 16);
                byte g = (byte)Convert.ToUInt32(colorString.Substring(2, 2), 16);
                byte b = (byte)Convert.ToUInt32(colorString.Substring(4, 2), 16);

                // The three parsed bytes become an opaque colour with alpha fixed at 255.
                color = Color.FromArgb(255, r, g, b);
            }
            else if (completeScore >= 25 && completeScore < 75)
            {                
                var colorString = const_ColorOrange;
                // Apparently there is no hextoint in Silverlight, so we need to hack it here
                byte r = (byte)Convert.ToUInt32(colorString.Substring(0, 2), 16);
                byte g = (byte)Convert.ToUInt32(colorString.Substring(2, 2), 16);
                byte b = (byte)Convert.ToUInt32(colorString.Substring(4, 2), 16);
                color = Color.FromArgb(255, r, g, b);
            }
            else
            {
                color = Colors.Green;
            }

            // The chart grid has a single cell holding both the pie and the score text, which is
            // what puts the text in the middle of the ring.
            Grid ChartGrid = new Grid();
            ChartGrid.Width = 100.0;
            ChartGrid.Height = 100.0;
            RowDefinition circleRow = new RowDefinition();

            circleRow.Height = new GridLength(100.0, GridUnitType.Star);
            ChartGrid.RowDefinitions.Add(circleRow);

            ColumnDefinition col1 = new ColumnDefinition();
            col1.Width = new GridLength(100.0);
            ChartGrid.ColumnDefinitions.Add(col1);

            Grid.SetRow(ChartGrid, 1);
            Grid.SetColumn(ChartGrid, 0);
            // The chart covers every item row below the header; with 3 items rowCount is 4 and the
            // span is 3, and a span never drops below 1.
            Grid.SetRowSpan(ChartGrid, rowCount < 2 ? 1 : rowCount - 1);
            grid.Children.Add(ChartGrid);

            var pie = new RadPieChart();
            pie.Height = 100.0;
            pie.Width = 100.0;
            pie.HorizontalContentAlignment = HorizontalAlignment.Left;
            pie.HorizontalAlignment = HorizontalAlignment.Left;
            pie.VerticalAlignment = VerticalAlignment.Top;
            pie.VerticalContentAlignment = VerticalAlignment.Top;
            Grid.SetRow(pie, 0);
            Grid.SetColumn(pie, 0);

            var doughnutSeries = new DoughnutSeries();
            doughnutSeries.ShowLabels = false;
            // An outer radius of 0.7 and an inner radius of 0.6 of the available size leave a thin
            // ring with room for the text inside it.
            doughnutSeries.RadiusFactor = 0.7;
            doughnutSeries.InnerRadiusFactor = 0.6;
            doughnutSeries.HorizontalContentAlignment = HorizontalAlignment.Left;
            doughnutSeries.HorizontalAlignment = HorizontalAlignment.Left;
            doughnutSeries.VerticalAlignment = VerticalAlignment.Top;
            doughnutSeries.VerticalContentAlignment = VerticalAlignment.Top;
            // The ring starts at 270 degrees and sweeps the full 360, so the Complete slice is
            // drawn first from that angle.
            doughnutSeries.AngleRange = new AngleRange(270, 360);
            pie.Series.Add(doughnutSeries);

            // Both values are percentages that add up to 100, so the slices split the ring by the
            // completion ratio.
            PieDataPoint completeDataPoint = new PieDataPoint { Value = completeScore, Label = "Complete" };
            pie.Series[0].DataPoints.Add(completeDataPoint);
            PieDataPoint incompleteDataPoint = new PieDataPoint { Value = inCompleteScore, Label = "Incomplete" };
            pie.Series[0].DataPoints.Add(incompleteDataPoint);

            // Set the chart colors
            Style pathStyle = new Style(typeof(Path));
            // As with the overall chart, the first style colours the Complete slice and the
            // second, light gray, the Incomplete one.
            pathStyle.Setters.Add(new Setter(Path.FillProperty, new SolidColorBrush(color)));
            pie.Series[0].SliceStyles.Add(pathStyle);


            Style emptyPathStyle = new Style(typeof(Path));
            emptyPathStyle.Setters.Add(new Setter(Path.FillProperty, new SolidColorBrush(Colors.LightGray)));
            pie.Series[0].SliceStyles.Add(emptyPathStyle);

            ChartGrid.Children.Add(pie);


            var txtScore = new TextBlock();
            txtScore.Foreground = new SolidColorBrush(color);
            txtScore.VerticalAlignment = VerticalAlignment.Center;
            txtScore.HorizontalAlignment = HorizontalAlignment.Center;
            // The percentage here uses double Math.Round, which also rounds halves to even, while
            // the fraction form truncates the totals, e.g. 4.5/8 shows as "4/8".
            txtScore.Text = this._showScoreAsPercentage
                                ? string.Format("{0}%", Math.Round(sum * 100 / max))
                                : string.Format("{0}/{1}", (int)sum, (int)max);
            Grid.SetRow(txtScore, 0);
            Grid.SetColumn(txtScore, 0);
            ChartGrid.Children.Add(txtScore);
        }
        /// <summary>
        /// Adds an unfilled gray border to one cell. Every case leaves the top edge at 0, so a row
        /// relies on the bottom line of the row above, and only the last column of the layout (2
        /// without metrics, 4 with) gets a right edge.
        /// </summary>
        private void AddGridBorder(Grid grid, int row, int column, bool hasMetrics = false)
        {
            Border subCategoryNameBorder = new Border();
            subCategoryNameBorder.BorderBrush = new SolidColorBrush(Colors.Gray);
            switch (column)
            {
                case 0:
                    {
                        subCategoryNameBorder.BorderThickness = new Thickness(1, 0, 0, 1);
                        break;
                    }
                case 1:
                    {
                        subCategoryNameBorder.BorderThickness = new Thickness(1, 0, 0, 1);
                        break;
                    }
                case 2:
                    {
                        if (!hasMetrics)
                        {
                            subCategoryNameBorder.BorderThickness = new Thickness(1, 0, 1, 1);
                        }
                        else
                        {
                            subCategoryNameBorder.BorderThickness = new Thickness(1, 0, 0, 1);
                        }
                        break;
                    }
                // Columns 3 and 4 get lines only when metrics are present; otherwise the Border
                // keeps its default zero thickness and draws nothing.
                case 3:
                    {
                        // Metric Performance
                        if (hasMetrics)
                        {
                            subCategoryNameBorder.BorderThickness = new Thickness(1, 0, 0, 1);
                        }
                        break;
                    }
                case 4:
                    {
                        // Metric Comment
                        if (hasMetrics)
                        {
                            subCategoryNameBorder.BorderThickness = new Thickness(1, 0, 1, 1);
                        }
                        break;
                    }
                default:
                    {
                        subCategoryNameBorder.BorderThickness = new Thickness(1, 0, 0, 1);
                        break;
                    }
            }

            Grid.SetRow(subCategoryNameBorder, row);
            Grid.SetColumn(subCategoryNameBorder, column);
            grid.Children.Add(subCategoryNameBorder);
        }

        /// <summary>
        /// Adds a filled rectangle behind the given cell range and a gray Border over the same
        /// range. Single cells follow the same per-column edge rules as the other overload, but can
        /// also draw a top edge, and ranges spanning several rows or columns get their own rules.
        /// </summary>
        private void AddGridBorder(Grid grid, int row, int column, int rowspan, int colspan, Color backgroundColor, bool hasMetrics = false)
        {
            Rectangle backgroundRectangle = new Rectangle();

            backgroundRectangle.Fill = new SolidColorBrush(backgroundColor);

            Grid.SetRow(backgroundRectangle, row);
            Grid.SetColumn(backgroundRectangle, column);
            Grid.SetColumnSpan(backgroundRectangle, colspan);
            Grid.SetRowSpan(backgroundRectangle, rowspan);
            grid.Children.Add(backgroundRectangle);

            // Check if there is only one row in this grid cell - if there are two or more rows increment the row
            Border border = new Border();
            border.BorderBrush = new SolidColorBrush(Colors.Gray);
            // Only a range starting in row 0 gets a top line, so the header row is closed at the
            // top while lower rows reuse the bottom line above them.
            int rowOrigin = row > 0 ? 0 : 1;
            if (rowspan == 1 && colspan == 1)
            {
                switch (column)
                {
                    case 0:
                        {
                            border.BorderThickness = new Thickness(1, rowOrigin, 0, 1);
                            break;
                        }
                    case 1:
                        {
                            border.BorderThickness = new Thickness(1, rowOrigin, 0, 1);
                            break;
                        }
                    case 2:
                        {
                            if (!hasMetrics)
                            {
                                border.BorderThickness = new Thickness(1, rowOrigin, 1, 1);
                            }
                            else
                            {
                                border.BorderThickness = new Thickness(1, rowOrigin, 0, 1);
                            }
                            break;
                        }
                    case 3:
                        {
                            // Metric Performance
                            if (hasMetrics)
                            {
                                border.BorderThickness = new Thickness(1, rowOrigin, 0, 1);
                            }
                            break;
                        }
                    case 4:
                        {
                            // Metric Comment
                            if (hasMetrics)
                            {
                                border.BorderThickness = new Thickness(1, rowOrigin, 1, 1);
                            }
                            break;
                        }
                    default:
                        {
                            border.BorderThickness = new Thickness(1, rowOrigin, 0, 1);
                            break;
                        }
                }
            }
            else
            {
                // A header spanning columns gets a full box; with metrics its right edge is left
                // off because the metric header cells to its right draw their own left edge.
                if (colspan > 1)
                {
                    if (hasMetrics)
                    {
                        border.BorderThickness = new Thickness(1, 1, 0, 1);
                    }
                    else
                    {
                        border.BorderThickness = new Thickness(1, 1, 1, 1);
                    }
                }
                else
                {
                    // A range spanning only rows, such as the transparent column-0 background
                    // under a block's doughnut, gets just its left and bottom lines.
                    if (rowspan > 1)
                    {
                        border.BorderThickness = new Thickness(1, 0, 0, 1);
                    }
                }
            }

            Grid.SetRow(border, row);
            Grid.SetColumn(border, column);
            Grid.SetColumnSpan(border, colspan);
            Grid.SetRowSpan(border, rowspan);
            grid.Children.Add(border);
        }

        /// <summary>
        /// Builds one check box per available filter, each holding an icon and a label, and sets
        /// its text, tooltip and checked state from the matching model flag. Up to four filters
        /// share one row in equal columns; more wrap into rows of four.
        /// </summary>
        private void SetCommentGroupFilters(ScoreCardViewModel model)
        {
            // Exit if we already have the filters loaded since they should always be the same for a particular score card
            if (FilterCommentGroupGrid.ColumnDefinitions.Count > 0)
            {
                return;
            }

            // Add a row for the label if there are more than four filters
            if (model.AvailableFilters.Count > 4)
            {
                // The integer division rounds up to whole rows of four: 9 filters give (9 + 3) / 4
                // = 3 rows, so the height is 75.
                this.FilterCommentGroupGrid.Height = 25.0 * ((model.AvailableFilters.Count + 3) / 4);

                RowDefinition filterLabelRow = new RowDefinition();
                filterLabelRow.Height = new GridLength(25.0);
                this.FilterCommentGroupGrid.RowDefinitions.Add(filterLabelRow);

                RowDefinition filterValuesRow = new RowDefinition();
                filterValuesRow.Height = new GridLength(25.0);
                this.FilterCommentGroupGrid.RowDefinitions.Add(filterValuesRow);
                // Two rows are always added for more than four filters, and each further multiple
                // of four adds one; for 9 filters r = 2 adds a third row, since 8 < 9, and r = 3
                // stops, since 12 is not below 9.
                for (int r = 2; r * 4 < model.AvailableFilters.Count; r++)
                {
                    this.FilterCommentGroupGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(25.0) });
                }
                for (int i = 0; i < 4; i++)
                {
                    var filterColumn = new ColumnDefinition() { Width = new GridLength(175.0, GridUnitType.Star) };
                    this.FilterCommentGroupGrid.ColumnDefinitions.Add(filterColumn);
                }
            }
            else
            {
                // With four or fewer filters each column gets an equal star share of 700, so 3
                // filters give three equal columns.
                for (int i = 0; i < model.AvailableFilters.Count; i++)
                {
                    var filterColumn = new ColumnDefinition() { Width = new GridLength(700.0 / model.AvailableFilters.Count, GridUnitType.Star) };
                    this.FilterCommentGroupGrid.ColumnDefinitions.Add(filterColumn);
                }
            }

            for (int i = 0; i < model.AvailableFilters.Count; i++)
            {
                var filterButton = new CheckBox();
                // This name is the key FilterCommentGroup switches on, so it has to match one of
                // the filter constants at the top of the class.
                filterButton.Name = Enum.GetName(
                    typeof(Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum),
                    model.AvailableFilters[i]);
                filterButton.HorizontalAlignment = HorizontalAlignment.Center;
                filterButton.VerticalAlignment = VerticalAlignment.Center;
                // Every check box shares the FilterCommentGroup handler, which tells them apart by
                // Name.
                filterButton.Click += this.FilterCommentGroup;

                Grid g = new Grid();
                g.Width = 170.0;
                g.MinHeight = 10.0;

                ColumnDefinition col1 = new ColumnDefinition();
                ColumnDefinition col2 = new ColumnDefinition();

                col1.Width = new GridLength(20.0, GridUnitType.Star);
                col2.Width = new GridLength(70.0, GridUnitType.Star);

                g.ColumnDefinitions.Add(col1);
                g.ColumnDefinitions.Add(col2);

                // Add filter images and text
                var imgFilter = CreateFilterImage(model.AvailableFilters[i]);
                // The image is named after the same enum member with an "img" prefix, and its size
                // is set to 20 after CreateFilterImage has set 21.
                imgFilter.Name = "img"+ Enum.GetName(
                    typeof(Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum),
                    model.AvailableFilters[i]);
                imgFilter.Width = 20.0;
                imgFilter.Height = 20.0;

                Grid.SetColumn(imgFilter, 0);
                g.Children.Add(imgFilter);

                var txtTextBlock = new TextBlock();
                txtTextBlock.Margin = new Thickness(5.0, 0, 5.0, 0.0);
                Grid.SetColumn(txtTextBlock, 1);
                g.Children.Add(txtTextBlock);

                filterButton.Content = g;
                // Filter i goes to column i % 4 and row i / 4, so the sixth filter (i = 5) sits in
                // row 1, column 1.
                Grid.SetColumn(filterButton, i % 4);
                Grid.SetRow(filterButton, i / 4);

                this.FilterCommentGroupGrid.Children.Add(filterButton);

                // A filter value with no case below keeps an empty label, no tooltip and the box's
                // default unchecked state.
                switch (model.AvailableFilters[i])
                {
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.HAS_PENALTY:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterHasPenaltyText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterHasPenaltyTooltip);
                            filterButton.IsChecked = model.ShowHasPenalty;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_ALL_POSITIVE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterNotOccurredAllPositiveText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterNotOccurredAllPositiveTooltip);
                            filterButton.IsChecked = model.ShowNotOccurredAllPositive;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_NO_POSITIVE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterNotCompletedText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterNotCompletedTooltip);
                            filterButton.IsChecked = model.ShowNotCompleted;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_SCORES_NOT_POSSIBLE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterNotOccurredScoresNotPossibleText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterNotOccurredScoresNotPossibleTooltip);
                            filterButton.IsChecked = model.ShowNotOccurredScoresNotPossible;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.NOT_OCCURRED_SOME_POSITIVE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterNotOccurredSomePositiveText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterNotOccurredSomePositiveTooltip);
                            filterButton.IsChecked = model.ShowNotOccurredSomePositive;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_ALL_POSITIVE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterAllCompletedText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterAllCompletedTooltip);
                            filterButton.IsChecked = model.ShowAllCompleted;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_NO_POSITIVE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterOccurredNoPositiveText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterOccurredNotPositiveTooltip);
                            filterButton.IsChecked = model.ShowOccurredNotPositive;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_SCORES_NOT_POSSIBLE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterOccurredScoresNotPossibleText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterOccurredScoresNotPossibleTooltip);
                            filterButton.IsChecked = model.ShowOccurredScoresNotPossible;
                            break;
                        }
                    case Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum.OCCURRED_SOME_POSITIVE:
                        {
                            txtTextBlock.Text = AppResources.ScoreCardFilterSomeCompletedText;
                            ToolTipService.SetToolTip(filterButton, model.ScoreCardFilterSomeCompletedTooltip);
                            filterButton.IsChecked = model.ShowSomeCompleted;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Adds wrapping text with a 5-unit margin in the given foreground colour at one cell, with
        /// no border or background.
        /// </summary>
        private void AddTextBlockToGrid(Grid grid, string text, int row, int column, Color foregroundColor)
        {
            TextBlock txtCommentGroupResultName = new TextBlock();
            txtCommentGroupResultName.Foreground = new SolidColorBrush(foregroundColor);
            txtCommentGroupResultName.TextWrapping = TextWrapping.Wrap;
            txtCommentGroupResultName.Margin = new Thickness(5);
            txtCommentGroupResultName.Text = text;

            Grid.SetRow(txtCommentGroupResultName, row);
            Grid.SetColumn(txtCommentGroupResultName, column);
            grid.Children.Add(txtCommentGroupResultName);
        }


        /// <summary>
        /// Writes black header text into one cell; when addBorder is set, the cell first gets a
        /// background rectangle of the given colour and a border through the filled overload.
        /// </summary>
        private void AddCommentCategoryColumn(Grid grid, string text, int row, int column, bool addBorder, Color backgroundColor)
        {
            if (addBorder)
            {
                this.AddGridBorder(grid, row, column, 1, 1, backgroundColor);
            }

            TextBlock txtCommentCategoryHeader = new TextBlock();
            txtCommentCategoryHeader.Foreground = new SolidColorBrush(Colors.Black);
            txtCommentCategoryHeader.Margin = new Thickness(5);
            txtCommentCategoryHeader.Text = text;

            Grid.SetRow(txtCommentCategoryHeader, row);
            Grid.SetColumn(txtCommentCategoryHeader, column);
            grid.Children.Add(txtCommentCategoryHeader);
        }

        /// <summary>
        /// Adds a cell border with hasMetrics false, so column 2 gets a right edge, then wrapping
        /// black text in the same cell.
        /// </summary>
        private void AddCommentItemColumn(Grid grid, string text, int row, int column)
        {
            this.AddGridBorder(grid, row, column);

            // Add the column for the item text
            TextBlock txtItemName = new TextBlock();
            txtItemName.TextWrapping = TextWrapping.Wrap;
            txtItemName.Foreground = new SolidColorBrush(Colors.Black);
            txtItemName.Margin = new Thickness(5);
            txtItemName.Text = text;

            Grid.SetRow(txtItemName, row);
            Grid.SetColumn(txtItemName, column);
            grid.Children.Add(txtItemName);
        }

        private void AddCommentItemIcon(Grid grid, string imageSource, int row, int column, bool addBorder)
        {
            this.AddGridBorder(grid, row, column);

            // Add the column for the item icon
            Image itemPatch = new Image();

            // Icon files follow the pattern Images/{name}_24x24.png inside the application's own
            // resources, the same pattern CreateFilterImage uses with enum names.
            BitmapImage bi1 = new BitmapImage(new Uri(string.Format("/PrivoVio;component/Images/{0}_24x24.png", imageSource), UriKind.Relative));

            itemPatch.Source = bi1;
            itemPatch.Height = 28.0;
            itemPatch.Width = 28.0;

            Grid.SetRow(itemPatch, row);
            Grid.SetColumn(itemPatch, column);
            grid.Children.Add(itemPatch);
        }

        /// <summary>
        /// When the model's logo string fails IsBase64String the method returns and whatever image
        /// imgLogo already shows stays in place.
        /// </summary>
        private void SetScoreCardLogo(ScoreCardViewModel model)
        {
            if(!this.IsBase64String(model.LogoImgBase64String))
            {
                return;
            }

            // The string is decoded a second time here; IsBase64String only reports success and
            // discards its result.
            var bytes = Convert.FromBase64String(model.LogoImgBase64String);

            using (var stream = new MemoryStream(bytes, 0, bytes.Length))
            {
                var bitMap = new BitmapImage();
                bitMap.SetSource(stream);
                this.imgLogo.Source = bitMap;
            }
        }

        /// <summary>
        /// The 64 base64 alphabet characters plus the '=' padding, used to reject any string
        /// holding other characters before a decode is attempted.
        /// </summary>
        private readonly HashSet<char> _base64Characters = new HashSet<char>
                                               {
                                                   'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z','a','b','c','d','e','f','g','h','i','j','k','l','m','n','o','p','q','r','s','t','u','v','w','x','y','z','0','1','2','3','4','5','6','7','8','9','+','/','='
                                               };

        /// <summary>
        /// Returns true only for a non-empty string made entirely of the allowed characters that
        /// Convert.FromBase64String also accepts.
        /// </summary>
        public bool IsBase64String(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            // This character check rejects spaces and line breaks, which Convert.FromBase64String
            // on its own would skip over.
            if (value.Any(c => !_base64Characters.Contains(c)))
            {
                return false;
            }
            try
            {
                // Strings built only from allowed characters can still fail here, e.g. "abc" has a
                // length that is not a multiple of four and throws FormatException, which gives
                // false.
                Convert.FromBase64String(value);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a filter image
        /// </summary>
        private Image CreateFilterImage(Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum result)
        {
            // Loads the filter's icon by its enum member name, sized 21 by 21;
            // SetCommentGroupFilters resizes it afterwards.
            var img = new Image();
            BitmapImage bi1 = new BitmapImage(new Uri(string.Format("/PrivoVio;component/Images/{0}_24x24.png", Enum.GetName(typeof(Zalrevel.ScoreResultFileLib.Enumerations.RuleGroupResultEnum), result)), UriKind.Relative));

            img.Source = bi1;
            img.Height = 21;
            img.Width = 21;

            return img;
        }

        /// <summary>
        /// Picks the overall score colour from the first score category. RenderScoreCard only calls
        /// it when that category's Max is non-zero, so the percentage is defined.
        /// </summary>
        private Color GetScoreColor(ScoreCardViewModel model)
        {
            double sum = model.ScoreCategories[0].Sum;
            double max = model.ScoreCategories[0].Max;
            var completePercent = (sum / max) * 100;
            var chartColor = Colors.Red;
            var chartColorString = const_ColorRed;
            // Without a grading limit, three bands apply: 20% is red, 50% orange and 80% green.
            if (model.NoGrading || model.SumGradeLimitPercent == 0.0) 
            {
                if (completePercent < 25)
                {
                    chartColorString = const_ColorRed;
                }
                else if (completePercent >= 25 && completePercent < 75)
                {
                    chartColorString = const_ColorOrange;
                }
                else
                {
                    chartColorString = const_ColorGreen;
                }                
            }
            else
            {
                // With a limit only two colours remain: for a limit of 60, a score of 55% is red
                // and 60% or more is green.
                if (completePercent < model.SumGradeLimitPercent)
                {
                    chartColorString = const_ColorRed;
                }
                else
                {
                    chartColorString = const_ColorGreen;
                }                
            }

            // Apparently there is no hextoint in Silverlight, so we need to hack it here
            byte r = (byte)Convert.ToUInt32(chartColorString.Substring(0, 2), 16);
            byte g = (byte)Convert.ToUInt32(chartColorString.Substring(2, 2), 16);
            byte b = (byte)Convert.ToUInt32(chartColorString.Substring(4, 2), 16);
            // Each pair of hex digits is parsed in base 16 into one channel, and alpha is fixed at
            // 255, so the result is always opaque.
            chartColor = Color.FromArgb(255, r, g, b);

            return chartColor;
        }
        #endregion
    }
}
