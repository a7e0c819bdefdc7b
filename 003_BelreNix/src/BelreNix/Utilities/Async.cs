/*
 * Implements a minimal IAsyncResult whose completion is signalled by calling one of the Complete
 * overloads, which record a result or an exception and then run the caller's callback. A consumer
 * then calls GetResult, which returns the stored result or rethrows the stored exception wrapped
 * in AsyncException, and GetOriginal peels those wrappers off again. There is no wait handle, so
 * the callback or polling IsCompleted is the only way to learn of completion.
 */
using System;
using System.Threading;

namespace BelreNix.Utilities
{
    public class AsyncException : System.Exception
    {
        public static void Throw(System.Exception exception)
        {
            throw new AsyncException(exception);
        }

        /// <summary>
        /// Example: an AsyncException wrapping another AsyncException that wraps an IOException
        /// yields the IOException; an argument that is not an AsyncException comes back unchanged,
        /// and null yields null.
        /// </summary>
        public static System.Exception GetOriginal(System.Exception exception)  
        /* sweep down nested exceptions, the original is probably the last */
        {
            AsyncException e;
            while ((e = exception as AsyncException) != null)
                exception = e.InnerException;
            return exception;
        }

        public AsyncException() : base() {}
        public AsyncException(string message) : base(message) {}
        public AsyncException(string message, System.Exception innerException) : base(message, innerException) {}
        public AsyncException(System.Exception innerException) : base(null, innerException) {}
    }

    public class AsyncResult : IAsyncResult 
    {
        protected AsyncCallback _callback;
        protected object _state;
        protected object _result;
        protected bool _complete;
        protected Exception _exception;

        /// <summary>
        /// Only an AsyncResult or a subclass can be passed, since anything else fails the cast.
        /// Calling before completion throws instead of blocking, and a stored exception is rethrown
        /// wrapped, so callers unwrap it with GetOriginal.
        /// </summary>
        public static object GetResult(IAsyncResult result)
        {
            AsyncResult ar = (AsyncResult)result;
            if( !ar._complete )
                throw new Exception("Async operation not complete.");

            if( ar._exception != null )
            {
                AsyncException.Throw(ar._exception);

                return null;
            }
            else
                return ar._result;
        }
        
        public AsyncResult(AsyncCallback callback, object state)
        {
            _complete = false;
            _callback = callback;
            _state = state;
        }

        /// <summary>
        /// Runs the callback outside the lock. An exception from the callback is swallowed and
        /// shows up as a false return instead of reaching whoever completed the operation.
        /// </summary>
        protected bool _Complete()
        {
            try
            {
                if( _callback != null )
                    _callback(this);
                return true;
            }
            catch(Exception)
            {
            }
            return false;
        }

        public object AsyncState
        {
            get { return _state; }
        }

        public System.Threading.WaitHandle AsyncWaitHandle
        {
            get { throw new NotSupportedException(); }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted
        {
            get { return _complete; }
        }

        /// <summary>
        /// The lock makes completion one-shot. Of concurrent or repeated Complete calls, only the
        /// first sets the flag and fires the callback, and the later ones return false.
        /// </summary>
        public bool Complete()
        {
            lock (this)
            {
                if( _complete )
                    return false;

                _complete = true;
            }
            return _Complete();
        }

        public bool Complete(object result)
        {
            lock (this)
            {
                if( _complete )
                    return false;

                _result = result;
                _complete = true;
            }
            return _Complete();
        }

        public bool Complete(Exception exception)
        {
            lock (this)
            {
                if( _complete )
                    return false;

                _exception = exception;
                _complete = true;
            }
            return _Complete();
        }
    }

    public class AsyncResult<ARG> : AsyncResult
    {
        protected ARG _arg;

        public AsyncResult(ARG arg, AsyncCallback callback, object state)
        : base(callback, state)
        {
            _arg = arg;
        }

        public ARG Argument 
        { 
            get { return _arg; }
        }
    }
}
