/*
 * IPv4 helpers over the machine's active network interfaces and CIDR notation. They map an address
 * to an IPv4 on the same interface, find the local subnet holding an address, mask addresses,
 * convert between masks and prefix lengths, and test subnet membership.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Evritro.Mps.JsonRpc
{
    public static class Utilities
    {
        /// <summary>
        /// IPv4 and null pass through. Any other family returns the first IPv4 bound to the up
        /// interface that owns the address, or null when no interface owns it.
        /// </summary>
        public static IPAddress GetIPv4FromNetworkInterfaces(IPAddress ip)
        {
            if (ip == null || ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return ip;
            }
            foreach (var nif in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up))
            {
                var addresses = nif.GetIPProperties().UnicastAddresses.Select(x => x.Address).ToList();
                if (addresses.Contains(ip))
                {
                    return addresses.FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);
                }
            }
            return null;
        }

        public static string GetSubnetFromLocalAddress(IPAddress ip)
        {
            foreach (var nif in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up))
            {
                foreach (var ipi in nif.GetIPProperties().UnicastAddresses)
                {
                    if (ipi.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        var netwAddr1 = GetNetworkAddress(ip, ipi.IPv4Mask);
                        var netwAddr2 = GetNetworkAddress(ipi.Address, ipi.IPv4Mask);
                        if (netwAddr1.Equals(netwAddr2))
                        {
                            return netwAddr2 + "/" + GetSubnetPrefixBits(ipi.IPv4Mask);
                        }
                    }
                }
            }
            return null;
        }

        public static IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            var ipAdressBytes = address.GetAddressBytes();
            var subnetMaskBytes = subnetMask.GetAddressBytes();

            if (ipAdressBytes.Length != subnetMaskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            var broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte) (ipAdressBytes[i] & subnetMaskBytes[i]);
            }
            return new IPAddress(broadcastAddress);
        }

        public static int GetSubnetPrefixBits(IPAddress mask)
        {
            var maskBytes = mask.GetAddressBytes();
            var bits = 0;

            foreach (var b in maskBytes)
            {
                foreach (var v in new[] {128, 64, 32, 16, 8, 4, 2, 1})
                {
                    if ((v & b) == 0) return bits;
                    bits++;
                }
            }
            return bits;
        }

        /// <summary>
        /// Sets the top bits of an int, so 20 gives 255.255.240.0. Converting to network order
        /// makes the bytes big-endian on any host.
        /// </summary>
        public static IPAddress FromSubnetPrefixBits(int bits)
        {
            if (bits < 0 || bits > 32)
            {
                throw new ArgumentException("bits must be in the range of [0,32]");
            }

            var iv = 0;
            for (int i = 0; i < bits; i++)
            {
                iv = iv | 1 << (31 - i);
            }
            return new IPAddress(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(iv)));
        }

        public static bool IsIpInSubnet(IPAddress ip, string cidr)
        {
            var splitted = cidr.Split('/');
            var subnetIp = TryParseIPv4(splitted[0]);
            int bits = 0;

            if (subnetIp == null || splitted.Length < 2 || !int.TryParse(splitted[1], out bits) || bits < 0 || bits > 32)
            {
                return false;
            }

            var subnet = FromSubnetPrefixBits(bits);
            var netAddr = GetNetworkAddress(ip, subnet);
            return netAddr.Equals(subnetIp);
        }

        /// <summary>
        /// Returns null for unparsable text and for IPv6 addresses.
        /// </summary>
        public static IPAddress TryParseIPv4(string ipv4)
        {
            IPAddress ip = null;
            if (IPAddress.TryParse(ipv4, out ip) && ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return ip;
            }
            return null;
        }
    }
}
