using System.Linq;
using System.Net.NetworkInformation;

namespace MaximusHelper
{
    /// <summary>State shared by the whole program: the store it runs for.</summary>
    public static class GerenciadorStatico
    {
        public static int NumeroLoja { get; set; }

        /// <summary>Whether customers are replicated between the stores.</summary>
        public static bool ReplicCli { get; set; }

        /// <summary>The MAC address of the first network card that is up, or "" when there is none.</summary>
        public static string GetLocalPhysicalAddress()
        {
            var nic = NetworkInterface.GetAllNetworkInterfaces()
                                      .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                                                           && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return nic?.GetPhysicalAddress().ToString() ?? string.Empty;
        }
    }
}
