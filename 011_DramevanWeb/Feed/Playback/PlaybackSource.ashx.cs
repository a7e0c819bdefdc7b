using System;
using System.Linq;
using System.Web;
using Dramevan.Storage;

namespace Dramevan.Web.Feed.Playback
{
    /// <summary>
    /// Feed/Playback/PlaybackSource.ashx?action=request_index|request_data&amp;pages=0,1,..&amp;file=&lt;recording id&gt;[&amp;size=&lt;page size&gt;]&amp;id=&lt;reader&gt;&amp;session=&lt;n&gt;[&amp;ssxpath=..]:
    /// pages of a recording as a run of PlaybackCommands messages, ending with ReportEndOfStream.
    /// </summary>
    public class PlaybackSource : IHttpHandler
    {
        private readonly IPlaybackSource _source;

        public PlaybackSource()
            : this(new RecordingPlaybackSource())
        {
        }

        public PlaybackSource(IPlaybackSource source)
        {
            _source = source;
        }

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var parameters = new Parameters(context.Request.Url);
            var values = parameters.KeyValues;
            var pages = parameters.Files("pages").Where(x => x.Length > 0).Select(int.Parse).ToArray();
            var size = values.ContainsKey("size") ? int.Parse(values["size"]) : 0;
            var session = values.ContainsKey("session") ? int.Parse(values["session"]) : 0;
            var ssxPath = values.ContainsKey("ssxpath") ? HttpUtility.UrlDecode(values["ssxpath"]) : null;

            var streamer = new HttpResponseStreamer(context.Response);
            _source.RequestPages(streamer, values["file"], pages, size, session, ssxPath);
            streamer.Run();
        }
    }
}
