/*
 * Holds a busy flag together with an error message string.
 */
namespace BelreNix.JsonModel
{
	public class IsBusyResult
	{
		public bool IsBusy { get; set; }
		public string ErrorMessage { get; set; }
	}
}
