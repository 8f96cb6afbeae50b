using System.Net;

namespace MPlayer.Net
{
	#region Class
	/// <summary>
	/// This is a plain settings holder. Any address may be null, and Name is not checked against an
	/// existing adapter.
	/// </summary>
	public class AdapterConfig
	{
		#region Property
		/// <summary> Network interface adapter name </summary>
		public string Name { get; set; }
		/// <summary> IP Address </summary>
		public IPAddress IP { get; set; }
		/// <summary> Subnet(Subnetwork) Mask </summary>
		public IPAddress Subnet { get; set; }
		/// <summary> Default gateway </summary>
		public IPAddress Gateway { get; set; }
		/// <summary> DNS(Domain Name System) </summary>
		public IPAddress Dns { get; set; }
		#endregion Property
	}
	#endregion Class
}
