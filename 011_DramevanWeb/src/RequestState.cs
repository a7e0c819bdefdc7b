/*
 * Holds the queue of page numbers outstanding for one session, with every queue access done under
 * one lock. Initialize replaces the queue and session id, Dequeue drops the oldest page, and
 * IsPagePresent checks a page against the current session.
 */
using System.Collections.Generic;

namespace Dramevan.Storage
{
    public class RequestState
    {
            private Queue<int>  _pages          = new Queue<int>();
            private object      _locking        = new object();
            private int         _lastPageNumber = 0;
            private int         _sessionId      = 0;

            // Properties
            public static int Capacity
            {
                get { return 6; }
            }
    
            public int Count
            {
                get { lock (_locking) 
                { 
                    return _pages.Count;    
                } }
            }

            /// <summary>
            /// True only once every queued page has been removed; Capacity plays no part in it.
            /// </summary>
            public bool CanRequestMore
            {
                get 
                { 
                    lock (_locking) 
                    { 
                        return _pages.Count == 0;    
                    }
                }
            }

            public int LastPageNumber
            {
                get { return _lastPageNumber; }
            }

            // Methods
            public void Initialize(int[] pages, int sessionId)
            {
                lock (_locking)
                {
                    _sessionId = sessionId;
                    _pages.Clear();

                    foreach (int page in pages)
                    {
                        _pages.Enqueue(page);
                        _lastPageNumber = page;
                    }
                }
            }

            public void Dequeue()
            {
                lock (_locking)
                {
                    // Dequeuing from an empty queue does nothing rather than throw.
                    if (_pages.Count > 0)
                        _pages.Dequeue();
                }
            }

            public bool IsPagePresent(int sessionId, int pageId)
            {
                lock (_locking)
                {
                    // A page from another session never matches, even when its number is queued.
                    if (sessionId != _sessionId)
                        return false;

                    foreach (int page in _pages)
                    {
                        if (page == pageId)
                            return true;
                    }
                    return false;
                }
            }

            public void Debug()
            {
            }
    }
}
