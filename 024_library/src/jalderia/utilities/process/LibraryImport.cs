/*
 * Binds delegate fields to functions exported by a library named at run time. Initialize first
 * loads the library, through Kernel32 on Windows or as a managed assembly on Unix, then scans the
 * target's fields for LibraryImportAttribute and assigns each one a delegate. On Unix the delegate
 * comes from a static method of the assembly's Exports type; otherwise it is built from the export
 * address.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel;

namespace jalderia.utilities.process
{
    /// <summary>
    /// Allowed only on fields, at most once per field; Name is the export or method name that field
    /// is bound to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple=false)]
    public class LibraryImportAttribute : Attribute
    {
        protected String _name;
        public LibraryImportAttribute(String name)
        {
            _name = name;
        }

        public String Name
        {
            set { _name = value; }
            get { return _name; }
        }
    }

    public class LibraryImport
    {
        [DllImport("Kernel32")]
        protected static extern IntPtr LoadLibrary(String lib);

        [DllImport("Kernel32")]
        protected static extern bool FreeLibrary(IntPtr handle);

        [DllImport("Kernel32")]
        protected static extern IntPtr GetProcAddress(IntPtr handle, String name);

        protected IntPtr _handle;
        protected Assembly _managed; // the engine stand-ins are managed assemblies: no Kernel32 off Windows

        protected void _LoadLibrary(String lib)
        {
            // One library per instance: a second native load throws. Only the Kernel32 path sets
            // _handle.
            if (IntPtr.Zero != _handle)
            {
                throw new InvalidOperationException();
            }
            // On Unix the name is resolved against the application base directory and the result
            // is loaded as a managed assembly.
            if (Environment.OSVersion.Platform == PlatformID.Unix) { _managed = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lib)); return; }
            _handle = LoadLibrary(lib);
            if (IntPtr.Zero == _handle)
            {
                Int32 hr = Marshal.GetHRForLastWin32Error();
                Win32Exception cLastError = new Win32Exception(hr);
                Marshal.ThrowExceptionForHR(hr);
            }
        }

        protected void _LoadFunctions(Object o, BindingFlags flags)
        {
            // Only fields matching the given flags are scanned, and attributes inherited by the
            // field type count too.
            foreach (FieldInfo fi in o.GetType().GetFields(flags))
            {
                foreach (LibraryImportAttribute li in fi.GetCustomAttributes(typeof(LibraryImportAttribute), true))
                {
                    _AssignFunction(o, fi, li.Name);
                }
            }
        }

        protected void _AssignFunction(Object o, FieldInfo fi, String name)
        {
            // Looks up the Exports type, which throws if it is absent, then the named method; the
            // field's delegate type must match that method's signature.
            if (_managed != null) { fi.SetValue(o, Delegate.CreateDelegate(fi.FieldType, _managed.GetType("Exports", true).GetMethod(name))); return; }
            IntPtr iFunction = GetProcAddress(_handle, name);
            if (IntPtr.Zero == iFunction)
            {
                Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
            }
            // Wraps the raw export address as a delegate of the field's declared type.
            Delegate fnFunc = Marshal.GetDelegateForFunctionPointer(iFunction, fi.FieldType);
            fi.SetValue(o, fnFunc);
        }

        /// <summary>
        /// The order matters: _AssignFunction reads _handle or _managed, which only _LoadLibrary
        /// sets.
        /// </summary>
        protected void Initialize(Object o, String lib, BindingFlags flags)
        {
            _LoadLibrary(lib);
            _LoadFunctions(o, flags);        
        }

        ~LibraryImport()
        {
            
        }

    }
}
