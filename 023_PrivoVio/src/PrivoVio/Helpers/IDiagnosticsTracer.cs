// Joined from 003_BelreNix (BelreNix/Zalrevel/Helpers/IDiagnosticsTracer.cs), the WPF port of this viewer, under the namespace this code names.
namespace PrivoVio.Helpers
{
    public interface IDiagnosticsTracer
    {
        void Trace(string message);
        void PushToClient();
        void Clear();
        void Debug(int id, int level, string function, params string[] parameters);
        void Debug(string function, params string[] parameters);
    }
}
