// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (GraphStatus.cs).
using System.Collections.Generic;

namespace Dramevan.Web.JsonModel
{
	public class GraphStatus
	{
		public bool Error { get; set; }
		public List<GraphStatusError> Errors { get; set; }

		public GraphStatus()
		{
			Errors = new List<GraphStatusError>();
		}
	}

	public class GraphStatusError
	{
		public string CameraName { get; set; }
		public string ErrorMessage { get; set; }
	}
}
