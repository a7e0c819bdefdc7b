/*
 * Streams a recording from a server page by page and turns the pages into media samples.
 * SetMasterUri must run first to build the file Position; BeginStreaming then opens a new session,
 * fetches or reuses an index page, finds the data page for the start time and requests a batch of
 * data pages. Server replies arrive through _OnMessage; data pages are split into segments, then
 * into samples, which go into the MediaSampleQueue. GenerateSamples refills the queue as it
 * drains. A session id, incremented on each BeginStreaming, together with _firstPageNewSession
 * keeps pages and refills from an earlier seek from mixing into the new one. An AutoResetEvent
 * allows only one server request in flight, and seek requests made while busy are queued.
 */
using System;
using System.Threading;
using Dramevan.Storage;
using System.Diagnostics;
using Dramevan.Utilities;
using PrivoVio.Helpers;
using PrivoVio.Model;

namespace PrivoVio.Feed.Playback
{
    public class StorageReader
    {
        /// <summary>
        /// Completed when a start page is found or a request fails; callers of BeginStreaming wait
        /// on it.
        /// </summary>
        public AsyncResult _arOpened = null;

        private ulong _startTime = 0;
        private int _frameNumber = 0;
        private Position _position = null;
        /// <summary>
        /// Records which pages of which session are expected, so replies can be matched; accessed
        /// under _pageSplitLocker.
        /// </summary>
        private readonly RequestState _requestState = new RequestState();
        /// <summary>
        /// Guards _currentSessionId, _firstPageNewSession, _requestState and page splitting as one
        /// unit.
        /// </summary>
        private readonly object _pageSplitLocker = new object();

        private IDiagnosticsTracer _tracer = null;
        private SegmentDataBuffer _segmentDataBuffer = null;
        /// <summary>
        /// Starts signalled, so the first request goes out at once; each request consumes the
        /// signal until its completion sets it again.
        /// </summary>
        private readonly AutoResetEvent _requestEvent = new AutoResetEvent(true);
        /// <summary>
        /// Holds seek requests that arrived while another request was in flight; its capacity is
        /// 100.
        /// </summary>
        private readonly SyncQueue<SeekRequest> _requestQueue = new SyncQueue<SeekRequest>(100);
        private MediaSampleQueue _sampleQueue = null;

        private Uri _masterUri = null;
        private ReaderHelper _readerHelper = null;
        private int _parentId = 0;

        private int _currentSessionId = 0;
        private bool _firstPageNewSession = false;

        private string _ssxPath = null;
        private bool _closing = false;

        private PlayerType _type = PlayerType.Video;
        /// <summary>
        /// Serializes GenerateSamples with Close so that no refill starts after closing.
        /// </summary>
        private readonly object _sampleQueueLock = new object();
        private int _currentPageId = 0;
        
        /// <summary>
        /// The type defaults to video. In both constructors the sample queue is created with
        /// MediaType.Video; the type only controls whether _currentPageId is tracked.
        /// </summary>
        public StorageReader(int parentId, IDiagnosticsTracer tracer, MediaSampleQueue.tOnMediaSample onMediaSample, MediaSampleQueue.tOnBufferingProgress onBufferingProgress)
        {
            _sampleQueue = new MediaSampleQueue(MediaType.Video, onMediaSample, onBufferingProgress);
            _sampleQueue.Start();
            _parentId = parentId;
            _tracer = tracer;
            _segmentDataBuffer = new SegmentDataBuffer();
            _readerHelper = new ReaderHelper((Dramevan.Utilities.AsyncReader.OnMessage) this._OnMessage, _parentId);
        }

        public StorageReader(int parentId, IDiagnosticsTracer tracer, MediaSampleQueue.tOnMediaSample onMediaSample, MediaSampleQueue.tOnBufferingProgress onBufferingProgress, PlayerType type)
        {
            _type = type;
            _sampleQueue = new MediaSampleQueue(MediaType.Video, onMediaSample, onBufferingProgress);
            _sampleQueue.Start();
            _parentId = parentId;
            _tracer = tracer;
            _segmentDataBuffer = new SegmentDataBuffer();
            _readerHelper = new ReaderHelper((Dramevan.Utilities.AsyncReader.OnMessage)this._OnMessage, _parentId);
        }

        /// <summary>
        /// Releases reader connections when the object is collected.
        /// </summary>
        ~StorageReader()
        {
            _readerHelper.CleanupConnections();
        }

