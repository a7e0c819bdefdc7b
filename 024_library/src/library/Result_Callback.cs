using System;
using System.Collections.Generic;
using System.Diagnostics;

#if IXROTOR
namespace ixroTor.Core
#else
namespace AudioCapture.Core
#endif
{
    class ResultCallback
    {
        private static Dictionary<Library.tFnOnResult, ResultCallback> _pending = 
            new Dictionary<Library.tFnOnResult, ResultCallback>();
        private static Dictionary<Library.tFnOnCompleteCallback, ResultCallback> _pendingComplete =
            new Dictionary<Library.tFnOnCompleteCallback, ResultCallback>();
        private Base _delegate;
        private FnOnResult _fnDelegate;
        private Library.tFnOnResult _fnResultCallback;

        private FnOnCompleteCallback _fnDelegateComplete;
        private Library.tFnOnCompleteCallback _fnResultCompleteCallback;

        internal ResultCallback(Base oDelegate, FnOnResult fnDelegate)
        {
            this._delegate = oDelegate;
            this._fnDelegate = fnDelegate;
            _fnResultCallback = OnResult;
            lock (_pending)
            {
                _pending.Add(_fnResultCallback, this);
            }
        }

        internal ResultCallback(Base oDelegate, FnOnCompleteCallback fnDelegate)
        {
            this._delegate = oDelegate;
            this._fnDelegateComplete = fnDelegate;
            _fnResultCompleteCallback = OnResultComplete;
            lock (_pendingComplete)
            {
                _pendingComplete.Add(_fnResultCompleteCallback, this);
            }
        }

        private int OnResult(IntPtr pResult)
        {
            try
            {
                if (null == _fnDelegate)
                {
                    return 1;
                }

                Base pCallback = new Base(_delegate.Library, pResult, false);
                _fnDelegate(pCallback);
                return Base.S_OK;
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("ResultCallback::OnResult()::Failed");
                Trace.WriteLine("Exception: " + Ex.Message);
                Trace.WriteLine(Ex.StackTrace);
            }
            finally
            {
                lock (_pending)
                {
                    _pending.Remove(_fnResultCallback);
                }
            }
            return -1;
        }

        private int OnResultComplete(string text)
        {
            try
            {
                if (null == _fnDelegateComplete)
                {
                    return 1;
                }

                _fnDelegateComplete(text);
                return Base.S_OK;
            }
            catch (Exception Ex)
            {
                Trace.WriteLine("ResultCallback::OnResult()::Failed");
                Trace.WriteLine("Exception: " + Ex.Message);
                Trace.WriteLine(Ex.StackTrace);
            }
            finally
            {
                lock (_pendingComplete)
                {
                    _pendingComplete.Remove(_fnResultCompleteCallback);
                }
            }
            return -1;
        }

        public static implicit operator Library.tFnOnResult(ResultCallback t)
        {
            return t._fnResultCallback;
        }
    }
}
