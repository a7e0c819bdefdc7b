// Joined from 003_BelreNix (Zalrevel_UnitTests/Helpers/ReaderHelper.cs), the WPF port of this viewer, under the namespace this code names.
using System; // DateTime
using System.Collections.Generic;
using Dramevan.Utilities;  // AsyncReader

namespace PrivoVio.Helpers
{
    public class ReaderHelper
    {
        AsyncReader.OnMessage _OnMessage;
        int _parentId;
        private Dictionary<System.Guid, Connection> _connections = new Dictionary<System.Guid, Connection>();
        private int _maxSeconds = 10;

        public ReaderHelper(AsyncReader.OnMessage OnMessage,int parentId)
        {
            _OnMessage = OnMessage;
            _parentId = parentId;
        }

        public AsyncReader AllocateConnection()
        {
            var reader = new AsyncReader();
            lock (_connections)
            {
                _connections.Add(reader.Id, new Connection(reader, _OnMessage));
            }

            return reader;
        }

        public void ReleaseConnection(Guid readerId)
        {
            Connection connection = null;

            lock (_connections)
            {
                if (_connections.TryGetValue(readerId, out connection))
                {
                    _connections.Remove(readerId);
                }
            }

            if (connection != null)
                connection.Release(_OnMessage);

            KillInactiveConnections();

        }

        public void CleanupConnections()
        {
            lock (_connections)
            {
                foreach (var r in _connections)
                {
                    r.Value.Release(_OnMessage);
                }
                _connections.Clear();
            }
        }

        private void KillInactiveConnections()
        {
            List<AsyncReader> remove = new List<AsyncReader>();
            lock (_connections)
            {
                foreach (var r in _connections)
                {
                    if (r.Value.HasTimedout(_maxSeconds))
                    {
                        remove.Add(r.Value.Reader);
                    }
                }
                foreach (var r in remove)
                {
                    _connections.Remove(r.Id);
                }
            }

            foreach (var r in remove)
            {
                r.IsAborting = true;
                r.Close();
                r.eMessage -= _OnMessage;
            }
        }

        /// <summary>
        /// Nested class for storing Reader together with timestamp
        /// </summary>
        private class Connection
        {
            private AsyncReader _reader;
            private DateTime _datetime;

            public AsyncReader Reader
            {
                get { return _reader; }
            }

            public Connection(AsyncReader reader,AsyncReader.OnMessage OnMessage)
            {
                _reader = reader;
                Activate(OnMessage);
            }

            public void Release(AsyncReader.OnMessage OnMessage)
            {
                _reader.eMessage -= OnMessage;
                _reader.Close();
            }

            public void Activate(AsyncReader.OnMessage OnMessage)
            {
                _reader.eMessage += OnMessage;
                _datetime = DateTime.Now;
            }

            public bool HasTimedout(int maxSeconds)
            {
                return  (DateTime.Now - _datetime).TotalSeconds > maxSeconds;
            }
        }
    }
}
