using System;
using System.Threading;

namespace SimViewerBrowser
{
    static class ProcessManager
    {
        /// <summary>Ends the process if it has not ended by itself within the given milliseconds (threads left running).</summary>
        public static void EnsureShutdown(int milliseconds)
        {
            new Thread(() =>
            {
                Thread.Sleep(milliseconds);
                Environment.Exit(0);
            }) { IsBackground = true }.Start();
        }
    }
}
