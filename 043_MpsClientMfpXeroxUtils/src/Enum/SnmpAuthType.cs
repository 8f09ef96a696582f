/*
 * Names the hash algorithms that SNMPv3 message authentication can use.
 */
using System;

namespace Mps.Client.Mfp.Xerox.Utils.Enum
{
    public enum SnmpAuthType
    {
        /// <summary>
        /// Listed first, so it is value 0 and the default.
        /// </summary>
        SHA,
        MD5
    }
}
