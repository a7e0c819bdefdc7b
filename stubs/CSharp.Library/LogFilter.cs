// Stand-in for the company library's CSharp.Library.Enums.LogFilter (not served): the log categories the server names.
namespace CSharp.Library.Enums
{
    public enum LogFilter
    {
        LOG_TYPE_MAIN,
        LOGFILTER_PLAYBACK,
        Log_Licensing,
        SimulationFileHandler,
        Simulator,
        AdminConsoleWcfService
    }
}
