/*
 * Defines the disposable reader contract with its single Import method, plus error codes where
 * several names alias the same values.
 */
namespace Dramevan.CPRCardData
{
	public enum ErrorCode
	{
		OK,
		DRIVER_NOT_INITIALIZED,
		READER_NOT_FOUND,
		CARD_NOT_FOUND,
		ERR_SUCCESS = OK, NoError = OK,
		ERR_HW_DRIVER = DRIVER_NOT_INITIALIZED,
		ERR_HW_CONNECT = READER_NOT_FOUND,
	}

	public interface ICPRCardReader : System.IDisposable
	{
		CardData Import();

	}
}
