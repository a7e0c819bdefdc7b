/*
 * Binds the delegate-typed fields of a caller's object to functions exported by a library named at
 * run time. Initialize first loads the library, then scans the object's fields for
 * LibraryImportAttribute and assigns each field a delegate for the export it names. On Unix the
 * name is loaded as a managed assembly from the application base directory, and each delegate
 * wraps a static method of its Exports type. On other platforms the native loader and
 * GetProcAddress are used, and a failure is raised as the nested Exception carrying the
 * GetLastError code.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;


namespace Interop.Core
{
    public class LibraryImport
    {
        /// <summary>
        /// This nested exception hides System.Exception inside this class and carries only the
        /// numeric error code, with no message.
        /// </summary>
        public class Exception : System.Exception
        {
            protected uint _err = 0;
            public Exception(uint err)
                : base()
            {
                _err = err;
            }
            public uint Error
            {
                get { return _err; }
            }
        }

        [DllImport("Kernel32", EntryPoint = "LoadLibrary")]
        protected static extern IntPtr LoadLibrary(string lib);
        [DllImport("Kernel32", EntryPoint = "FreeLibrary")]
        protected static extern bool FreeLibrary(IntPtr handle);
        [DllImport("Kernel32", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi)]
        protected static extern IntPtr GetProcAddress(IntPtr handle, string name);
        [DllImport("Kernel32", EntryPoint = "GetLastError")]
        protected static extern uint GetLastError();

        /// <summary>
        /// _handle stays zero until a native load succeeds; a nonzero value makes any later
        /// _LoadLibrary call throw.
        /// </summary>
        protected IntPtr _handle = IntPtr.Zero;
        protected Assembly _managed; // the engine stand-ins are managed assemblies: no Kernel32 off Windows

        protected void ThrowLastError()
        {
            throw new Exception(GetLastError());
        }
        protected void _LoadLibrary(string lib)
        {
            if (IntPtr.Zero != _handle)
            {
                throw new System.InvalidOperationException();
            }
            // Setting _managed is what sends _AssignFunction down the reflection path instead of
            // GetProcAddress.
            if (Environment.OSVersion.Platform == PlatformID.Unix) { _managed = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lib)); return; }
            _handle = LoadLibrary(lib);
            if (IntPtr.Zero == _handle)
            {
                ThrowLastError();
            }
        }
        protected void _LoadFunctions(object o, BindingFlags flags)
        {
            foreach (FieldInfo f in o.GetType().GetFields(flags))
            {
                // Inherited attributes are included. A field with several LibraryImportAttribute
                // entries is assigned once per entry, so the last entry wins.
                object[] attr = f.GetCustomAttributes(typeof(LibraryImportAttribute), true);
                foreach (LibraryImportAttribute d in attr)
                {
                    this._AssignFunction(o, f, d.Name);
                }
            }
        }
        protected void _AssignFunction(object o, FieldInfo fi, string name)
        {
            // GetType with throwOnError true raises an exception when no Exports type exists.
            // GetMethod returns null for an unknown name, and CreateDelegate then throws.
            if (_managed != null) { fi.SetValue(o, Delegate.CreateDelegate(fi.FieldType, _managed.GetType("Exports", true).GetMethod(name))); return; }
            IntPtr fn = GetProcAddress(_handle, name);
            if (IntPtr.Zero == fn)
            {
                ThrowLastError();
            }
            // The field's declared delegate type fixes the signature that calls through the native
            // pointer are marshalled with.
            Delegate d = Marshal.GetDelegateForFunctionPointer(fn, fi.FieldType);
            fi.SetValue(o, d);
        }
        protected void Initialize(object o, string lib, BindingFlags flags)
        {
            // The order matters: functions can only be resolved once the handle or the assembly
            // exists.
            _LoadLibrary(lib);
            _LoadFunctions(o, flags);
        }
        ~LibraryImport()
        {
        }
    }

}
