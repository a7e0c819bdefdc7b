/*
 * Wraps a native function-unit object reached through m_pFU, passing each call on to a Module1
 * routine and returning its integer result as an int status. Methods that take a string id copy it
 * into unmanaged ANSI memory for the call and release it with Marshal.FreeHGlobal afterwards.
 * Byte-array data is copied between managed arrays and a native buffer obtained from gq. Dispose
 * follows the standard dispose pattern.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
namespace LORNEBEX
{
    public partial class FEDM_ISCFunctionUnit_MC : IDisposable
    {
        // Fields

        public int m_iHandle;

        /// <summary>
        /// Passed as the first argument to every Module1 call here, so it must point to a live
        /// native object before any of those methods run.
        /// </summary>
        public unsafe FEDM_ISCFunctionUnit* m_pFU;

        // Methods

        public unsafe string GetLibVersion()
        {
            string text = null;
            // new string(sbyte*) copies the null-terminated bytes at that address into a new
            // managed string.
            text = new string(Module1.gb((FEDM_Base*)Module1.ge(m_pFU)));
            string result = text;
            return result;
        }

        public unsafe int GetLastError()
        {
            return (int)Module1.gg(m_pFU);
        }

        public unsafe int GetLastStatus()
        {
            return (int)Module1.gh(m_pFU);
        }

        public unsafe int SetFUType(int iFUType)
        {
            return (int)Module1.gd(m_pFU, iFUType);
        }

        public unsafe int GetFUType()
        {
            return (int)Module1.gc(m_pFU);
        }

        public unsafe int SendProtocol(byte cmd)
        {
            return (int)Module1.gf(m_pFU, cmd);
        }

        /// <summary>
        /// On success, data holds exactly iDataBufLen bytes copied from the native buffer. If gm
        /// returns a nonzero code, data is a zero-filled array and that code is returned. If gq
        /// yields null, data is null and -119 is returned.
        /// </summary>
        public unsafe int GetData(string id, out byte[] data, int iDataBufLen)
        {
            int index;
            byte* ptrData;
            int result;
            int iError;
            // The id is copied as a null-terminated ANSI string into unmanaged memory so native
            // code can read it, and only Marshal.FreeHGlobal releases it.
            IntPtr idp = Marshal.StringToHGlobalAnsi(id);
            sbyte* pid = (sbyte*)idp.ToPointer();
            ptrData = (byte*)Module1.gq((uint)iDataBufLen);
            if (ptrData == null)
            {
                data = null;
                result = -119;
            }
            else
            {

                // The array is created before the call so the out parameter is assigned on every
                // path, even when gm fails.
                data = new byte[iDataBufLen];
                iError = Module1.gm(m_pFU, pid, ptrData, iDataBufLen);
                if (iError != 0)
                {
                    Marshal.FreeHGlobal(idp);
                    Module1.gp((void*)ptrData);
                    result = iError;
                }
                else
                {

                    // Copies byte by byte; with iDataBufLen 4, offsets 0 to 3 are read.
                    for (index = 0; index < iDataBufLen; index++)
                    {
                        data[index] =
                            *((byte*)(((IntPtr)ptrData) + index));
                    }
                    Marshal.FreeHGlobal(idp);
                    Module1.gp((void*)ptrData);
                    result = iError;
                }
            }
            return result;
        }

        /// <summary>
        /// The C# type of data (long, uint, byte, bool or byte buffer) picks which gn overload
        /// receives the value.
        /// </summary>
        public unsafe int SetData(string id, long data)
        {
            int result;
            int iError;
            IntPtr idp = Marshal.StringToHGlobalAnsi(id);
            sbyte* pid = (sbyte*)idp.ToPointer();
            iError = Module1.gn(m_pFU, pid, data);
            Marshal.FreeHGlobal(idp);
            result = iError;
            return result;
        }

        public unsafe int SetData(string id, uint data)
        {
            int result;
            int iError;
            IntPtr idp = Marshal.StringToHGlobalAnsi(id);
            sbyte* pid = (sbyte*)idp.ToPointer();
            iError = Module1.gn(m_pFU, pid, data);
            Marshal.FreeHGlobal(idp);
            result = iError;
            return result;
        }

        public unsafe int SetData(string id, ref byte[] data, int bufLen)
        {
            int index;
            int iError;
            byte* ptrData;
            IntPtr idp;
            sbyte* pid;

            idp = Marshal.StringToHGlobalAnsi(id);
            pid = (sbyte*)idp.ToPointer();
            ptrData = (byte*)Module1.gq((uint)bufLen);
            // data must hold at least bufLen elements, or indexing throws
            // IndexOutOfRangeException.
            for (index = 0; index < bufLen; index++)
            {
                *(byte*)(ptrData + index) = data[index];
            }
            // The length goes with the buffer pointer because the native side gets no array
            // bounds.
            iError = Module1.gn(m_pFU, pid, ptrData, bufLen);
            Marshal.FreeHGlobal(idp);
            Module1.gp((void*)ptrData);
            return iError;
        }

        public unsafe int SetData(string id, byte data)
        {
            int result;
            int iError;
            IntPtr idp = Marshal.StringToHGlobalAnsi(id);
            sbyte* pid = (sbyte*)idp.ToPointer();
            iError = Module1.gn(m_pFU, pid, data);
            Marshal.FreeHGlobal(idp);
            result = iError;
            return result;
        }

        public unsafe int SetData(string id, bool data)
        {
            int result;
            int iError;
            IntPtr idp = Marshal.StringToHGlobalAnsi(id);
            sbyte* pid = (sbyte*)idp.ToPointer();
            iError = Module1.gn(m_pFU, pid, data);
            Marshal.FreeHGlobal(idp);
            result = iError;
            return result;
        }

        public int GetHandle()
        {
            return m_iHandle;
        }

        public unsafe int DelChild(int outNr)
        {
            return (int)Module1.gl(m_pFU, outNr);
        }

        /// <summary>
        /// Only the disposing path calls jo; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.jo();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Stops a finalizer from running for an object already cleaned up through Dispose.
            GC.SuppressFinalize(this);
        }
	}
}
