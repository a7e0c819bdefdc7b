/*
 * User control that releases its MediaContainer content whenever it is unloaded, unless
 * _preventUnloadMediaContainer was set beforehand.
 */
using System.Windows;
using System.Windows.Controls;

using PrivoVio.ViewModels;

namespace PrivoVio.Views
{
    public partial class DebriefPlayerView : UserControl
    {
        public bool _preventUnloadMediaContainer; // Special flag to leave UserControl loaded.


        public DebriefPlayerView()
        {
            InitializeComponent();
            Unloaded += DebriefPlayerView_Unloaded;
        }

        void DebriefPlayerView_Unloaded(object sender, RoutedEventArgs e)
        {
            // The flag is one-shot: it is cleared here, so only the next unload keeps the content
            // and later unloads clear it again.
            if (_preventUnloadMediaContainer)
            {
                _preventUnloadMediaContainer = false;
                return;
            }
            MediaContainer.Content = null;
        }
    }
}
