/*
 * Implements the SNMPv3 exchange with SharpSnmpLib. Each get or set first sends a discovery
 * request to learn the agent's engine parameters, then sends the real request with the user as
 * security name, an empty context and the privacy provider built from the auth and privacy
 * settings. The constructor ends by bulk-walking the standard device table; values from matching
 * rows fill the index fields that the base class uses to expand OID templates. If the walk returns
 * nothing or no processor row is found, construction throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Security;
using Mps.Client.Mfp.Xerox.Utils.Enum;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class SnmpHelperV3 : SnmpHelperBase
    {
        /// <summary>
        /// Used as the v3 security name, and also passed in the community argument of BulkWalk.
        /// </summary>
        private readonly string _user;
        readonly IPrivacyProvider _priv;

        /// <summary>
        /// The base constructor has already resolved the endpoint, so SetDeviceData can run last
        /// here, once the timeout, user and privacy provider are in place.
        /// </summary>
        public SnmpHelperV3(ILogProvider logger, string address, int timeout, string user, XeroxSnmpAuthType authType, string authPass, XeroxSnmpPrivType privType, string privPass, string masterConfigFile) : base(logger, address, masterConfigFile)
        {
            _timeout = timeout;
            _user = user;
            _priv = GetPrivacyProviderByName(authType, authPass, privType, privPass);

            if (!SetDeviceData())
            {
                throw new Exception("Unable to initialize SNMPv3 client");
            }
        }

        /// <summary>
        /// Returns true only when the final response's error status is 0 (noError). Any exception,
        /// including a timeout, yields false.
        /// </summary>
        protected override bool SetOID(List<Variable> vList)
        {
            bool result = false;

            try
            {

                // The discovery reply carries the engine ID, boots and time that the v3 request
                // needs in order to be accepted.
                var discoveryResponse = Messenger.GetNextDiscovery(SnmpType.SetRequestPdu)
                    .GetResponse(_timeout, _ipEndpoint);

                var response = new SetRequestMessage(
                    VersionCode.V3,
                    Messenger.NextMessageId,
                    Messenger.NextRequestId,
                    new OctetString(_user),
                    new OctetString(string.Empty),
                    vList,
                    _priv,
                    Messenger.MaxMessageSize,
                    discoveryResponse)
                    .GetResponse(_timeout, _ipEndpoint);

                // A Report reply means the agent rejected the first attempt. Only a not-in-time-window
                // report is resent, once, using the report's engine time.
                if (response is ReportMessage)
                {
                    if (response.Pdu().Variables.Count == 0)
                    {
                        _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetOID] Wrong report message received");
                    }
                    ObjectIdentifier id = response.Pdu().Variables[0].Id;
                    if (id != Messenger.NotInTimeWindow)
                    {
                        string err = Messenger.GetErrorMessage(id);
                        _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetOID] Error processing PDU id: " + err);
                        return false;
                    }

                    // Passing the report as the last argument makes the resent message use the
                    // engine time the agent just reported.
                    response = new SetRequestMessage(
                        VersionCode.V3,
                        Messenger.NextMessageId,
                        Messenger.NextRequestId,
                        new OctetString(_user),
                        new OctetString(string.Empty),
                        vList,
                        _priv,
                        Messenger.MaxMessageSize,
                        response).GetResponse(_timeout, _ipEndpoint);

                    if (response.Pdu().ErrorStatus.ToInt32() == 0)
                    {
                        result = true;
                    }
                }
                else if (response.Pdu().ErrorStatus.ToInt32() == 0)
                {
                    result = true;
                }
            }
            catch
            {
                _logger.Deployment.Log(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetOID] Exception setting an OID");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Only the first variable of the response is returned, so callers pass a single variable.
        /// Exceptions, including timeouts, are logged and give null.
        /// </summary>
        protected override Variable GetOID(List<Variable> vList)
        {
            try
            {
                var report = Messenger.GetNextDiscovery(SnmpType.GetRequestPdu).GetResponse(_timeout, _ipEndpoint);
                ISnmpMessage response = new GetRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId, new OctetString(_user), new OctetString(string.Empty), vList, _priv, Messenger.MaxMessageSize, report).GetResponse(_timeout, _ipEndpoint);
                if (response is ReportMessage)
                {
                    if (response.Pdu().Variables.Count == 0)
                    {
                        _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.GetOID] Wrong report message received");
                    }
                    ObjectIdentifier id = response.Pdu().Variables[0].Id;
                    if (id != Messenger.NotInTimeWindow)
                    {
                        string err = Messenger.GetErrorMessage(id);
                        _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.GetOID] Error processing PDU id: " + err);
                        return null;
                    }

                    // After this resend the response is not checked for another report; its first
                    // variable is returned as is.
                    response = new GetRequestMessage(VersionCode.V3, Messenger.NextMessageId, Messenger.NextRequestId, new OctetString(_user), new OctetString(string.Empty), vList, _priv, Messenger.MaxMessageSize, response).GetResponse(_timeout, _ipEndpoint);
                }

                return response.Variables()[0];
            }
            catch
            {
                _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.GetOID] Unable to get OID");
            }
            return null;
        }

        /// <summary>
        /// Returns false on any failure, and the constructor turns that into an exception. Scanner,
        /// printer and finisher lookups are individually guarded, so a device lacking them keeps
        /// the defaults ("" or an empty list).
        /// </summary>
        protected bool SetDeviceData()
        {
            try
            {
                var discoveryResponse = Messenger.GetNextDiscovery(SnmpType.GetBulkRequestPdu).GetResponse(_timeout, _ipEndpoint);

                WalkMode mode = WalkMode.WithinSubtree;
                var result = new List<Variable>();

                // Up to 3 rows per GetBulk round; WithinSubtree keeps walking until the results
                // leave the device table.
                var max = 3;

                var response = Messenger.BulkWalk(
                    VersionCode.V3,
                    _ipEndpoint,
                    new OctetString(_user), //community
                    new OctetString(string.Empty), //contextname (not implemented yet) 
                    new ObjectIdentifier(DEVICETABLEOID),
                    result,
                    _timeout,
                    max, //max repetitions 
                    mode,
                    _priv,
                    discoveryResponse);

                if (response == 0)
                {
                    _logger.Deployment.LogError(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetDeviceData] Unable to determine device OIDs - BulkWalk returned no data.");
                    return false;
                }
                else
                {
                    // Not inside its own try: if no row has the processor type, First throws, the
                    // outer catch returns false and construction fails.
                    _processorIndex = GetIndexForOid(result, PROCESSOROID, "1");

                    try
                    {
                        _scannerIndex = GetIndexForOid(result, SCANNEROID, "1");
                    }
                    catch (Exception)
                    {
                        _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetDeviceData] Unable to query device for scanner OID");
                    }

                    try
                    {
                        _printerIndex = GetIndexForOid(result, PRINTEROID, "1");
                    }
                    catch (Exception)
                    {
                        _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetDeviceData] Unable to query device for printer OID");
                    }

                    try
                    {
                        // GetIndexsForOid yields lazily, so its exceptions surface while AddRange
                        // enumerates, inside this try.
                        _finisherIndexes.AddRange(GetIndexsForOid(result, FINISHEROID, "3"));
                    }
                    catch (Exception)
                    {
                        _logger.Deployment.LogVerbose(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetDeviceData] Unable to query device for finisher OID");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.XeroxFreeFlow, "[SnmpHelperV3.SetDeviceData] Problem setting device data.", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the first row whose value equals oid and swaps the second-to-last component of its
        /// Id for octet. For example, Id 1.3.6.1.2.1.25.3.2.1.2.5 with octet "1" becomes
        /// 1.3.6.1.2.1.25.3.2.1.1.5, and that cell's value is returned. First throws when no row
        /// matches; a missing target cell gives null.
        /// </summary>
        private string GetIndexForOid(IList<Variable> result, string oid, string octet)
        {
            var reference = result.Where(variable => variable.Data.ToString() == oid).Select(variable => variable.Id.ToString()).First().Split('.');
            reference[reference.Length - 2] = octet;
            var newId = string.Join(".", reference);

            return result.Where(variable => variable.Id.ToString() == newId).Select(variable => variable.Data.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// Same column swap as GetIndexForOid, but for every row whose value equals oid, yielded in
        /// walk order. First throws when a row's target cell is missing.
        /// </summary>
        private IEnumerable<string> GetIndexsForOid(IList<Variable> result, string oid, string octet)
        {
            var filterList = result.Where(variable => variable.Data.ToString() == oid).Select(variable => variable.Id.ToString());

            foreach (string filter in filterList)
            {
                var reference = filter.Split('.');
                reference[reference.Length - 2] = octet;
                var newId = string.Join(".", reference);
                var ret = result.Where(variable => variable.Id.ToString() == newId).Select(variable => variable.Data.ToString());
                yield return ret.First();
            }
        }

        /// <summary>
        /// The default provider applies no privacy; DES and AES128 replace it, and any other
        /// privacy type keeps it. Both use the same authentication provider.
        /// </summary>
        private IPrivacyProvider GetPrivacyProviderByName(XeroxSnmpAuthType authType, string authPass, XeroxSnmpPrivType privType, string privPass)
        {
            IAuthenticationProvider authenticationProvider = GetAuthenticationProviderByName(authType, authPass);
            IPrivacyProvider privacyProvider = new DefaultPrivacyProvider(authenticationProvider);

            if (privType == XeroxSnmpPrivType.DES)
            {
                privacyProvider = new DESPrivacyProvider(new OctetString(privPass), authenticationProvider);
            }

            if (privType == XeroxSnmpPrivType.AES128)
            {
                privacyProvider = new AESPrivacyProvider(new OctetString(privPass), authenticationProvider);
            }

            return privacyProvider;
        }

        /// <summary>
        /// SHA maps to SHA1. Any type other than MD5 or SHA falls back to the default provider,
        /// which performs no authentication.
        /// </summary>
        private IAuthenticationProvider GetAuthenticationProviderByName(XeroxSnmpAuthType authType, string authPass)
        {
            if (authType == XeroxSnmpAuthType.MD5)
            {
                return new MD5AuthenticationProvider(new OctetString(authPass));
            }

            if (authType == XeroxSnmpAuthType.SHA)
            {
                return new SHA1AuthenticationProvider(new OctetString(authPass));
            }

            return DefaultAuthenticationProvider.Instance;
        }
    }
}
