/*
 * Defines what a player view model exposes: a WPF MediaElement, a live BitmapImage, stretch and
 * aspect settings, loaded and decoupling events, a connection flag, and calls to attach a view,
 * detach from the UI and restart.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrivoVio.Model;

namespace PrivoVio.ViewModels.Interfaces
{
    public interface IPlayerViewModel
    {
        MediaElement Media { get; }
        void SetDefaultVideoStretch(Stretch stretch);
        bool StretchIsAdjustable { get; set; }

        void ToggleStretch();
        event EventHandler OnPlayerLoaded;
        event EventHandler OnPlayerDecoupling;
        PlayerType Type { get; }
        bool KeepViewAspect { get; set; }

        void CustomOnViewLoaded(object view);
        BitmapImage LiveImage { get; }
        void DecoupleFromUI();
        bool IsConnected { get; }
        void RestartStream();
    }
}
