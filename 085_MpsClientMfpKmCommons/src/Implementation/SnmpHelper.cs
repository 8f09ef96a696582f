namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using System.Collections.Generic;
    using System.Net;

    using Lextm.SharpSnmpLib;
    using Lextm.SharpSnmpLib.Messaging;

    using Mps.Client.Mfp.Km.Commons.Interface;

    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.AssetManagement.Library.Networking;

    /// <summary>
    /// The snmp helper.
    /// </summary>
    public class SnmpHelper : ISnmpHelper
    {
        /// <summary>
        /// ConfigOid processor index
        /// </summary>
        private string _processorIndex = "";

        /// <summary>
        /// ConfigOid printer index
        /// </summary>
        private string _printerIndex = "";

        /// <summary>
        /// ConfigOid scanner index
        /// </summary>
        private string _scannerIndex = "";

        /// <summary>
        /// The _timeout.
        /// </summary>
        private int _timeout;

        /// <summary>
        /// The _ip endpoint.
        /// </summary>
        private IPEndPoint _ipEndpoint;

        /// <summary>
        /// The _get community.
        /// </summary>
        private readonly OctetString _getCommunity;

        /// <summary>
        /// The _set community.
        /// </summary>
        private readonly OctetString _setCommunity;

        /// <summary>
        /// Initializes a new instance of the <see cref="SnmpHelper"/> class.
        /// </summary>
        /// <param name="address">
        /// The address.
        /// </param>
        /// <param name="timeout">
        /// The timeout.
        /// </param>
        /// <param name="snmpGetCommunityName">
        /// The snmp get community name.
        /// </param>
        /// <param name="snmpSetCommunityName">
        /// The snmp set community name.
        /// </param>
        public SnmpHelper(string address, int timeout, string snmpGetCommunityName, string snmpSetCommunityName)
        {
            // Port 161 is the standard SNMP agent port. A hostname is resolved once here, and
            // every later query uses that address.
            this._ipEndpoint = new IPEndPoint(this.ResolveAddressToIP(address), 161);
            // Passed unchanged to Messenger.Get, which takes the timeout in milliseconds.
            this._timeout = timeout;
            this._getCommunity = new OctetString(snmpGetCommunityName);
            this._setCommunity = new OctetString(snmpSetCommunityName);
        }

        /// <summary>
        /// The get config value string.
        /// </summary>
        /// <param name="oid">
        /// The oid.
        /// </param>
        /// <param name="res">
        /// The res.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool GetConfigValueString(string oid, out string res)
        {
            // Returns false with an empty string only when the returned variable is null. Network
            // errors and timeouts from the query propagate as exceptions.
            Variable v = this.GetOID(oid);
            if (v != null)
            {
                res = v.Data.ToString();
                return true;
            }

            res = "";
            return false;
        }

        /// <summary>
        /// The get config value int.
        /// </summary>
        /// <param name="oid">
        /// The oid.
        /// </param>
        /// <param name="res">
        /// The res.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool GetConfigValueInt(string oid, out int res)
        {
            Variable v = this.GetOID(oid);
            if (v != null)
            {
                // int.Parse throws FormatException when the value is not a decimal integer, such
                // as a text value, instead of returning false.
                res = int.Parse(v.Data.ToString());
                return true;
            }

            // -1 comes with false, so check the return value before using res.
            res = -1;
            return false;
        }

        /// <summary>
        /// ConfigOid GetOID
        /// </summary>
        /// <param name="oid">
        /// The oid.
        /// </param>
        /// <returns>
        /// Variable
        /// </returns>
        private Variable GetOID(string oid)
        {
            var variables = new List<Variable>();

            // The string must be a dotted OID such as "1.3.6.1.2.1.1.1.0". An invalid string
            // throws before any request is sent.
            var variable = new Variable(new ObjectIdentifier(oid));
            variables.Add(variable);

            return this.GetOID(variables);
        }

        /// <summary>
        /// The get oid.
        /// </summary>
        /// <param name="list">
        /// The list.
        /// </param>
        /// <returns>
        /// The <see cref="Variable"/>.
        /// </returns>
        private Variable GetOID(List<Variable> list)
        {
            // Uses SNMP v1, so the get community string is sent with each request.
            IList<Variable> response = Messenger.Get(VersionCode.V1, _ipEndpoint, _getCommunity, list, _timeout);
            // Only one variable is requested, so the first entry is its answer.
            return response[0];
        }

        /// <summary>
        /// The resolve address to ip.
        /// </summary>
        /// <param name="address">
        /// The address.
        /// </param>
        /// <returns>
        /// The <see cref="IPAddress"/>.
        /// </returns>
        private IPAddress ResolveAddressToIP(string address)
        {
            IPAddress ip;
            // A literal IPv4 or IPv6 address is used directly. Anything else is treated as a
            // hostname.
            if (!IPAddress.TryParse(address, out ip))
            {
                NetworkHelper.TryResolveHostnameToIPAddress(address, out ip);
            }

            return ip;
        }
    }
}