        public event EventHandler<DiscontinuityEventArgs> RaiseDiscontinuity;
        public event EventHandler<StreamDescriptionsEventArgs> RaiseStreamDescriptions;

        public Position Position
        {
            get { return _position; }
        }

        public IndexPage CurrentIndexPage
        {
            get { return (null == _position ? null : _position.CurrentIndexPage); }
        }

        /// <summary>
        /// Builds the file list from the "files" parameter; an optional unescaped "ssxpath" value
        /// is sent again, escaped, with every request.
        /// </summary>
        public void SetMasterUri(Uri masterUri)
        {
            _masterUri = masterUri;

            var parameters = new Parameters(_masterUri);
            string[] fileNames = parameters.Files("files");
            _position = new Position(fileNames);

            if (parameters.KeyValues.ContainsKey("ssxpath"))
            {
				_ssxPath = Uri.UnescapeDataString(parameters.KeyValues["ssxpath"]);
            }
        }
        
        /// <summary>
        /// Increments the session under _pageSplitLocker and sets _firstPageNewSession in the same
        /// step. This means _HandleDataPages discards late pages from the old session and flushes
        /// old samples when the new session's first page arrives. If no index page is loaded, the
        /// index is fetched first; otherwise the current one is searched directly.
        /// </summary>
        public IAsyncResult BeginStreaming(ulong startTime, AsyncCallback callback, Object state)
        {
            _arOpened = new AsyncResult(callback, state);

            lock (_pageSplitLocker)
            {
                System.Threading.Interlocked.Increment(ref _currentSessionId);
                _tracer.Debug( _parentId, 4, "BeginStreaming", string.Format("Incremented session {0}", _currentSessionId));
                _firstPageNewSession = true;
            }

            _startTime = startTime;
            if (null == _position.CurrentIndexPage)
            {
                _tracer.Debug(_parentId, 4, "BeginStreaming", "Calling _RequestIndexFile");
                _RequestIndexFile();
            }
            else
            {
                _tracer.Debug(_parentId, 4, "BeginStreaming", "Calling _ProcessCurrentIndexPage");
                _ProcessCurrentIndexPage();
            }
            return _arOpened;
        }

        /// <summary>
        /// Refills stop after this, but requests already in flight still complete.
        /// </summary>
        public void Close()
        {
            lock (_sampleQueueLock)
            {
                _closing = true;
            }
        }

        /// <summary>
        /// Called as the consumer takes a sample. When fewer than 50 samples remain, five more data
        /// pages are requested. Example: taking a sample that leaves 49 queued triggers a request
        /// for the five pages after _requestState.LastPageNumber.
        /// </summary>
        public void GenerateSamples()
        {
            lock (_sampleQueueLock)
            {
                _sampleQueue.Dequeue();
                if (_closing) return;
                if (_sampleQueue.Count < 50)
                {
                    int requestedPages = 5;
                    RequestMoreDatapages(requestedPages);
                }
            }
        }

        /// <summary>
        /// Does nothing while a new session is waiting for its first page, so a refill cannot be
        /// built from page numbers of the previous session. Refill requests are not seeks, so one
        /// made while another request is in flight is dropped rather than queued.
        /// </summary>
        public void RequestMoreDatapages(int requestedPages)
        {
            if (!_requestState.CanRequestMore)
            {
                return;
            }

            if (_firstPageNewSession)
            {
                _tracer.Debug(_parentId, 4, "RequestMoreDatapages", "_firstPageNewSession = true");
                return;
            }

            try
            {
                var pages = Helper.CreatePageRange(_requestState.LastPageNumber + 1, requestedPages);
                _BeginRequest(false, pages, false);
                _tracer.Debug(_parentId, 4, "RequestMoreDatapages", "After call to BeginRequest");
            }
            catch (Exception ex)
            {
                _tracer.Debug(_parentId, 4, "RequestMoreDatapages", "Caught exception: " + ex.Message);
                App.LogToServer(ex);
            }

        }

        public MediaSampleQueue Queue
        {
            get { return this._sampleQueue; }
        }

