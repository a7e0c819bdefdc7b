using System;

namespace PrivoVio.Feed.Playback
{
    /// <summary>
    /// A data object which holds the resource name i.e. URI in this case and the streamig session id (this is used for validatation)
    /// </summary>
    public class SeekRequest
    {
        // the URI of the reource being requested from server.
        private Uri _uri;

        // represents the streaming sesion id i.e. it is used for internal verification of stream, esp. in error handling.
        private int _sessionId;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="uri">The URI of the resource being requested from server.</param>
        /// <param name="sessionId">the unique ID of the current stream buffering.</param>
        public SeekRequest(Uri uri, int sessionId)
        {
            // Neither value is checked, so uri may be null. Both fields stay settable, so one
            // request can be retargeted to a new session.
            _uri = uri;
            _sessionId = sessionId;
        }

        /// <summary>
        /// Accessors for the URI of the resource
        /// </summary>
        public Uri Uri { get { return _uri; } set { _uri = value; }}

        /// <summary>
        /// Accessors for the session ID (unique identifier to each stream request)
        /// </summary>
        public int SessionId { get { return _sessionId; } set { _sessionId = value; } }
    }
}
