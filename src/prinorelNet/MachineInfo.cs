/*
 * Builds a short text identifying the host from its machine name and the hardware address of a
 * network interface.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace prinorelNet
{
    public class MachineInfo
    {
        public static string GetPhysicalAddress()
        {
            // First() throws when no interface is reported.
            return NetworkInterface.GetAllNetworkInterfaces().First().GetPhysicalAddress().ToString();
        }

        public static string GetMachineName()
        {
            return Environment.MachineName;
        }

        public static string GetInfoString()
        {
            return GetMachineName() + " (MAC:" + GetPhysicalAddress() + ")";
        }
    }
}
