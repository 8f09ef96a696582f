/*
 * Drives the device's security configuration service: reading and toggling SSL, reading or
 * generating the server certificate, and adding, removing and listing root certificates. The
 * constructor builds three SOAP 1.2 proxies for the same address, each with a user name token and
 * client policy, and each method uses one of them: the security binding for version and SSL
 * status, the SSL binding without MTOM for removing and listing root certificates, and the SSL
 * binding with MTOM for calls that carry certificate bytes. Every method catches its own
 * exceptions, logs most of them, hands them to HandleExceptions and returns a fallback value
 * rather than throwing.
 */
using System;
using Microsoft.Web.Services3.Addressing;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.DeviceHandler;
using Mps.Client.Mfp.Xerox.Utils;
using System.Collections.Generic;
using System.Linq;
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Xerox.Deployment.SecurityConfigServiceProxy;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    public class SecurityConfigClient : ServiceClientBase
    {
        /// <summary>
        /// Security binding; used by GetInterfaceVersion, GetSSLStatus and SetSSLStatus.
        /// </summary>
        XConfigSecurityBinding _client;
        /// <summary>
        /// SSL binding without MTOM; used by RemoveRootCertificate and ListRootCertificates, which
        /// send and receive only names.
        /// </summary>
        XConfigSslBinding _clientSsl;
        /// <summary>
        /// SSL binding with MTOM; used by GetServerCertificate, CreateSelfSignedCertificate and
        /// AddRootCertificate, whose messages carry certificate bytes.
        /// </summary>
        XConfigSslBinding _clientSslMtom;

        /// <summary>
        /// Initialise the client with the URL to the Xerox device.
        /// </summary>
        /// <param name="address">IP Address for the Xerox device.</param>
        public SecurityConfigClient(ILogProvider logger, string address, string user, string password, int httpPort, int httpsPort, bool usePasswordDigest) : base(logger, address, user, password, httpPort, httpsPort, usePasswordDigest)
        {
            // Assigned before the three proxies are built, so each BuildUri call below runs with
            // this path in place.
            sWebserviceLocation = "webservices/XConfig-Security/1/";
            // set up normal client (not ssl)
            _client = new XConfigSecurityBinding();
            _client.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            _client.Destination = new EndpointReference(BuildUri(address));
            _client.RequireMtom = false;
            _client.SetClientCredential(CreateUserNameToken());
            _client.SetPolicy(CreateClientPolicy());
            // ssl client
            _clientSsl = new XConfigSslBinding();
            _clientSsl.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            _clientSsl.Destination = new EndpointReference(BuildUri(address));
            _clientSsl.RequireMtom = false;
            _clientSsl.SetClientCredential(CreateUserNameToken());
            _clientSsl.SetPolicy(CreateClientPolicy());
            // ssl with mtom
            _clientSslMtom = new XConfigSslBinding();
            _clientSslMtom.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            _clientSslMtom.Destination = new EndpointReference(BuildUri(address));
            // The only difference from _clientSsl: MTOM is required, which the certificate calls
            // below rely on.
            _clientSslMtom.RequireMtom = true;
            _clientSslMtom.SetClientCredential(CreateUserNameToken());
            _clientSslMtom.SetPolicy(CreateClientPolicy());
        }

        /// <summary>
        /// Gets the Security interface service version.
        /// </summary>
        /// <returns></returns>
        public ServiceInterfaceVersion GetInterfaceVersion()
        {
            ServiceInterfaceVersion version = null;
			try
			{
                var dummyRequest = new GetInterfaceVersionRequestType();
				var interfaceVersionResponse = _client.GetInterfaceVersion(dummyRequest).Version;
				// Version parts are cast to int; null is returned if the call throws.
				version = new ServiceInterfaceVersion((int)interfaceVersionResponse.MajorVersion, (int)interfaceVersionResponse.MinorVersion, (int)interfaceVersionResponse.Revision);
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.GetInterfaceVersion] Security Configuration service version: {version.MajorVersion}.{version.MinorVersion}.{version.RevisionVersion}");
            }
			catch (Exception generic)
			{
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.GetInterfaceVersion] Error getting security configuration service interface version");
				HandleExceptions(generic);
			}
			return version;
        }

        /// <summary>
        /// Tells if SSL (TCP) is enabled.
        /// </summary>
        /// <returns></returns>
        public bool GetSSLStatus()
        {
            // Also what the caller gets when the call throws.
            bool sslEnabled = false;
			try
			{
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.GetSSLStatus] Getting SSL Status");
                // ResponseData holds the device's current SSL flag.
                sslEnabled = _client.GetSSLStatus(new GetSSLStatusRequestType()).ResponseData;
            }
			catch (Exception generic)
			{
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.GetSSLStatus] Error getting SSL Status");
                HandleExceptions(generic);				
			}			
			return sslEnabled;
        }

        /// <summary>
        /// Enables.Disables SSL (TCP) in the device.
        /// </summary>
        /// <returns></returns>
        public void SetSSLStatus(bool enabled)
        {
			// Nothing is returned: a failed update is only logged and passed to HandleExceptions,
			// so GetSSLStatus is the way to read the result back.
			try
			{
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.{nameof(SetSSLStatus)}] Setting SSL status to {enabled}");
                var setSSLStatusRequestType = new SetSSLStatusRequestType() { ProvidedData = enabled };
                _client.SetSSLStatus(setSSLStatusRequestType);
            }
			catch (Exception generic)
			{
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.SetSSLStatus] Error setting SSL status");
                HandleExceptions(generic);				
			}			
        }

        /// <summary>
        /// Gets the server's certificate.
        /// </summary>
        /// <returns></returns>
        public byte[] GetServerCertificate()
        {
            // An empty array rather than null when the call fails, so callers can test Length.
            var content = new byte[0];
			try
			{
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.GetServerCertificate] Getting current server certificate");
                // This has to be using MTOM or else it will complain about the response not being available
                var certBytes = _clientSslMtom.GetServerCertificate(new GetServerCertificateRequestType()).Bytes;
                content = certBytes;
            }
			catch (Exception generic)
			{
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.GetServerCertificate] Error getting current Server certificate");
                HandleExceptions(generic);				
			}			
			return content;
        }
        /// <summary>
        /// Replaces the server's certificate.
        /// </summary>
        /// <returns></returns>
        public byte[] CreateSelfSignedCertificate(string countryCode, string state, string location, string organization, string unit, string email, string validPeriod)
        {
            // Empty on failure, as in GetServerCertificate; on success the response's Bytes are
            // returned.
            byte[] content = new byte[0];
            try
            {
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.CreateSelfSignedCertificate] Creating Self signed Certificate");
                // This has to be using MTOM or else it will complain about the response not being available
                var request = new Mps.Client.Mfp.Xerox.Deployment.SecurityConfigServiceProxy.CreateSelfSignedCertificateRequestType()
                {
                    CountryCode = countryCode,
                    StateName = state,
                    LocationName = location,
                    OrganizationName = organization,
                    OrganizationUnit = unit,
                    EmailAddress = email,
                    DaysOfValidity = validPeriod,
                };
                // validPeriod is passed through as text in DaysOfValidity, so any number
                // formatting is up to the caller.
                var certBytes = _clientSslMtom.CreateSelfSignedCertificate(request).Bytes;
                content = certBytes;
            }
            catch (Exception generic)
            {
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.CreateSelfSignedCertificate] Error creating self signed Certificate");
                HandleExceptions(generic);
            }
            return content;
        }

        /// <summary>
        /// Adds a certificate to the device certificate store.
        /// </summary>
        /// <returns></returns>
        public bool AddRootCertificate(byte[] certContent)
        {
			// Starts true and is cleared only in the catch when the error is not a duplicate.
			bool success = true;
            try
            {
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.AddRootCertificate] Pushing certificate to {_address}");
                var request = new AddRootCertificateRequestType() { Bytes = certContent };
                _clientSslMtom.AddRootCertificate(request);
			}
			catch (Exception generic)
			{
                // HandleExceptions runs before the duplicate check, so it sees duplicate errors
                // too.
                HandleExceptions(generic);
                // A certificate the device already holds counts as success, so pushing the same
                // certificate twice returns true both times; the case is still written through
                // LogError.
                if (IsDuplicateCertificate(generic))
                {
                    // This is ok. we are pushing the same certificate again.
                    _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.AddRootCertificate] Certificate already exists on {_address}. No need to push it again.");
                    success = true;
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.AddRootCertificate] Failed to push certificate to {_address}.");
                    success = false;
                }
			}			
			return success;
        }

        /// <summary>
        /// Removes a certificate from the device certificate store.
        /// </summary>
        /// <returns></returns>
        public bool RemoveRootCertificate(string name)
        {
			// True unless the call throws.
			bool success = true;
            try
            {
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.RemoveRootCertificate] Removing certificate {name} from {_address}");
                var request = new RemoveRootCertificateRequestType() { Name = name };
                _clientSsl.RemoveRootCertificate(request);
            }
			catch (Exception generic)
			{
                // Unlike the other methods here, a failure is not logged, only passed to
                // HandleExceptions.
                HandleExceptions(generic);
                success = false;
			}			
			return success;
        }

        /// <summary>
        /// Gets the device certificate store.
        /// </summary>
        /// <returns></returns>
        public List<string> ListRootCertificates()
        {
            // An empty list, not null, on any failure.
            var certs = new List<string>();
            try
            {
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(SecurityConfigClient)}.ListRootCertificates] Listing certificates on {_address}");
                // If the response has no Names array, ToList throws ArgumentNullException, which
                // the catch handles, leaving the empty list.
                certs = _clientSsl.ListRootCertificates(new ListRootCertificatesRequestType()).Names.ToList();
            }
            catch (Exception generic)
            {
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(SecurityConfigClient)}.ListRootCertificates] Failed to list root certificate on {_address}");
                HandleExceptions(generic);
            }
            return certs;
        }
    }
}
