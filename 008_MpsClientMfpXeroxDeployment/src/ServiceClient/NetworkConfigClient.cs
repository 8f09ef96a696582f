/*
 * Talks to the device's network configuration service over SOAP 1.2, with a user name token and
 * client policy attached to one proxy built in the constructor. Callers can read the service
 * version, switch the device proxy off, or make a GetProxy call whose only use here is to see
 * whether the authenticated request goes through. Each method catches its own exceptions, logs
 * them, passes them to HandleExceptions and returns a fallback: null, false, or a result marked
 * invalid.
 */
using System;
using Microsoft.Web.Services3.Addressing;
using Mps.Client.Mfp.Xerox.Utils;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.DeviceHandler;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Mps.Client.Mfp.Xerox.Deployment.NetworkConfigServiceProxy;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    public class NetworkConfigClient:ServiceClientBase
    {
        /// <summary>
        /// Proxy used by all three calls.
        /// </summary>
        XConfigNetwork _client;

        /// <summary>
        /// Initialise the client with the URL to the Xerox device.
        /// </summary>
        /// <param name="address">IP Address for the Xerox device.</param>
        public NetworkConfigClient(ILogProvider logger, string address, string user, string password, int httpPort, int httpsPort, bool usePasswordDigest) : base(logger, address, user, password, httpPort, httpsPort, usePasswordDigest)
        {
            sWebserviceLocation = "webservices/XConfig-Network/01";
            _client = new XConfigNetwork();
            // SOAP 1.2, unlike the SOAP 1.1 CUI registration and device configuration clients.
            _client.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            _client.Destination = new EndpointReference(BuildUri(address));
            _client.RequireMtom = false;
            _client.SetClientCredential(CreateUserNameToken());
            _client.SetPolicy(CreateClientPolicy());
        }

        /// <summary>
        /// Gets the Network interface service version.
        /// </summary>
        /// <returns></returns>
        public ServiceInterfaceVersion GetInterfaceVersion()
        {
            ServiceInterfaceVersion version = null;
            try
            {
                var dummyRequest = new GetInterfaceVersionRequestType();
                var interfaceVersionResponse = _client.GetInterfaceVersion(dummyRequest).Version;
                // Major, minor and revision are cast to int; version stays null if the call
                // throws.
                version = new ServiceInterfaceVersion((int)interfaceVersionResponse.MajorVersion, (int)interfaceVersionResponse.MinorVersion, (int)interfaceVersionResponse.Revision);
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(NetworkConfigClient)}.GetInterfaceVersion] Network Configuration service version: {version.MajorVersion}.{version.MinorVersion}.{version.RevisionVersion}");
            }
            catch (Exception generic)
            {
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(NetworkConfigClient)}.GetInterfaceVersion] Error getting network configuration service interface version");
                HandleExceptions(generic);
            }
            return version;
        }


        /// <summary>
        /// Disables the device's proxy setting.
        /// </summary>
        /// <returns>True if it is Disabled otherwise false.</returns>
        public bool DisableProxy()
        {
            bool success = false;
			
            try
            {
                _logger.Deployment.Log(Vendor.Xerox, "Disabling device proxy");

                var setProxyRequestType = new SetProxyRequestType();
                setProxyRequestType.Config = new Mps.Client.Mfp.Xerox.Deployment.NetworkConfigServiceProxy.ProxyType();
                // Each Specified flag must be true for the XmlSerializer-based proxy to send the
                // matching value; without them the request would go out without Enabled or
                // ConfigMethod.
                setProxyRequestType.Config.Enabled = false;
                setProxyRequestType.Config.EnabledSpecified = true;
                // Only Enabled and ConfigMethod are filled in; no other field of the config is set
                // here.
                setProxyRequestType.Config.ConfigMethod = ProxyConfigMethodWKVType.Manual;
                setProxyRequestType.Config.ConfigMethodSpecified = true;
                _client.SetProxy(setProxyRequestType);
                // Set only when SetProxy returns without throwing.
                success = true;
            }
            catch (Exception generic)
            {
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[NetworkConfigClient.DisableProxy] Error disabling the device proxy setting");
                HandleExceptions(generic);
            }

            return success;
        }

        /// <summary>
        /// Verifies if the device credentials are valid.
        /// </summary>
        /// <returns></returns>
        public AdminCredentialValidationResult GetProxy()
        {
            // Starts out invalid with empty username and password; no path in this method fills in
            // either credential field.
            var response = new AdminCredentialValidationResult()
            {
                ValidAdminPassword = string.Empty,
                ValidAdminUsername = string.Empty,
                IsValid = false,
                Error = ""
            };

            try
            {
                _logger.Deployment.Log(Vendor.Xerox, "Getting device proxy");

                var getProxyRequestType = new GetProxyRequestType();
                // The returned proxy settings are not read; reaching the next line with no
                // exception is what marks the result valid.
                var getProxyResponseType = _client.GetProxy(getProxyRequestType);

                response.IsValid = true;
            }
            catch (Exception generic)
            {
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[NetworkConfigClient.GetProxy] Error getting the device proxy setting");
                // Periods are stripped from the message, so "Access denied." would become "Access
                // denied" in Error.
                var msg = generic.Message.Replace(".", "");

                response.IsValid = false;
                response.Error = msg;

                // HandleExceptions runs after Error is filled in, and the invalid result is still
                // returned.
                HandleExceptions(generic);
            }

            return response;
        }
    }
}
