/*
 * Shows scenario events in a tree whose scenarioEventsTreeViewItem node starts expanded.
 */
using System.Windows;
using System.Windows.Controls;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Views
{
    public partial class ScenarioEventListView : UserControl
    {
        public ScenarioEventListView()
        {
            InitializeComponent();
            scenarioEventsTreeViewItem.IsExpanded = true;
        }
    }
}
