/*
 * Reports an overall error flag and a list of error messages per camera. The list starts empty,
 * not null.
 */
using System.Collections.Generic;

namespace BelreNix.JsonModel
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
