/*
 * Wraps native reference-counted objects. Library exposes the native query-interface,
 * add-reference and release functions as delegate fields tagged with their export names, and Base
 * holds one native pointer plus the Library whose functions manage its count. Disposal or
 * finalization releases the pointer once. ThrowFailed turns negative HRESULT codes into exceptions
 * and is called after native calls throughout the program.
 */
using System;

using System.Security;
using System.Runtime.InteropServices;

using jalderia;

namespace Interop.Core
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class LibraryImportAttribute : Attribute
    {
        protected string _name;

        public LibraryImportAttribute(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } set { _name = value; } }
    }

    public class Library : LibraryImport
    {
        public delegate int tFn_QueryInterface(IntPtr pUnknown, ref Guid iid, out IntPtr pInterface);

        public delegate int tFn_Addref(IntPtr p);

        public delegate int tFn_Release(IntPtr p);

        [LibraryImport("Base_QueryInterface")]
        protected tFn_QueryInterface _fnQueryInterface;

        [LibraryImport("Base_Addref")]
        protected tFn_Addref _fnAddref;

        [LibraryImport("Base_Release")]
        protected tFn_Release _fnRelease;

        public tFn_QueryInterface QueryInterface
        {
            get { return _fnQueryInterface; }
        }

        public tFn_Addref Addref
        {
            get { return _fnAddref; }
        }

        public tFn_Release Release
        {
            get { return _fnRelease; }
        }
    }

    public class Base : IDisposable
    {
        public const int S_OK = 0;
        public const int S_FALSE = 1;
        public const int E_UNEXPECTED = unchecked((int)0x8000FFFF);

        protected Library _dll;
        protected IntPtr _ptr;

        public Library Library
        {
            get { return _dll; }
        }

        /// <summary>
        /// Only negative values throw, so S_OK (0) and S_FALSE (1) pass, while E_UNEXPECTED,
        /// 0x8000FFFF, is negative as an int and throws.
        /// </summary>
        public static void ThrowFailed(int hr)
        {
            if (0 > hr)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }

        /// <summary>
        /// Hands out the raw pointer without adding a reference, so it is valid only while this
        /// Base still holds it.
        /// </summary>
        public static implicit operator IntPtr(Base b)
        {
            return b._ptr;
        }

        internal Base(Library dll)
        {
            _dll = dll;
        }

        /// <summary>
        /// Takes over the caller's reference without calling Addref.
        /// </summary>
        internal Base(Library dll, IntPtr ptr)
        {
            _dll = dll;
            _Attach(ptr);
        }

        /// <summary>
        /// attach true takes over the caller's reference; false keeps the pointer and adds its own
        /// reference, so the caller still owns one.
        /// </summary>
        internal Base(Library dll, IntPtr ptr, bool attach)
        {
            _dll = dll;

            if (true == attach)
            {
                _Attach(ptr);
            }
            else
            {
                _ptr = ptr;
                _dll.Addref(_ptr);
            }
        }

        /// <summary>
        /// The copy shares the pointer with its own reference; a zero pointer stays zero and gets
        /// no Addref.
        /// </summary>
        internal Base(Base b)
        {
            _dll = b._dll;

            if (IntPtr.Zero != b._ptr)
            {
                _ptr = b._ptr;
                _dll.Addref(_ptr);
            }
        }

        ~Base()
        {
            Dispose();
        }

        /// <summary>
        /// Zeroing the pointer under the lock means a second Dispose, or the finalizer after
        /// Dispose, releases nothing.
        /// </summary>
        protected void _Dispose()
        {
            lock (this)
            {
                if (IntPtr.Zero != _ptr)
                {
                    _dll.Release(_ptr);
                    _ptr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Any pointer already held is released before the new one is stored, and the new one gets
        /// no added reference.
        /// </summary>
        protected void _Attach(IntPtr ptr)
        {
            lock (this)
            {
                if (IntPtr.Zero != _ptr)
                {
                    _dll.Release(_ptr);
                    _ptr = IntPtr.Zero;
                }

                _ptr = ptr;
            }
        }

        #region IDisposable Members

        public virtual void Dispose()
        {
            _Dispose();
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
