// Joined from 003_BelreNix (src/BelreNix/Feed/SlavePlayer.cs), the WPF port of this viewer, under the namespace this code names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using PrivoVio.Model;
using PrivoVio.ViewModels.Interfaces;

namespace PrivoVio.Feed
{
    /// <summary>
    /// A player as the sync manager sees it: its view model, its role ("Main" or "Slave") and its measured latency
    /// against the main player.
    /// </summary>
    public class SlavePlayer
    {
        private const int LatencySamples = 10;
        private readonly List<long> _latencies = new List<long>();
        private static int _elementCount;

        public SlavePlayer()
        {
            ElementNumber = ++_elementCount;
            Type = "Slave";
        }

        public ISyncViewModel PlayerView { get; set; }

        public TimeSpan Tolerance { get; set; }

        /// <summary>"Main" or "Slave".</summary>
        public string Type { get; set; }

        public bool IsActive { get; set; }

        public int ElementNumber { get; private set; }

        /// <summary>Latency (ticks) applied when the player is moved to the main player's position.</summary>
        public long Latency { get; set; }

        public bool IsAudioCapture
        {
            get { return PlayerView != null && PlayerView.Type == PlayerType.Audio; }
        }

        public bool IsValid
        {
            get { return PlayerView != null && PlayerView.Media != null && IsActive; }
        }

        public bool HasAverageLatency
        {
            get { return _latencies.Count >= LatencySamples; }
        }

        public long AverageLatency
        {
            get { return _latencies.Count == 0 ? 0 : (long)_latencies.Average(); }
        }

        /// <summary>Stores this player's offset (ticks) from the main player.</summary>
        public void StoreLatency(ISyncViewModel mainPlayer)
        {
            if (!IsValid || mainPlayer == null || mainPlayer.Media == null)
            {
                return;
            }

            if (_latencies.Count >= LatencySamples)
            {
                _latencies.RemoveAt(0);
            }

            _latencies.Add(mainPlayer.Media.Position.Ticks - PlayerView.Media.Position.Ticks);
        }

        public void ClearLatency()
        {
            _latencies.Clear();
            Latency = 0;
        }

        public void Stop()
        {
            if (PlayerView != null && PlayerView.Media != null)
            {
                PlayerView.Media.Stop();
            }
        }

        public string SyncStatus(ISyncViewModel mainPlayer, bool useComputedLatencies)
        {
            if (!IsValid || mainPlayer == null || mainPlayer.Media == null)
            {
                return "Not active";
            }

            if (mainPlayer == PlayerView)
            {
                return "Main";
            }

            var diff = mainPlayer.Media.Position - PlayerView.Media.Position;
            return string.Format("{0} {1:0} ms{2}", Type, diff.TotalMilliseconds,
                useComputedLatencies && HasAverageLatency ? string.Format(" (latency {0:0} ms)", TimeSpan.FromTicks(AverageLatency).TotalMilliseconds) : string.Empty);
        }
    }
}
