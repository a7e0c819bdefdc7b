// The streaming HTTP reader of the live and playback feeds (missing from the first commit): one GET whose response is
// a run of framed messages. A frame is the command byte, the payload length as a 4-byte little-endian integer, then
// the payload; the server's streamer (HttpResponseStreamer.BeginWrite(byte command, byte[] data, ...)) writes the same.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Dramevan.Utilities
{
    public class Message
    {
        public byte Command;
        public byte[] Payload;

        public Message(byte command, byte[] payload)
        {
            Command = command;
            Payload = payload;
        }

        /// <summary>Reads one frame; null at the end of the stream.</summary>
        public static Message Read(Stream stream)
        {
            var head = ReadFully(stream, 5);
            if (head == null)
                return null;
            var length = BitConverter.ToInt32(head, 1);
            var payload = ReadFully(stream, length);
            if (payload == null)
                throw new EndOfStreamException("The feed ended inside a message.");
            return new Message(head[0], payload);
        }

        public static void Write(Stream stream, byte command, byte[] payload)
        {
            stream.WriteByte(command);
            stream.Write(BitConverter.GetBytes(payload.Length), 0, 4);
            stream.Write(payload, 0, payload.Length);
        }

        private static byte[] ReadFully(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }

    public class AsyncReader
    {
        public delegate bool OnMessage(Message message, Guid readerId);
        public delegate void OnClosed(Exception exception);

        private readonly Guid _id = Guid.NewGuid();
        private HttpWebRequest _request;

        public event OnMessage eMessage;
        public event OnClosed eClosed;

        public Guid Id
        {
            get { return _id; }
        }

        /// <summary>Set before closing: the close's exception is not reported.</summary>
        public bool IsAborting { get; set; }

        /// <summary>Requests <paramref name="uri"/> and hands each message of the response to eMessage until the
        /// response ends or a handler answers false; then the request completes.</summary>
        public IAsyncResult BeginRequest(Uri uri, AsyncCallback callback, object state)
        {
            var result = new AsyncResult(callback, state);
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.AllowReadStreamBuffering = false;
            _request = request;
            ThreadPool.QueueUserWorkItem(_ => Read(request, result));
            return result;
        }

        public void EndRequest(IAsyncResult result)
        {
            AsyncResult.GetResult(result);
        }

        public void Close()
        {
            IsAborting = true;
            var request = _request;
            if (request != null)
                request.Abort();
        }

        private void Read(HttpWebRequest request, AsyncResult result)
        {
            Exception error = null;
            try
            {
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    Message message;
                    while ((message = Message.Read(stream)) != null)
                    {
                        var handler = eMessage;
                        if (handler != null && !handler(message, _id))
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                if (!IsAborting)
                    error = e;
            }
            var closed = eClosed;
            if (closed != null)
                closed(error);
            if (error != null)
                result.Complete(error);
            else
                result.Complete();
        }
    }

    /// <summary>A named trace of one feed object, kept in memory (Silverlight had no console).</summary>
    public class DebugLog
    {
        private readonly string _name;
        private readonly System.Text.StringBuilder _text = new System.Text.StringBuilder();

        public DebugLog(string name)
        {
            _name = name;
        }

        public void WriteLine(string line)
        {
            lock (_text)
                _text.AppendLine(_name + ": " + line);
        }

        public override string ToString()
        {
            lock (_text)
                return _text.ToString();
        }
    }

    /// <summary>Where the feeds report exceptions: unhandled ones go to the server's log, ignored ones to the trace.</summary>
    public static class Application
    {
        public static void UnhandledException(Exception e)
        {
            PrivoVio.App.LogToServer(e);
        }

        public static void IgnoredException(Exception e)
        {
            System.Diagnostics.Debug.WriteLine("Ignored: " + e.Message);
        }
    }

    public static class StreamExtensions
    {
        /// <summary>Reads <paramref name="count"/> bytes at <paramref name="offset"/> and moves the offset past them.</summary>
        public static byte[] ReadBytes(this Stream stream, ref long offset, int count)
        {
            var buffer = new byte[count];
            stream.Position = offset;
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            offset += count;
            return buffer;
        }
    }
}

namespace PrivoVio.Feed.Playback
{
    /// <summary>A bounded queue of pending requests: TryEnqueue refuses when full; Flush takes the newest and drops the rest.</summary>
    public class SyncQueue<T>
    {
        private readonly System.Collections.Generic.Queue<T> _items = new System.Collections.Generic.Queue<T>();
        private readonly int _capacity;

        public SyncQueue(int capacity)
        {
            _capacity = capacity;
        }

        public bool TryEnqueue(T item, int millisecondsTimeout)
        {
            lock (_items)
            {
                if (_items.Count >= _capacity)
                    return false;
                _items.Enqueue(item);
                return true;
            }
        }

        public bool Flush(out T item)
        {
            lock (_items)
            {
                item = default(T);
                if (_items.Count == 0)
                    return false;
                while (_items.Count > 0)
                    item = _items.Dequeue();
                return true;
            }
        }
    }
}
