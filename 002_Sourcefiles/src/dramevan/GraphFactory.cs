/*
 * Chooses and builds the graph implementation for a camera from its "type" property, setting
 * camera properties such as the session name or channel for some types before construction. The
 * first CreateGraph overload holds a static lock for the whole selection, which also guards the
 * running default session counter; the overload taking a directory device skips the lock and
 * always builds a directory graph.
 */
namespace dramevan
{
    using DirectoryLib;

    /// <summary>
    /// Callback shapes used by graphs: plain completion, creation outcome with the graph, and
    /// recording outcome with the media source.
    /// </summary>
    public delegate void FnComplete();
    public delegate void FnCreationComplete(IGraph g, bool success);
    public delegate void FnRecording(ixroTor.Media.MediaSource g, bool success);

    public abstract class GraphFactory
    {
        /// <summary>
        /// Keeps a sequenced running sessionid for cases where none exists
        /// </summary>
        private static uint _defaultSessionId = 0;

        /// <summary>
        /// Held by the first CreateGraph for its whole body, so type selection and the default
        /// session counter are not run concurrently by two callers.
        /// </summary>
        protected static object _lock = new object();

        /// <summary>
        /// Camera is not attached to this class;
        /// Consumer may invoke Shutdown or Dispose
        /// </summary>
        /// <param name="camera">
        /// camera object holds communication information relevant to the camera
        /// </param>
        public static IGraph CreateGraph(Camera camera, FnCreationComplete pCreationComplete)
        {
            IGraph graph = null;
            lock (_lock)
            {
                string cameraType = "";

                cameraType = camera.getCSharpProperty("type");
                string deviceType = camera.getCSharpProperty("devicetype");
                string key = cameraType;
                // "hikvision" and "audiocapture" get dedicated builders; any other value,
                // including null, takes the default path, which also sets a session name.
                switch (key)
                {
                    case "hikvision":
                        graph = CreateGraphHikVision(camera, pCreationComplete);
                        break;
                    case "audiocapture":
                        graph = CreateAudioCaptureGraph(camera, pCreationComplete);
                        break;
                    default:
                        graph = CreateGraphDefault(camera, pCreationComplete);
                        break;
                }
            }
            return graph;
        }

        public static IGraph CreateGraph(Camera camera, FnCreationComplete pCreationComplete, IDirectoryDevice directoryDevice)
        {
            return CreateDirectoryDeviceGraph(camera, pCreationComplete, directoryDevice);

        }

        private static IGraph CreateGraphDefault(Camera aCamera, FnCreationComplete pCreationComplete)
        {
            SetDefaultSessionId(aCamera);
            return new Graph(aCamera, pCreationComplete);
        }

        private static IGraph CreateDirectoryDeviceGraph(Camera camera, FnCreationComplete pCreationComplete, IDirectoryDevice directoryDevice)
        {
            return new DirectoryGraph(camera, pCreationComplete, directoryDevice);
        }

        private static IGraph CreateAudioCaptureGraph(Camera camera, FnCreationComplete pCreationComplete)
        {
            return new CaptureGraph(camera, pCreationComplete);
        }

        /// <summary>
        /// Sets a fixed session name and converts the one-based "channel_plus_one" into the
        /// "channel" property, so "3" becomes "2". If the value does not parse, "channel" is left
        /// unchanged.
        /// </summary>
        private static IGraph CreateGraphHikVision(Camera camera, FnCreationComplete pCreationComplete)
        {
            var sessionName = "hikvision";
            camera.setProperty("session_name", sessionName);
            var incomingChannel = camera.getCSharpProperty("channel_plus_one");
            var tryChannel = -1;
            int hikvisionChannel = -1;
            if (int.TryParse(incomingChannel, out tryChannel))
            {
                hikvisionChannel = tryChannel - 1;
                camera.setProperty("channel", $"{hikvisionChannel}");
            }

            return new Graph(camera, pCreationComplete);
        }

        /// <summary>
        /// Builds the session name as type/display name/id, such as "cam/Front/42". A null or empty
        /// id is replaced by the running counter, giving "cam/Front/0" and then "cam/Front/1" for
        /// the next such camera.
        /// </summary>
        private static void SetDefaultSessionId(Camera camera)
        {
            string cameraType = camera.getCSharpProperty("type");
            string displayName = camera.getCSharpProperty("display_name");
            string cameraId = camera.getCSharpProperty("id");

            string sessionId = "";
            bool hasRealId = (cameraId == null || cameraId.Length == 0) == false;
            if (hasRealId == false)
            {
                sessionId = string.Format("{0}/{1}/{2}", cameraType, displayName, _defaultSessionId.ToString());
                // Updated without its own lock; it relies on the caller holding _lock.
                _defaultSessionId += 1;
            }
            else
            {
                sessionId = string.Format("{0}/{1}/{2}", cameraType, displayName, cameraId);
            }

            camera.setProperty("session_name", sessionId);
        }
    }
}
