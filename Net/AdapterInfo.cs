using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Linq;


namespace MPlayer.Net
{
	/// <summary>
	/// Network interface adapter information
	/// </summary>
	public class AdapterInfo
	{
		#region Property
		/// <summary> Adapter </summary>
		public NetworkInterface Adapter { get; internal set; }
		/// <summary> Policy name </summary>
		public string Name { get; internal set; }
		/// <summary> Description </summary>
		public string Description { get; internal set; }
		/// <summary> DHCP (Dynamic Host Configuration Protocol) Whether to use </summary>
		public bool IsDhcpEnable { get; internal set; }
		/// <summary> IP Address </summary>
		public IPAddress IP { get; internal set; }
		#endregion Property

		#region Constructor
		/// <summary>Initialize the <see cref="AdapterInfo" /> class.</summary>
		/// <param name="adapter">Network interface adapter</param>
		public AdapterInfo(NetworkInterface adapter)
		{
			Adapter = adapter;
			// The values are a snapshot taken now. Call Update again to pick up later changes.
			Update();
		}
		#endregion Constructor

		#region Method
		/// <summary> Adapter information update </summary>
		public void Update()
		{
			IPInterfaceProperties ip = Adapter.GetIPProperties();
			// When no properties are returned, the earlier values are kept, so a fresh instance
			// keeps only Adapter.
			if (ip != null)
			{
				Name = Adapter.Name;
				Description = Adapter.Description;
				IsDhcpEnable = ip.GetIPv4Properties().IsDhcpEnabled;
				// The first IPv4 unicast address is taken. IP is null when the adapter has only
				// IPv6 addresses.
				IP = ip.UnicastAddresses.Where(uaddr => uaddr.Address.AddressFamily == AddressFamily.InterNetwork)
					.Select(uaddr => uaddr.Address).FirstOrDefault();
			}
		}
		#endregion Method
	}
}
