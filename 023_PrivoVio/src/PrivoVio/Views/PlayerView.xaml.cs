/*
 * Hosts a media player whose behavior comes from an IPlayerViewModel data context. On load the
 * view passes itself to the view model through CustomOnViewLoaded and subscribes to its
 * player-loaded and decoupling events. On a player-loaded event the view copies the view model's
 * LiveImage into MediaImage, and on decoupling it clears MediaContainer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Helpers;
using PrivoVio.ViewModels;
using PrivoVio.ViewModels.Interfaces;
using System.Windows.Media;

namespace PrivoVio.Views 
{
    public partial class PlayerView : UserControl
    {
        /// <summary>
        /// When set, the next Unloaded event is skipped once and the flag is cleared, so the
        /// container and handlers stay in place across that single unload.
        /// </summary>
        public bool _preventUnloadMediaContainer = false;
        private IPlayerViewModel _genericViewModel;

        public PlayerView()
        {
            InitializeComponent();
            Unloaded += PlayerView_Unloaded;
            Loaded += PlayerView_Loaded;
        }

        void PlayerView_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a data context no view model is wired up and no player events are handled.
            if(DataContext == null)
            {
                return;
            }
            _genericViewModel = (IPlayerViewModel) DataContext;
			if (_genericViewModel != null)
			{
                //This is where we assign the methods we want the view to load in the view model
                _genericViewModel.CustomOnViewLoaded(this);
                _genericViewModel.OnPlayerLoaded += _genericViewModel_OnPlayerLoaded;
                _genericViewModel.OnPlayerDecoupling += _genericViewModel_OnPlayerDecoupling;

			}
        }

        void _genericViewModel_OnPlayerDecoupling(object sender, EventArgs e)
        {
            MediaContainer.Content = null;
        }

        void _genericViewModel_OnPlayerLoaded(object sender, EventArgs e)
        {
            // BeginInvoke queues the assignment on the UI dispatcher, so the image source is set
            // on the UI thread whatever thread raises the event.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                MediaImage.Source = (ImageSource)_genericViewModel.LiveImage;
            });
       }

        void PlayerView_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_preventUnloadMediaContainer == true)
            {
                _preventUnloadMediaContainer = false;
                return;
            }
            
            Unloaded -= PlayerView_Unloaded;
            Loaded -= PlayerView_Loaded;
            if (_genericViewModel != null)
            {
                _genericViewModel.OnPlayerLoaded -= _genericViewModel_OnPlayerLoaded;
            }
            MediaContainer.Content = null;
        }
    }
}
