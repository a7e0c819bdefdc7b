using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Web;

namespace Dramevan.Web.Feed
{
    /// <summary>
    /// Writes the messages of a feed into one long HTTP response: each message is the command byte, the payload length as
    /// a 4-byte little-endian integer and the payload (what the players' message reader reads). BeginWrite queues a
    /// message; the request's thread writes the queue out in Run until the streamer is closed or the client goes away.
    /// </summary>
    public class HttpResponseStreamer
    {
        private readonly HttpResponse _response;
        private readonly BlockingCollection<WriteResult> _queue = new BlockingCollection<WriteResult>();
        private volatile bool _closing;

        public HttpResponseStreamer(HttpResponse response)
        {
            _response = response;
            _response.BufferOutput = false;
            _response.ContentType = "application/octet-stream";
        }

        public int QueueCount
        {
            get { return _queue.Count; }
        }

        public bool Closing
        {
            get { return _closing; }
        }

        public IAsyncResult BeginWrite(byte command, byte[] data, AsyncCallback callback, object state)
        {
            var result = new WriteResult(command, data, callback, state);
            if (_closing)
                throw new ObjectDisposedException("HttpResponseStreamer");
            _queue.Add(result);
            return result;
        }

        public void EndWrite(IAsyncResult result)
        {
            var write = (WriteResult)result;
            write.AsyncWaitHandle.WaitOne();
            if (write.Error != null)
                throw write.Error;
        }

        public void Flush()
        {
            if (!_closing)
                _response.Flush();
        }

        public void Close()
        {
            if (_closing)
                return;
            _closing = true;
            _queue.CompleteAdding();
        }

        /// <summary>Writes the queued messages until Close (and the queue is written) or until the client disconnects.</summary>
        public void Run()
        {
            WriteResult write;
            while (_queue.TryTake(out write, Timeout.Infinite))
            {
                try
                {
                    var output = _response.OutputStream;
                    output.WriteByte(write.Command);
                    output.Write(BitConverter.GetBytes(write.Data.Length), 0, 4);
                    output.Write(write.Data, 0, write.Data.Length);
                    _response.Flush();
                }
                catch (Exception e)
                {
                    write.Error = e;
                    Close();
                }
                write.Complete();
                if (!_response.IsClientConnected)
                    Close();
            }
        }

        private class WriteResult : IAsyncResult
        {
            private readonly AsyncCallback _callback;
            private readonly ManualResetEvent _done = new ManualResetEvent(false);

            public readonly byte Command;
            public readonly byte[] Data;
            public Exception Error;

            public WriteResult(byte command, byte[] data, AsyncCallback callback, object state)
            {
                Command = command;
                Data = data;
                _callback = callback;
                AsyncState = state;
            }

            public object AsyncState { get; private set; }

            public WaitHandle AsyncWaitHandle
            {
                get { return _done; }
            }

            public bool CompletedSynchronously
            {
                get { return false; }
            }

            public bool IsCompleted { get; private set; }

            public void Complete()
            {
                IsCompleted = true;
                _done.Set();
                if (_callback != null)
                    _callback(this);
            }
        }
    }
}