        #region Static Methods
        /// <summary>
        /// Builds the server address from the scheme, host, port and path of the master URI. It
        /// then appends, in this order: action, pages, file, optional ssxpath and simmanager, size
        /// (data requests only), reader id and session id.
        /// </summary>
        private static Uri _ConstructUri(Uri masterUri, bool isIndex, int sessionId, string fileId, uint pageSize, string readerId, int[] pages, string ssxPath)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(masterUri.GetComponents(UriComponents.Scheme | UriComponents.Host | UriComponents.Port, UriFormat.SafeUnescaped));
            sb.Append("/");
            sb.Append(masterUri.GetComponents(UriComponents.Path, UriFormat.SafeUnescaped));
            sb.AppendFormat("?action={0}", (isIndex)? "request_index" : "request_data");
            sb.AppendFormat("&pages={0}", Helper.PageRange(pages));
            sb.AppendFormat("&file={0}", fileId);
            if (null != ssxPath)
            {
                sb.AppendFormat("&ssxpath={0}", Uri.EscapeDataString(ssxPath));
            }
            if(App.SimViewInSimManager)
            {
                sb.AppendFormat("&simmanager=1");
            }

            if (false == isIndex)
            {
                sb.AppendFormat("&size={0}", pageSize);
            }
            sb.AppendFormat("&id={0}", readerId);
            sb.AppendFormat("&session={0}", sessionId);

            return new Uri(sb.ToString());
        }
        #endregion

        #region Request data
        /// <summary>
        /// Asks for the index with a one-page range starting at page 0. When no files remain it
        /// only logs and returns null.
        /// </summary>
        private IAsyncResult _RequestIndexFile()
        {
            if (!_position.HasFiles)
            {
                _tracer.Debug(_parentId, 4, "_RequestIndexFile", "*** No more files ***");
            }

            if (_position.HasFiles)
            {
                try
                {
                    int[] pages = Helper.CreatePageRange(0, 1);
                    return _BeginRequest(true, pages, false);
                }
                catch (Exception e)
                {
                    App.LogToServer(e);
                    _arOpened.Complete(e);
                }
            }
            return null;
        }

        /// <summary>
        /// Data requests first record the expected pages and session in _requestState. WaitOne(0)
        /// takes the signal only if no request is in flight. Otherwise a seek request is queued
        /// without waiting, and any other request is not sent. Failures complete _arOpened with the
        /// exception.
        /// </summary>
        private IAsyncResult _BeginRequest(bool isIndex, int[] pages, bool isSeeking)
        {
            try
            {
                if (!isIndex)
                {
                    lock (_pageSplitLocker)
                    {
                        _requestState.Initialize(pages, _currentSessionId);
                    }
                }

                AsyncReader reader = _readerHelper.AllocateConnection();

                var uri = _ConstructUri(_masterUri, isIndex, _currentSessionId, _position.CurrentFileId, _position.PageSize, reader.Id.ToString(), pages, _ssxPath);
                string log = string.Format("{0} ", (isIndex) ? "INDEX" : "DATA ");
                _tracer.Debug(_parentId, 4, "_ConstructUri", log + " URI : " + uri.ToString());

                if (_requestEvent.WaitOne(0))
                {
                    _tracer.Debug(_parentId, 4, "_BeginRequest", "No outstanding BeginRequests on Async Reader - Calling server");
                    return _BeginRequestImpl(reader, uri);
                }

                if (isSeeking)
                {
                    if (_requestQueue.TryEnqueue(new SeekRequest(uri, _currentSessionId), 0))
                    {
                        _tracer.Debug(_parentId, 4, "_BeginRequest", "Outstanding BeginRequests on Async Reader - Queueing seek request");
                    }
                }
            }
            catch (Exception e)
            {
                App.LogToServer(e);
                _arOpened.Complete(e);
            }
            return null;
        }

        /// <summary>
        /// When a request finishes, a queued seek request from the current session is sent on a new
        /// connection. The event stays unsignalled, so that request now counts as the one in
        /// flight. A queued request from an older session is dropped and the event is set.
        /// </summary>
        private void _BeginRequest_Complete(IAsyncResult result)
        {
            try
            {
                var reader = (AsyncReader)result.AsyncState;
                reader.EndRequest(result);

                SeekRequest seekRequest = null;
                if (_requestQueue.Flush(out seekRequest))
                {
                    if (seekRequest.SessionId == _currentSessionId)
                    {
                        _tracer.Debug(_parentId, 4, "_BeginRequest_Complete", "Beginning outstanding queued request from current session");
                        var reader2 = _readerHelper.AllocateConnection();
                        _BeginRequestImpl(reader2, seekRequest.Uri);
                    }
                    else
                    {
                        _tracer.Debug(_parentId, 4, "_BeginRequest_Complete", "Ignoring queued request from prior session");
                        _requestEvent.Set();
                    }
                }
                else
                {
                    if (!_requestEvent.Set())
                    {
                        _tracer.Debug(_parentId, 4, "_BeginRequest_Complete", string.Format("_requestEvent.Set() failed"));
                    }
                }
            }
            catch (Exception e)
            {
                App.LogToServer(e);
                _arOpened.Complete(e);
            }
        }

