/*
 * Declares a tracer that collects messages, logs numbered debug entries, clears them and pushes
 * them to a client.
 */
namespace BelreNix.Helpers
{
    public interface IDiagnosticsTracer
    {
        void Trace(string message);
        void PushToClient();
        void Clear();
        void Debug(int id, int level, string function, params string[] parameters);
    }
}
