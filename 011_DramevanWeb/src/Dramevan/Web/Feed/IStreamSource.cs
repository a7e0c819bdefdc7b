/*
 * Contract for a feed source that connects a named source to an HttpResponseStreamer and can be
 * closed.
 */
namespace Dramevan.Web.Feed
{
    public interface IStreamSource
    {
        void Connect(string source, HttpResponseStreamer streamer);
        void Close();
    }
}
