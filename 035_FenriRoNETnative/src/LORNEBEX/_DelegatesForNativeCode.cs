namespace LORNEBEX
{
	/// <summary>
	/// Parameter order and types must match the native callback. The sbyte* is a zero-terminated C
	/// string that the receiving method converts.
	/// </summary>
	internal unsafe delegate void nativeNewMaxKeepAliveEventDelegate(
			int error,				//	MAX communication error code
			uint uiErrorFlags,		//	MAX event error flags
			uint uiTableSize,		//	MAX data table size (number of event table items)
			uint uiTableLength,		//	MAX data table length
			sbyte* cIPAdr,			//	C-string containing IP address of host computer that sent the MAX event
			int iPortNr				//	port number from wich host computer sendt MAX event
			);

	/// <summary>
	/// The int return value goes back to the native caller.
	/// </summary>
	internal unsafe delegate int nativeNewMaxAccessEventDelegate(
			int error,							//	MAX communication error code
			_FEDM_ISC_MYAXXESS_EVENT_TABLE_ITEM* pMaxEvent, //	pointer to FEDM_ISC_MYAXXESS_EVENT_TABLE_ITEM structure
			byte* maxEvent,
			sbyte* cIPAdr,							//	C-string containing IP address of host computer that sent the MAX event
			int iPortNr							//	port number from wich host computer sendt MAX event
			);

	internal unsafe delegate void FeiscResponseDelegate(
		int				iTaskID,			//	internal task ID
		int				iError,				//	16-Bit ISO error code returned by reader
		byte			ucCmd,				//	ISO command code on which the response is based on
		byte*			ucRspData,			//	response data
		int				iRspLen				//	length of response data
		); 

	/// <summary>
	/// Carries only the response length, with no data pointer.
	/// </summary>
	internal delegate void FetclResponseDelegate(
		int				iHandle,			//	internal task handle
		int				iError,				//	error code returned by reader
		int				iRspLen				//	length of response data
	);
}
