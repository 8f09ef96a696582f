// Stand-in for the printer SDK: data of an agent that answered the SNMP broadcast (its address and the settings searched with).
using System;
using System.Net;

namespace DRADEVIO.OpenAPISDK.SnmpDiscovery
{
    public class SnmpAgentFoundEventEventArgs : EventArgs
    {
        public IPEndPoint Agent;
        public SnmpReceiveStateObject Setting;
    }
}
