/*
 * Declares a player view model that exposes its WPF MediaElement, its player kind, aspect and
 * stretch settings and a live BitmapImage. Hosts pass the view to CustomOnViewLoaded and listen
 * for the loaded and decoupling events. They can detach the player from the UI, check IsConnected
 * and restart its stream.
 */
using BelreNix.Model;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BelreNix.ViewModels.Interfaces
{
    public interface IPlayerViewModel
    {
        MediaElement Media { get; }

        PlayerType Type { get; }
        bool KeepViewAspect { get; set; }

        void SetDefaultVideoStretch(Stretch stretch);
        /// <summary>
        /// StretchIsAdjustable is settable, so a host can lock the stretch that
        /// SetDefaultVideoStretch applied.
        /// </summary>
        bool StretchIsAdjustable { get; set; }

        void ToggleStretch();

        void CustomOnViewLoaded(object view);

        BitmapImage LiveImage { get; }

        event EventHandler OnPlayerLoaded;
        event EventHandler OnPlayerDecoupling;

        void DecoupleFromUI();

        bool IsConnected { get; }

        void RestartStream();
    }
}
