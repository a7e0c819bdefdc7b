using System;
using System.Runtime.InteropServices;

namespace LORNEBEX
{
	#region Delegates
	public delegate int FedmNewMaxAccessEventDelegate										(
																							int error,				//  @brief error code
																							string maxEvent,
																							string ip,				//	C-string containing IP address of host computer that sent the MAX event
																							uint portNr             //	port number from wich host computer sendt MAX event
																							);
	public delegate void FedmNewMaxKeepAliveEventDelegate									(
																							int error,				//	MAX communication error code
																							uint uiErrorFlags,		//	MAX event error flags
																							uint TableSize,			//	MAX data table size (number of event table items)
																							uint uiTableLength,		//	MAX data table length
																							string ip,				//	C-string containing IP address of host computer that sent the MAX event
																							uint portNr				//	port number from wich host computer sendt MAX event
																							);
	public delegate void FedmNewNotificationDelegate(
		int error,
		byte cmd
	);


	public delegate void FedmNewTagDelegate(
		int error,
		byte cmd
	);


	public delegate void FedmQueueResponseDelegate(
		int error,
		byte[] responseData
	);


	public delegate void FedmSAMResponseDelegate(
		int error,					//	ErrorCode
		byte[] responseData			//	pointer to response data
	);


	public delegate void FedmTclApduResponseDelegate(
		int error,					//	ErrorCode
		byte[] responseData			//	pointer to response data
	);
	#endregion

	#region Classes
	/// <summary>
	/// Wraps a native reader handle held in m_pMaxReader. Every public method passes that handle
	/// through and returns the native result unchanged, so calls made after Dispose receive a null
	/// handle.
	/// </summary>
	public class FedmIscMyAxxessReader_MC : IDisposable
	{
		#region members
		unsafe private FEDM_ISCReaderModule* m_pReader;
		unsafe private FedmIscMyAxxessReader* m_pMaxReader;
		/// <summary>
		/// These handlers are static, so all instances share them: assigning a handler for one
		/// reader replaces the one another reader set.
		/// </summary>
		static private FedmNewMaxAccessEventDelegate m_cbAccessEventDelegate;
		static private FedmNewMaxKeepAliveEventDelegate m_cbKeepAliveEventDelegate;
		/// <summary>
		/// Static fields keep these native-facing delegates reachable for the life of the process,
		/// independent of any instance.
		/// </summary>
		unsafe static private nativeNewMaxAccessEventDelegate m_cbnAccessEventDelegate;
		unsafe static private nativeNewMaxKeepAliveEventDelegate m_cbnKeepAliveEventDelegate;
		#endregion

		#region internal methods
		void ReleaseAll()
		{
			ReleaseNative();
		}
		unsafe void ReleaseNative()
		{
			if (m_pMaxReader != null)
			{
				NativeMethods.deleteMaxReader(m_pMaxReader, 1u);
				// Clearing the pointer makes a repeated Dispose do nothing instead of deleting the
				// native object twice.
				m_pMaxReader = null;
			}
		}
		#endregion

		#region public methods
		unsafe public byte GetIDDLength()
		{
			byte ret = NativeMethods.getiIDDLength(m_pMaxReader);
			return ret;
		}


		unsafe public byte GetIDDFormat()
		{
			byte ret = NativeMethods.getiIDDFormat(m_pMaxReader);
			return ret;
		}


		unsafe public int SetDateFormat(
			byte ucDateType
			)
		{
			int ret = NativeMethods.SetDateFormat(m_pMaxReader, ucDateType);
			return ret;
		}


		unsafe public byte GetDateFormatA()
		{
            byte ret = NativeMethods.getiDateFormat(m_pMaxReader);
			return ret;
		}


		unsafe public int ReadTable(
			uint uiTableID			//	TableID of table which should be read
			)
		{
            int ret = NativeMethods.readTable(m_pMaxReader, uiTableID);
			return ret;
		}


		unsafe public int WriteTables()
		{
            int ret = NativeMethods.writeTables(m_pMaxReader);
			return ret;
		}


