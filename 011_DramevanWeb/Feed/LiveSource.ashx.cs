using System.Web;

namespace Dramevan.Web.Feed
{
    /// <summary>
    /// Feed/LiveSource.ashx?source=&lt;device id&gt;[&amp;devicetype=...&amp;usb_device_id=...&amp;audio_capture_id=...]: the live
    /// frames of a device as a run of LiveCommands messages (ReportOpenMediaCompleted with the media types, then samples),
    /// from the device's graph, its USB directory device, or the PC audio capture.
    /// </summary>
    public class LiveSource : IHttpHandler
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var query = context.Request.QueryString;
            var streamer = new HttpResponseStreamer(context.Response);

            IStreamSource stream;
            var source = query["source"];
            if (!string.IsNullOrEmpty(query["usb_device_id"]))
            {
                stream = new DirectoryStream();
                source = query["usb_device_id"];
            }
            else if (!string.IsNullOrEmpty(query["audio_capture_id"]) || query["devicetype"] == "audiocapture")
            {
                stream = new CaptureStream();
            }
            else
            {
                stream = new GraphStream();
            }

            stream.Connect(source, streamer);
            streamer.Run();
            stream.Close();
        }
    }
}
