using System.Runtime.Serialization;

namespace BelreNix.JsonModel
{
	/// <summary>
	/// Order fixes member order for serializers that honour DataMember: name, then version.
	/// </summary>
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
