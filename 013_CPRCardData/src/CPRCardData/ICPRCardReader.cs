namespace Dramevan.CPRCardData
{
	public enum ErrorCode
	{
		OK,
		DRIVER_NOT_INITIALIZED,
		READER_NOT_FOUND,
	}

	public interface ICPRCardReader : System.IDisposable
	{
		CardData Import();

	}
}
