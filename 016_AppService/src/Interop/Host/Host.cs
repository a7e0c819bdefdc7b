/*
 * Loads a native host module and creates the bootstrapper and command encoder objects through its
 * class-object export. The first Host created becomes Host.Default, which DirectoryDevice uses for
 * every command encoder, so a Host must exist before any device command is encoded.
 */
using System;

using System.Security;
using System.Reflection;
using System.Runtime.InteropServices;

using Interop.Core;

namespace Interop.Host
{
    public class Host : LibraryImport
    {
        public delegate int tFn_GetClassObject(ref Guid cid, ref Guid iid, out BaseInterface unknown);

        protected static Guid iidBootstrapper = new Guid("99b0fdf2-865b-480b-8a58-75f8c51e5e18");
        protected static Guid cidBootstrapper = new Guid("6581f165-703d-4fc2-a17e-f18cd665055e");

        protected static Guid iidCommandEncoder = new Guid("99298042-c9b1-4148-a3e5-ed9f3f2c5b97");
        protected static Guid cidCommandEncoder = new Guid("35c0cbd0-6a09-43ec-a3bf-04cf2ff986ec");

        [LibraryImport("DllGetClassObject")]
        protected tFn_GetClassObject _fnGetClassObject;

        public tFn_GetClassObject GetClassObject { get { return _fnGetClassObject; } }

        public static Host Create(string file)
        {
            // A null file picks the module by pointer size: 8 bytes selects the 64-bit module,
            // anything else the 32-bit one.
            if (null == file)
            {
                if (8 == IntPtr.Size)
                {
                    file = "simHost64.dll";
                }
                else
                {
                    file = "simHost32.dll";
                }
            }

            Host host = new Host();
            // The binding flags cover non-public instance members, which include the protected
            // _fnGetClassObject field.
            host.Initialize(host, file, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

            // Only the first host becomes Default; later calls return new hosts but leave Default
            // unchanged.
            if (null == _default)
            {
                _default = host;
            }

            return host;
        }

        protected static Host _default = null;

        public static Host Default
        {
            get { return _default; }
        }

        public static Host Create()
        {
            if (null == _default)
            {
                _default = Create(null);
            }

            return _default;
        }

        /// <summary>
        /// Each factory passes a fixed class and interface Guid pair to the export, throws on a
        /// negative result and casts the returned object.
        /// </summary>
        public IBootstrapper CreateBootstrapper()
        {
            BaseInterface unknown = null;
            Base.ThrowFailed(GetClassObject(ref cidBootstrapper, ref iidBootstrapper, out unknown));
            return (IBootstrapper)(unknown);
        }

        public jalderia.invocation.ICommandEncoder CreateCommandEncoder()
        {
            BaseInterface unknown = null;
            Base.ThrowFailed(GetClassObject(ref cidCommandEncoder, ref iidCommandEncoder, out unknown));
            return (jalderia.invocation.ICommandEncoder)(unknown);
        }
    }
}