		unsafe public int ClearTable(
			uint uiTableID		//	TableID of table which should be cleared
			)
		{
			int ret = NativeMethods.clearTable(m_pMaxReader, uiTableID);
			return ret;
		}


		unsafe public int SerializeTableIn(
			string sFilename,	//	filename string
			uint uiFileType		//	filetype
			)
		{
			sbyte* csFilename;
			// The string is copied as ANSI, so characters outside the system code page do not
			// reach native code as typed. A null string yields a zero pointer.
			System.IntPtr ptrFilename = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sFilename);
			csFilename = (sbyte*)ptrFilename.ToPointer();

			int ret = NativeMethods.serializeTableIn(m_pMaxReader, csFilename, uiFileType);

			// The buffer is freed as soon as the native call returns, so the native side must not
			// keep this pointer.
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrFilename);

			return ret;
		}


		unsafe public int SerializeTableOut(
			uint uiTableID,		//	TableID of table which should be serialized
			string sFilename,		//	filename string
			uint uiFileType		//	filetype
			)
		{
			sbyte* csFilename;
			System.IntPtr ptrFilename = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sFilename);
			csFilename = (sbyte*)ptrFilename.ToPointer();

			int ret = NativeMethods.serializeTableOut(m_pMaxReader, uiTableID, csFilename, uiFileType);

			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrFilename);

			return ret;
		}


		unsafe public int AddTableItem(
			uint uiTableID,		//	TableID of table which should be modified
			string sItem			//	item string
			)
		{
			sbyte* csItem;
			System.IntPtr ptrItem = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sItem);
			csItem = (sbyte*)ptrItem.ToPointer();

			int ret = NativeMethods.addTableItem(m_pMaxReader, uiTableID, csItem);

			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrItem);

			return ret;
		}


		unsafe public int RemoveTableItem(
			uint uiTableID,		//	TableID of table which should be modified
			uint uiIndex			//	Index of item which should be removed
			)
		{
			int ret = NativeMethods.removeTableItem(m_pMaxReader, uiTableID, uiIndex);
			return ret;
		}


		unsafe public int ModifyTableItem(
			uint uiTableID,		//	TableID of table which should be modified
			uint uiIndex,			//	Index of item which should be modified
			string sItem			//	item string
			)
		{
			sbyte* csItem;
			System.IntPtr ptrItem = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sItem);
			csItem = (sbyte*)ptrItem.ToPointer();

			int ret = NativeMethods.modifyTableItem(m_pMaxReader, uiTableID, uiIndex, csItem);

			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrItem);

			return ret;
		}



		unsafe public int StopEventHandler()
		{
            int ret = NativeMethods.stopEventHandler(m_pMaxReader);
            
            return ret;
		}
		#endregion

		#region callbacks
		unsafe static private void cbnKeepAliveEvent(
			int error,				//	MAX communication error code
			uint uiErrorFlags,		//	MAX event error flags
			uint uiTableSize,		//	MAX data table size (number of event table items)
			uint uiTableLength,		//	MAX data table length
			sbyte* cIPAdr,			//	C-string containing IP address of host computer that sent the MAX event
			int iPortNr				//	port number from wich host computer sendt MAX event
			)
		{
			String ip = null;
            // Reads bytes up to the first zero byte and decodes them with the system ANSI code
            // page.
            ip = new string(cIPAdr);
			// The managed handler must be set before the first event arrives, or this call throws
			// NullReferenceException. The cast keeps the bits, so a negative port such as -1
			// arrives as 4294967295.
			m_cbKeepAliveEventDelegate(error, uiErrorFlags, uiTableSize, uiTableLength, ip, (uint)(iPortNr));
		}
		#endregion

		#region IDisposable
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool cleanAll)
		{
			// Both branches end in ReleaseNative, because ReleaseAll does nothing more, so the
			// flag does not change what is freed.
			if (cleanAll) // In this case, Dispose() was called by the user code and we need to clean both native and managed objects
				ReleaseAll();
			else // In this case only the native resources are released
				ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	};
	#endregion
}
