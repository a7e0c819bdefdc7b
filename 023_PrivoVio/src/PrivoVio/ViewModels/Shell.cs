// The start's pieces that the first commit lacks: the shell contract (the live viewer and the debrief viewer both
// export it), the live sync contract, the live data service's proxy types.
using System;
using PrivoVio.ViewModels;

namespace PrivoVio.ViewModels
{
    /// <summary>The viewer's root view model: ViewerViewModel (live) or DebriefViewModel (debrief).</summary>
    public interface IShell
    {
    }
}

namespace PrivoVio.Feed.Sync
{
    /// <summary>Keeps the live players' audio and video together (Feed.Sync.Live).</summary>
    public interface ILive
    {
        void Initialize(int count);
        void AddPlayer(PlayerViewModel player, string name);
        void RemovePlayer(PlayerViewModel player);
        void Reset();
    }
}
