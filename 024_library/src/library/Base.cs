using System;
using System.Runtime.InteropServices;

#if IXROTOR
namespace ixroTor.Core
#else
namespace AudioCapture.Core
#endif
{
    public delegate void FnOnResult(Base pResult);

    public class Base : IDisposable
    {
        public const int S_OK = 0;
        public const int S_FALSE = 1;
        public const int E_UNEXPECTED = unchecked((int)0x8000FFFF);

        protected Library _dll;
        protected IntPtr _ptr;

        public static void ThrowFailed(int hr)
        {
            if (0 > hr)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }
        
        internal Base(Library dll)
        {
            this._dll = dll;
        }


        internal Base(Library dll, IntPtr ptr)
        {
            this._dll = dll;
            _Attach(ptr);
        }

        internal Base(Library dll, IntPtr ptr, bool attach)
        {
            this._dll = dll;

            if (attach == true)
            {
                _Attach(ptr);
            }
            else
            {
                _ptr = ptr;
                _dll.Addref(_ptr);
            }
        }

        internal Base(Library dll, string text, bool attach)
        {
            this._dll = dll;
        }

        internal Base(Base b)
        {
            this._dll = b._dll;
            if (IntPtr.Zero != b._ptr)
            {
                _ptr = b._ptr;
                _dll.Addref(_ptr);
            }
        }

        ~Base()
        {
            this.Dispose();
        }

        protected void _Dispose()
        {
            lock (this)
            {
                if (_ptr != IntPtr.Zero)
                {
                    _dll.Release(_ptr);
                    _ptr = IntPtr.Zero;
                }
            }
        }

        protected void _Attach(IntPtr ptr)
        {
            lock(this)
            {
                if (_ptr != IntPtr.Zero)
                {
                    _dll.Release(_ptr);
                    _ptr = IntPtr.Zero;
                }
                _ptr = ptr;
            }
        }

        public virtual void Dispose()
        {
            _Dispose();
            GC.SuppressFinalize(this);
        }

        public Library Library
        {
            get { return _dll; }
        }

        public static implicit operator IntPtr(Base b)
        {
            return b._ptr;
        }

    }
}