        private IAsyncResult _BeginRequestImpl(AsyncReader reader, Uri uri)
        {
            try
            {
                return reader.BeginRequest(uri, _BeginRequest_Complete, reader);
            }
            catch(Exception e)
            {
                App.LogToServer(e);
                _arOpened.Complete(e);
            }
            return null;
        }
        #endregion

        #region Reader Callback & helpers
        /// <summary>
        /// Dispatches server messages by command. It returns false only for end-of-stream, after
        /// releasing that reader's connection, and true in every other case. Exceptions are logged
        /// and passed to the application's unhandled-exception handler instead of reaching the
        /// reader.
        /// </summary>
        private bool _OnMessage(Message message, Guid readerId)
        {
            try
            {
                var command = (PlaybackCommands)message.Command;
                switch (command)
                {
                    case PlaybackCommands.ReportIndexPage:
                        _HandleIndexPage(message);
                        break;

                    case PlaybackCommands.ReportDataPage:
                        _HandleDataPages(message);
                        break;

                    case PlaybackCommands.ReportEndOfStream:
                        _readerHelper.ReleaseConnection(readerId);
                        return false;

                    case PlaybackCommands.ReportNoMoreData:
                        _HandleNoMoreData(message);
                        break;

                    default:
                        _tracer.Debug(_parentId, 4, "_OnMessage", string.Format("Received unknown message: command={0}, payload={1}", message.Command, message.Payload.Length));
                        break;
                }
            }
            catch (Exception e)
            {
                _tracer.Debug(_parentId, 4, "_OnMessage", e.Message);
                App.LogToServer(e);
                Dramevan.Utilities.Application.UnhandledException(e);
            }
            return true;
        }

        /// <summary>
        /// Stores the parsed index page and takes the page size from it; data page requests and
        /// size checks depend on that value.
        /// </summary>
        private void _HandleIndexPage(Message message)
        {
            _position.CurrentIndexPage = new IndexPage(message.Payload, PageHeader.Length);
            _position.PageSize = _position.CurrentIndexPage.FileDescription.PageSize;
            _tracer.Debug(_parentId, 4, "_HandleIndexPage", "Calling _ProcessCurrentIndexPage");
            _ProcessCurrentIndexPage();
        }

        /// <summary>
        /// First publishes the stream descriptions. A page id of 0 means the start time is not in
        /// this index page, so Position may jump to another file and adjust _startTime. If that
        /// file's index page is not loaded yet, it is requested, and this method runs again when
        /// the page arrives.
        /// </summary>
        private void _ProcessCurrentIndexPage()
        {
            if (null != RaiseStreamDescriptions)
            {
                RaiseStreamDescriptions(this, new StreamDescriptionsEventArgs(_position.CurrentIndexPage.StreamDescriptions));
            }

            int pageId = _position.CurrentIndexPage.FindPagenumberFromTimestamp(_startTime);
            if (0 == pageId)
            {
                pageId = _position.JumpToFileAndPage(ref _startTime);

                if (0 == pageId && _position.HasFiles && (null == _position.CurrentIndexPage))
                {
                    _tracer.Debug(_parentId, 4, "_ProcessCurrentIndexPage", "Calling _RequestIndexFile");
                    _RequestIndexFile();
                    return;
                }
            }

            // Opening succeeds once a page is found; a full RequestState.Capacity batch starting
            // at that page is then requested as a seek.
            if (0 < pageId)
            {
                _arOpened.Complete();
                var pages = Helper.CreatePageRange(pageId, RequestState.Capacity);
                _BeginRequest(false, pages, true);
            }
            else if (!_arOpened.IsCompleted)
            {
                _arOpened.Complete(new InvalidOperationException(string.Format("No data page found for start time {0}", _startTime)));
            }
        }

