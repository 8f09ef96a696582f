/*
 * Names the ciphers that SNMPv3 privacy, meaning message encryption, can use.
 */
using System;

namespace Mps.Client.Mfp.Xerox.Utils.Enum
{
    public enum SnmpPrivType
    {        
        /// <summary>
        /// Listed first, so it is value 0 and the default.
        /// </summary>
        AES,
        DES        
    }
}
