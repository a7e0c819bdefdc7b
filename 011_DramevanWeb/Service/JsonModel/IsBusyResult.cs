// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (IsBusyResult.cs).
namespace Dramevan.Web.JsonModel
{
	public class IsBusyResult
	{
		public bool IsBusy { get; set; }
		public string ErrorMessage { get; set; }
	}
}
