// Stand-in for the Xam.Plugin.Connectivity library (Plugin.Connectivity), which no package registry
// serves here. Only the member the app calls: CrossConnectivity.Current.IsConnected.
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    public class ConnectivityImplementation
    {
        /// <summary>
        /// True when a network interface of this machine is up. The loopback counts (its state is often
        /// reported as Unknown rather than Up), because the app's servers may run on this machine.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                    n.OperationalStatus == OperationalStatus.Up
                    || (n.NetworkInterfaceType == NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down));
            }
        }
    }
}
