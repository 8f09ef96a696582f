/*
 * Reads single SNMP values from one device using SNMP v1. The constructor resolves the address
 * once, first as a literal IP and otherwise as a host name, and fixes port 161, the timeout and
 * the community strings. Each getter wraps one OID in a one-element list, sends an SNMP get and
 * takes the first returned variable. The string getter turns timeouts and error responses into a
 * false result, while the integer getter lets them propagate.
 */
using ElteLix.AssetManagement.Library.Networking;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using System.Collections.Generic;
using System.Net;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    public class SnmpHelper : ISnmpHelper
    {
        private int _timeout;
        private readonly OctetString _getCommunity;
        private readonly OctetString _setCommunity;
        private IPEndPoint _ipEndpoint;

        public SnmpHelper(string address, int timeout, string snmpGetCommunityName, string snmpSetCommunityName)
        {
            // Port 161 is the standard SNMP agent port. The address is resolved only once, so a
            // later change to the host's address is not picked up.
            _ipEndpoint = new IPEndPoint(ResolveAddressToIP(address), 161);
            _timeout = timeout;
            _getCommunity = new OctetString(snmpGetCommunityName);
            _setCommunity = new OctetString(snmpSetCommunityName);
        }

        public bool GetConfigValueString(string oid, out string res)
        {
            Variable variable = null;
            try
            {
                variable = GetOID(oid);
            }
            catch (Lextm.SharpSnmpLib.Messaging.TimeoutException)
            {
            }
            catch (Lextm.SharpSnmpLib.Messaging.ErrorException)
            {
            }

            // A timeout or an error response leaves variable null, so the method returns false
            // with an empty string instead of throwing. Any other exception still propagates.
            if (variable != null)
            {
                res = variable.Data.ToString();
                return true;
            }

            res = "";
            return false;
        }

        public bool GetConfigValueInt(string oid, out int res)
        {
            // Unlike the string getter, SNMP timeouts and errors propagate from here, and
            // int.Parse throws if the value is not a decimal integer.
            var variable = GetOID(oid);

            if (variable != null)
            {
                res = int.Parse(variable.Data.ToString());
                return true;
            }

            res = -1;
            return false;
        }

        private Variable GetOID(string oid)
        {
            List<Variable> vList = new List<Variable>();
            Variable v = new Variable(new ObjectIdentifier(oid));
            vList.Add(v);
            return GetOID(vList);
        }

        private Variable GetOID(List<Variable> list)
        {
            // Uses SNMP v1 with the get community. The reply is indexed at 0 because exactly one
            // variable was requested.
            return Messenger.Get(VersionCode.V1, _ipEndpoint, _getCommunity, list, _timeout)[0];
        }

        private IPAddress ResolveAddressToIP(string address)
        {
            // A literal IPv4 or IPv6 address is used as is. Anything else goes to host-name
            // resolution, and its output value is returned whether or not the resolution
            // succeeded.
            if (!IPAddress.TryParse(address, out var hostIpAddress))
            {
                ElteLix.AssetManagement.Library.Networking.NetworkHelper.
                    TryResolveHostnameToIPAddress(address, out hostIpAddress);
            }

            return hostIpAddress;
        }
    }
}
