// Joined from 003_BelreNix (BelreNix/Zalrevel/Feed/IVideoSyncManager.cs), the WPF port of this viewer, under the namespace this code names.
using PrivoVio.ViewModels.Interfaces;
using System;

namespace PrivoVio.Feed
{
    public interface IVideoSyncManager
    {

        void Start(TimeSpan mainMediaTime);
        void Play();
        void Pause(Action callback = null);
        void Stop(Action callback = null);
        void Seek(long position, bool pauseAfterSeek);

        void AddPlayer(ISyncViewModel element, TimeSpan tolerance);
        void MediaReady(ISyncViewModel element);

        void Reset();

        bool IsPlaying { get; }
        bool IsBusy { get; }
        bool IsStarted { get; }
        VideoMapper Mapper { get; set; }

        event EventHandler<MediaPositionArgs> OnMediaPositionChangedEvent;

        string PlayerType(ISyncViewModel syncPlayer);

        string SyncStatus(ISyncViewModel syncPlayer);
    }
}
