// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (About.cs).
using System.Runtime.Serialization;

namespace Dramevan.Web.JsonModel
{
	public class About
	{
		/// <summary>
		/// Name of SimView
		/// </summary>
		[DataMember(Order = 0)]
		public string SimViewerName { get; set; }

		/// <summary>
		/// Latest build version of SimView. E.g. 0.0.90
		/// </summary>
		[DataMember(Order = 1)]
		public string BuildVersion { get; set; }
	}
}