        /// <summary>
        /// Under _pageSplitLocker, the page is dropped if it belongs to another session or was not
        /// requested. A SegmentError stops processing of this page and is logged here; other
        /// exceptions go up to _OnMessage.
        /// </summary>
        private void _HandleDataPages(Message message)
        {
            try
            {
				var dataPage = new DataPage(message.Payload, PageHeader.Length);

                //When seeking on multiple overlapping times, it is possible to receive a page from an outdated session.
                lock (_pageSplitLocker)
                {
                    if (dataPage.Header.SessionId != _currentSessionId)
                    {
                        _tracer.Debug(_parentId, 4, "_HandleDataPages", string.Format("Session {0} page {1} ignored", dataPage.Header.SessionId, dataPage.Header.PageId));
                        return;
                    }

                    if (!_requestState.IsPagePresent(dataPage.Header.SessionId, dataPage.Header.PageId))
                    {
                        _tracer.Debug(_parentId, 4, "_HandleDataPages", string.Format("_requestState does not contain session {0} and page {1}", dataPage.Header.SessionId, dataPage.Header.PageId));
                        return;
                    }

                    var log = string.Format("Handle page: id={0}, session={1}, clear SegmentBuffer={2}, pages={3}", dataPage.Header.PageId, dataPage.Header.SessionId, _firstPageNewSession, _requestState.Count);
                    // The first accepted page of a new session clears samples and partial segment
                    // data left from the old position. Clearing the flag lets refills resume.
                    if (_firstPageNewSession)
                    {
                        int removed = _sampleQueue.Flush();
                        _segmentDataBuffer.Clear();
                        _tracer.Debug(_parentId, 4, "_HandleDataPages", string.Format("{0} samples flushed from sample queue", removed));

                        _firstPageNewSession = false;
                    }
                    
                    _tracer.Debug(_parentId, 4, "_HandleDataPages", log);

                    _ComputeStartIndexOnDataPage(dataPage);
                    _SplitDataPageIntoSamples(dataPage);

                    _requestState.Dequeue();
                }
            }
            catch (SegmentError e)
            {
                _tracer.Debug(_parentId, 4, "_HandleDataPages", "Error=" + e.Message);
                App.LogToServer(e);
            }
        }

        /// <summary>
        /// Moves the start time just past the current index page's last timestamp, then continues
        /// in the next file. If there is no next file, nothing further is requested.
        /// </summary>
        private void _HandleNoMoreData(Message message)
        {
            _tracer.Debug(_parentId, 4, "_HandleNoMoreData");
            _startTime = _position.CurrentIndexPage.LastTimeStamp + 1;
            if (_position.MoveForward())
            {
                if (null == _position.CurrentIndexPage)
                {
                    _tracer.Debug(_parentId, 4, "_HandleNoMoreData", "Calling _RequestIndexFile()");
                    _RequestIndexFile();
                }
                else
                {
                    _ProcessCurrentIndexPage();
                }
            }
        }

        /// <summary>
        /// A page with header id 0 starts at the sample matching _startTime, or at its first data
        /// block when _startTime is 0. If neither applies, StartIndex is left unchanged. Every
        /// other page starts at its first data block.
        /// </summary>
        private void _ComputeStartIndexOnDataPage(DataPage dataPage)
        {
            if (0 == dataPage.Header.PageId)
            {
                int index = dataPage.FindIndexFromTimestamp(_startTime);
                if (-1 != index)
                {
                    dataPage.StartIndex = index;
                }
                else
                {
                    if (_startTime == 0)
                    {
                        dataPage.StartIndex = dataPage.FindIndexForFirstDataBlock(false);
                    }
                    else
                    {
                        _tracer.Debug(_parentId, 4, "_ComputeStartIndexOnDataPage", string.Format("The start time: {0} does not exist in the data page", _startTime));
                    }
                }
            }
            else
            {
                dataPage.StartIndex = dataPage.FindIndexForFirstDataBlock(false);
            }
        }

