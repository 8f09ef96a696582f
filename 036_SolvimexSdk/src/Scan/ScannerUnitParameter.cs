/*
 * Carries the connection settings for one scanner; IsValid checks the required settings before a
 * unit is built.
 */
using System;

namespace Solvimex.Sdk.Scan
{
    public class ScannerUnitParameter
    {
        // 必須項目
        public string IpAddress { get; set; }
        public uint PortNo { get; set; }
        public Uri SubscriptionEndURL { get; set; }

        // Option
        public Uri EventReceiveURL { get; set; }
        public string Expire { get; set; }
        public string ScannerPort { get; set; }
        public string ScannerImagePort { get; set; }
        public string EventSourcePort { get; set; }
        public string SubscriptionManagerPort { get; set; }
        public bool SslEnable { get; set; }

        /// <summary>
        /// The checks form an else-if chain, so at most one missing setting is reported, in this
        /// order: IP address, port, scanner port, image port. A PortNo of 0 counts as missing. The
        /// trailing comma is trimmed, so a null IpAddress throws ArgumentException with the message
        /// ipAddress=null.
        /// </summary>
        protected internal void IsValid()
        {
            string strings = "";
            if (IpAddress == null)
            {
                strings += "ipAddress=null,";
            }
            else if (PortNo == 0)
            {
                strings += "portNo=null,";
            }
            else if (ScannerPort == null)
            {
                strings += "scannerPort=null,";
            }
            else if (ScannerImagePort == null)
            {
                strings += "scannerImagePort=null,";
            }

            if (strings.Length > 0)
            {
                char[] charsToTrim = { ',' };
                strings = strings.TrimEnd(charsToTrim);
                throw new ArgumentException(strings);
            }
        }

    }
}
