/*
 * Lists the active Ethernet and Wi-Fi adapters and switches an adapter's IPv4 addressing between
 * static and DHCP. GetStaticArgs or GetDynamicArgs builds a netsh command line from an
 * AdapterConfig, and SetIP runs that line through cmd.exe with elevation requested and a hidden
 * window. Each value is stripped of quote, redirection, separator and line-break characters before
 * it is placed in the command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace MPlayer.Net
{
    using MPlayer.Common;
    /// <summary>
    /// NetworkAdaptor Helper
    /// </summary>
    public class Adapter
    {
        /// <summary>
        /// Get ethernet and wireless adapters;
        /// </summary>
        public static int GetNetworkAdapter(out List<AdapterInfo> adapters)
        {
            // Only adapters that are up and support IPv4 are kept. The list is returned through
            // the out parameter, and the return value is its count.
            adapters = new List<AdapterInfo>();
            var interfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface networkInterface in interfaces)
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.Supports(NetworkInterfaceComponent.IPv4))
                {
                    switch(networkInterface.NetworkInterfaceType)
                    {
                        case NetworkInterfaceType.Ethernet:
                        case NetworkInterfaceType.Wireless80211:
                        case NetworkInterfaceType.GigabitEthernet:
                            adapters.Add(new AdapterInfo(networkInterface));
                            break;
                    }

                }
            }
            return adapters.Count();
        }
        /// <summary>
        /// Set IP
        /// </summary>
        /// <param name="args"></param>
        public static void SetIP(string args)
        {
            try
            {
                ProcessStartInfo setProcess = new ProcessStartInfo("cmd.exe") {
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Verb="runas",
                    Arguments= args
            };
                // Start returns without waiting, so the netsh result is never observed. A refused
                // elevation prompt or a start failure is logged and swallowed.
                Process.Start(setProcess);
            }
            catch (System.Exception ex)
            {
                Exceptions.ExceptionInfo(ex);   
                return;
            }
        }

        public static string GetStaticArgs(AdapterConfig config)
        {
            // The name is quoted and followed by the IP and subnet, so a name of Wi-Fi yields set
            // address "Wi-Fi" static with the two values after it. No gateway is passed.
            return $"/c netsh interface ip set address \"{CommandSafe(config.Name)}\" static {CommandSafe(config.IP)} {CommandSafe(config.Subnet)}";
        }

        public static string GetDynamicArgs(AdapterConfig config)
        {
            return $"/c netsh interface ip set address \"{CommandSafe(config.Name)}\" dhcp";
        }

        /// <summary>
        /// Null becomes empty. Double quotes, &amp;, |, &lt;, &gt;, ^, % and CR/LF are removed, so
        /// a"&amp;b becomes ab.
        /// </summary>
        private static string CommandSafe(object value)
        {
            string text = value?.ToString() ?? string.Empty;
            return Regex.Replace(text, "[\"&|<>^%\\r\\n]", string.Empty);
        }
    }
}
