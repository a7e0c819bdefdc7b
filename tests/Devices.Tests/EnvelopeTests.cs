using System;
using System.Runtime.InteropServices;
using jalderia.invocation;
using Xunit;

namespace Devices.Tests
{
    public class EnvelopeTests
    {
        delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
        delegate uint RefFn(IntPtr self);
        delegate Guid SchemaFn(IntPtr self);

        [Fact]
        public void AnEnvelopeOfTheHostGivesItsSchemaThroughInterop()
        {
            // a native envelope: a vtable of IUnknown and Schema, reached through a runtime wrapper
            Guid schema = new Guid("6f1d2b3a-8c4e-4d5f-9a6b-7c8d9e0f1a22");
            Delegate[] fns = { (QueryInterfaceFn)((IntPtr s, ref Guid iid, out IntPtr p) => { p = s; return 0; }),
                (RefFn)(s => 1), (RefFn)(s => 1), (SchemaFn)(s => schema) };
            IntPtr vtbl = Marshal.AllocHGlobal(IntPtr.Size * fns.Length), obj = Marshal.AllocHGlobal(IntPtr.Size);
            for (int i = 0; i < fns.Length; i++)
                Marshal.WriteIntPtr(vtbl, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(fns[i]));
            Marshal.WriteIntPtr(obj, vtbl);

            IEnvelope envelope = (IEnvelope)Marshal.GetObjectForIUnknown(obj);

            Assert.Equal(schema, envelope.Schema());
            Marshal.ReleaseComObject(envelope);
            GC.KeepAlive(fns);
        }
    }
}