        /// <summary>
        /// Walks segment headers from StartIndex, advancing by segment.Size, until the page ends or
        /// an invalid header is found. A segment that starts a chain while nothing is buffered is
        /// copied and traversed directly. A continuation is traversed only when partial data is
        /// buffered.
        /// </summary>
        private void _SplitDataPageIntoSamples(DataPage dataPage)
        {
            int index = dataPage.StartIndex;
            while (index < dataPage.Length)
            {
                // If there is not enough data to contain a segment, stop.
                // Data is pre-padded with zeros to fill pages, so a segment
                // header with all zeros indicates that no more data remains
                // on this page.
                var segment = new Segment(dataPage.Data, index);
                if (segment.Stream < 1 || segment.Stream > 3 || !segment.IsValid)
                {
                    break;
                }

                // Make sure the data record size isn't crazy high, which should prevent us
                // from going into an infinite loop further down, if we ever read nonsense.
                if (segment.DataSize > _position.PageSize)
                {
                    System.Text.StringBuilder buffer = new System.Text.StringBuilder();
                    buffer.AppendFormat("Trying to create segmentdata with an invalid size: {0}", segment.DataSize);
                    buffer.AppendFormat(" - DataPage={0}, Index={1}", dataPage.Header.PageId, index);
                    throw new SegmentError(buffer.ToString());
                }

                if (_segmentDataBuffer.IsEmpty && segment.Sequence == 0)
                {
                    // If segment is first in sequence, try to assemble sample from one datablock and copy to frame buffer if it fits.
                    var segmentData = new byte[segment.DataSize];
                    Buffer.BlockCopy(dataPage.Data, index + Segment.Length, segmentData, 0, segment.DataSize);
                    _TraverseSegment(segmentData, dataPage.Header.PageId);
                }
                
                if (_segmentDataBuffer.HasData && segment.IsSequence)
                {
                    // Make a copy of the segment data to avoid the reader thread modifying it
                    var segmentData = _segmentDataBuffer.CreateSegmentData(dataPage.Data, index + Segment.Length, segment.DataSize);
                    _TraverseSegment(segmentData, dataPage.Header.PageId);
                }
                index += segment.Size;
            }
        }

        /// <summary>
        /// Reads consecutive samples from a segment's bytes. A sample, or even a header, that runs
        /// past the end is stored in _segmentDataBuffer for the next segment to complete. Example:
        /// with 100 bytes and a first sample of FullSize 60, that sample is added and the other 40
        /// bytes are buffered if the next sample needs more. Errors are logged and rethrown to
        /// _HandleDataPages.
        /// </summary>
        private void _TraverseSegment(byte[] buffer, int pageId)
        {
            try
            {
                var index = 0;
                while (index < buffer.Length)
                {
                    int remaining = buffer.Length - index;
                    if (remaining < Sample.Length)
                    {
                        _segmentDataBuffer.Add(remaining, buffer, index);
                        break;
                    }
                    var sample = new Sample(buffer, index);
                    // A sample larger than a whole page is treated as corrupt data rather than
                    // waited for.
                    if (sample.FullSize > _position.PageSize)
                    {
                        System.Text.StringBuilder state = new System.Text.StringBuilder();
                        state.AppendFormat("Trying to create sample with an invalid size: {0}", sample.FullSize);
                        state.AppendFormat(" - DataPage={0}, Index={1}, Space={2}", pageId, index, remaining);
                        throw new SegmentError(state.ToString());
                    }

                    if (remaining < sample.FullSize)
                    {
                        _segmentDataBuffer.Add(remaining, buffer, index);
                        break;
                    }

                    var frameData = new byte[sample.Size];
                    Buffer.BlockCopy(buffer, index + Sample.Length, frameData, 0, sample.Size);

                    // For video, records the page whose first sample starts at offset 0 of the
                    // buffer.
                    if (_type == PlayerType.Video && _currentPageId != pageId && index == 0)
                    {
                        _currentPageId = pageId;
                    }

                    _AddSample(sample, frameData);

                    // A complete sample has been emitted, so any buffered partial bytes have now
                    // been used.
                    _segmentDataBuffer.Clear();
                    index += sample.FullSize;
                }
            }
            catch (Exception ex)
            {
                _tracer.Debug(_parentId, 4, "_TraverseSegment", "Caught exception: " + ex.Message);
                App.LogToServer(ex);
                throw;
            }
        }

        /// <summary>
        /// Only the first sample this reader enqueues is flagged as first, because _frameNumber is
        /// never reset in this class. A negative position means the queue did not accept the
        /// sample; a sample landing at position 0 raises a discontinuity at _startTime.
        /// </summary>
        private void _AddSample(Sample sample, byte[] frameData)
        {
            var mediaSample = new MediaSample(sample, frameData, _frameNumber == 0);
            int position = _sampleQueue.Enqueue(mediaSample);
            if (position >= 0)
            {
                ++_frameNumber;

                if ((0 == position) && (null != RaiseDiscontinuity))
                {
                    RaiseDiscontinuity(this, new DiscontinuityEventArgs((long)_startTime));
                }
            }
        }
        #endregion
    }

}
