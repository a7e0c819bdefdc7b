/*
 * Keeps one tile view's width capped by StackedHelper.SetMaxTileViewWidth on every layout pass,
 * passing whether the view is currently fullscreen. The flag comes from the tile view's
 * OnFullScreenChanged event, and both subscriptions are dropped when the control unloads.
 */
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using PrivoVio.Helpers;

namespace PrivoVio.Views
{
    public partial class SingleDebriefTemplateView : UserControl
    {
        private readonly object _lockObject = new object();
        private bool _isFullscreen;

        public SingleDebriefTemplateView()
        {
            InitializeComponent();
            Unloaded += SingleDebriefTemplateView_Unloaded;
            tileView.LayoutUpdated += tileView_LayoutUpdated;
            tileView.OnFullScreenChanged += tileView_OnFullScreenChanged;
        }

        void SingleDebriefTemplateView_Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= SingleDebriefTemplateView_Unloaded;
            tileView.LayoutUpdated -= tileView_LayoutUpdated;
            tileView.OnFullScreenChanged -= tileView_OnFullScreenChanged;
        }

        private void tileView_OnFullScreenChanged(object sender, FullScreenArgs e)
        {
            _isFullscreen = e.IsFullscreen;
        }

        /// <summary>
        /// Uses whatever the last fullscreen event recorded; before any such event the flag is
        /// false.
        /// </summary>
        private void tileView_LayoutUpdated(object sender, System.EventArgs e)
        {
            lock (_lockObject)
            {
                StackedHelper.SetMaxTileViewWidth(tileView, _isFullscreen);
            }
        }
    }
}
