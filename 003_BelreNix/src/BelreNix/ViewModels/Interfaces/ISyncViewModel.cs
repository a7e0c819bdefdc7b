/*
 * Declares what a synchronised player offers: its MediaElement, a settable ManualResetEvent for
 * source readiness, a min and max timestamp range, a loading flag and a Start from a position. It
 * also exposes the player kind, its SSX path, files and device name.
 */
using Zalrevel.SimulationLib;
using BelreNix.Model;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;

namespace BelreNix.ViewModels.Interfaces
{
    public interface ISyncViewModel
    {
        MediaElement Media { get; }

        ManualResetEvent SourceIsReady { get; set; }

        long TimestampMax { get; }
        long TimestampMin { get; }
        bool IsLoading { get; }

        void Start(long position);

        PlayerType Type { get; }
        string SsxPath { get;  }
        IEnumerable<File> Files { get;  }
        string DeviceName { get; }
    }
}
