/*
 * Wraps a PlayerViewModel so the sync logic can read and set its media position and pause or
 * resume it. A missing view model or media element is treated as a player at position zero that
 * ignores every command.
 */
using System;
using PrivoVio.ViewModels;

namespace PrivoVio.Feed.Sync
{
    public class View
    {
        public PlayerViewModel ViewModel { get; private set; }

        private string _name = "Unknown";
        public string Name
        {
            get
            {
                return _name;
            }
            // Keeps the text from the first "cameraid" onward, so "stream/cameraid=3" becomes
            // "cameraid=3". Without that marker the name stays "Unknown". A null value throws on
            // IndexOf.
            private set
            {
                int pos = value.IndexOf("cameraid");
                if (pos != -1)
                    _name = value.Substring(pos);
            }
        }

        public long FrameTimestamp
        {
            get
            {
                return ViewModel.StreamSource.NewFrameTimeStamp;
            }
        }

        public TimeSpan Position
        {
            get
            {
                if (ViewModel != null && ViewModel.Media != null)
                    return ViewModel.Media.Position;
                // Zero is reported when no media is attached, which lets Max and Min in Live
                // include such views.
                return new TimeSpan(0);
            }
            set
            {
                if (ViewModel != null && ViewModel.Media != null)
                    ViewModel.Media.Position = value;
            }
        }

        public void Pause()
        {
            if (ViewModel != null && ViewModel.Media != null)
                ViewModel.Media.Pause();
        }

        public void Play()
        {
            if (ViewModel != null && ViewModel.Media != null)
                ViewModel.Media.Play();
        }

        public View(PlayerViewModel viewModel, string name)
        {
            this.ViewModel = viewModel;
            this.Name = name;
        }
    }
}
