/*
 * Fetches the device's configuration description: one SOAP 1.1 call returns an XML string, which
 * is deserialized into a DeviceInformation object. The proxy is set up once in the constructor
 * without a user name token or client policy, unlike the other clients here. A failure yields null
 * and a fixed message in _lastError.
 */
using System;
using Microsoft.Web.Services3.Addressing;
using Mps.Client.Mfp.Xerox.Utils.DeviceConfig;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System.Xml.Serialization;
using System.IO;
using System.Xml.XPath;
using Mps.Client.Mfp.Xerox.Utils.DeviceHandler;
using Mps.Client.Mfp.Xerox.Deployment.DeviceConfigServiceProxy;
using Mps.Client.Mfp.Xerox.Deployment.Schema;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    /// <summary>
    /// Class to handle calls to Device Config Services at the Xerox device.
    /// </summary>
    public class DeviceConfigClient:ServiceClientBase
    {
        /// <summary>
        /// Proxy used by every call; it is created and configured only in the constructor.
        /// </summary>
        DeviceConfigurationService _client;

        /// <summary>
        /// Initialise the client with the URL to the Xerox device.
        /// </summary>
        /// <param name="address">IP Address for the Xerox device.</param>
        public DeviceConfigClient(ILogProvider logger, string address, string user, string password, int httpPort, int httpsPort, bool usePasswordDigest) : base(logger, address, user, password, httpPort, httpsPort, usePasswordDigest)
        {
            sWebserviceLocation = "webservices/office/device_configuration/1";
            _client = new DeviceConfigurationService();
            _client.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap11;
            _client.Destination = new EndpointReference(BuildUri(address));
            // No SetClientCredential or SetPolicy call follows, so requests from this proxy carry
            // no user name token from the base class.
            _client.RequireMtom = false;
        }

        /// <summary>
        /// Get the available configuration information from the Xerox device.
        /// </summary>
        /// <returns>The <see cref="DeviceInformation">Device Configuration</see>.</returns>
        public DeviceInformation SendGetDeviceInformationRequest()
        {
            DeviceInformation configuredServices = null;
            try
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[DeviceConfigClient.SendGetDeviceInformationRequest] Getting device information for device {_address}");
                // make the call
                GetDeviceInformationRequest dummyRequest = new GetDeviceInformationRequest();
                // The request has no fields; the answer's Information property holds the device
                // data as XML text.
                DeviceInformationResponse serverResponse = _client.GetDeviceInformation(dummyRequest);
                // deserialise response
                XmlSerializer serialiser = new XmlSerializer(typeof(DeviceInformation));
                // A new XmlSerializer is built on each call; XML that does not match the
                // DeviceInformation type throws InvalidOperationException, which the catch below
                // handles the same way as a failed call.
                configuredServices = (DeviceInformation)serialiser.Deserialize(new StringReader(serverResponse.Information));
            }
            catch (Exception generic)
            {
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[DeviceConfigClient.SendGetDeviceInformationRequest] Could not retreive configuration information from device");
                // The device's own message is not kept; only this fixed text reaches _lastError.
                _lastError = "Could not retreive configuration information from device: Server Error";
                HandleExceptions(generic);
            }
            return configuredServices;
        }
    }
}
