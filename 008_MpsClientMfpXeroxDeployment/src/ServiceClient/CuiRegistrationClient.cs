/*
 * Wraps the device's CUI registration web service so an app button can be installed, updated,
 * listed and removed, and the service version read. The constructor builds one SOAP 1.1 proxy with
 * a user name token and client policy, and every method reuses it. Install and update return the
 * checksum the device hands back, and update and delete send a checksum with the request; the list
 * call returns name-to-checksum pairs that can supply it. Each method catches its own exceptions,
 * logs them, records _lastError where it sets it, and returns a default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Web.Services3.Addressing;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System.Web.Services.Protocols;
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Xerox.Deployment.App_GlobalResources;
using Mps.Client.Mfp.Xerox.Deployment.CuiRegistrationServiceProxy;
using Mps.Client.Mfp.Xerox.Deployment.SecurityConfigServiceProxy;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    class CuiRegistrationClient:ServiceClientBase
    {
        /// <summary>
        /// The single proxy used by every call; it is configured once in the constructor and never
        /// replaced.
        /// </summary>
        CUIRegistrationService _client;

        public CuiRegistrationClient(ILogProvider logger, string address, string user, string password, int httpPort, int httpsPort, bool usePasswordDigest) : base(logger, address, user, password, httpPort,  httpsPort, usePasswordDigest)
        {
            // These lines are different for CUI services
            sWebserviceLocation = "webservices/office/cuiregistration/1/";
            // The proxy is created after the service path is assigned, so BuildUri below runs with
            // this service's path already in place.
            _client = new CUIRegistrationService();
            // This service is addressed with SOAP 1.1, whereas the network and security clients
            // use SOAP 1.2.
            _client.SoapVersion = SoapProtocolVersion.Soap11;
            _client.Destination = new EndpointReference(BuildUri(address));
            _client.RequireMtom = false;
            // Each request carries the user name token from the base class, and the client policy
            // is applied after it.
            _client.SetClientCredential(CreateUserNameToken());
            _client.SetPolicy(CreateClientPolicy());
        }

        /// <summary>
        /// Update an existing registration
        /// </summary>
        /// <param name="pullPrintUrl">URL of print software on the device</param>
        /// <param name="checkSum">Checksum value returned when original registration was made</param>
        /// <param name="iconURL">URL of the 24 x 24 icon shown on the button on the Device user interface</param>
        /// <param name="descriptionURL">URL of the description text file</param>
        /// <returns>New checksum for this registration</returns>
        public int UpdateRegistration(string pullPrintUrl, int checkSum, string iconURL, string descriptionURL, string eipBrowserType)
        {
            // Stays 0 if the call throws, so 0 is what the caller receives on any failure.
            int recheckSum = 0;
            try
            {
                Registration entry = new Registration();
                // Name, vendor and URLs are filled in here; the description text differs from the
                // one PutRegistration sends.
                entry.Name = "Secure Print";
                entry.Description = "Sentry Print Secure Release";
                entry.VendorName = "Evritro Systems";
                entry.Url = pullPrintUrl;
                entry.SmallIconUrl = iconURL;
                entry.ToolsIconUrl = iconURL;
                entry.DescriptionUrl = descriptionURL;
                entry.AllowSoftKeypad = false;
                // With XmlSerializer-generated proxies an optional value is only sent when its
                // Specified flag is true, so without this line the false would never reach the
                // device; PutRegistration leaves it unset.
                entry.AllowSoftKeypadSpecified = true;

                _logger.Deployment.Log(Vendor.Xerox, $"[CuiRegistrationClient.UpdateRegistration] Updating Evritro at device {_address}: {entry.Name} at {entry.Url}");
                // make the call
                UpdateRegistrationRequest req = new UpdateRegistrationRequest();
                req.entry = entry;
                req.BrowserType = eipBrowserType;
                // The checksum sent here identifies the state being replaced, and the device's
                // reply carries the next checksum, which becomes the return value.
                req.checksum = checkSum;
                recheckSum = _client.UpdateRegistration(req).Checksum;
            }
            catch (Exception generic)
            {
                // Periods are removed before comparing with the resource text, so a message "X."
                // matches a resource string "X". Only that not-found case keeps the device's
                // wording in _lastError; every other error gets a generic text.
                var msg = generic.Message.Replace(".", "");
                if (msg == GlobalResource.generic_error_registration_not_found)
                    _lastError = msg;
                else
                    _lastError = $"Could not Update Evritro at device {_address}: Unexpected Error";
                _logger.Deployment.LogError(Vendor.Xerox, generic, "[CuiRegistrationClient.UpdateRegistration] Error updating print software");
                // HandleExceptions runs after _lastError is set and the error is logged, and the
                // method still goes on to return 0.
                HandleExceptions(generic);
            }
            return recheckSum;
        }

        /// <summary>
        /// Register a new eip application on the device
        /// </summary>
        /// <param name="pullPrintUrl">The Pull Print launch URL</param>
        /// <param name="iconURL">URL of the 24 x 24 icon shown on the button on the Device user interface</param>
        /// <param name="descriptionURL">URL of the description text file</param>
        /// <returns>Returns Checksum value for this registration</returns>
        public int PutRegistration(string pullPrintUrl, string iconURL, string descriptionURL, string eipBrowserType)
        {
            int recheckSum = 0;
            try
            {
                Registration entry = new Registration();
                entry.Name = "Secure Print";
                entry.Description = "Secure Print";
                entry.VendorName = "Evritro Systems";
                entry.Url = pullPrintUrl;
                entry.SmallIconUrl = iconURL;
                entry.ToolsIconUrl = iconURL;
                entry.DescriptionUrl = descriptionURL;

                _logger.Deployment.Log(Vendor.Xerox, $"[CuiRegistrationClient.PutRegistration] Installing Secure Print at device {_address}: {entry.Name} at {entry.Url}");
                // make the call
                PutRegistrationRequest req = new PutRegistrationRequest();
                req.entry = entry;
                req.BrowserType = eipBrowserType;

                // A new registration sends no checksum; the one returned is the value later update
                // or delete calls need.
                recheckSum = _client.PutRegistration(req).Checksum;
            }
            catch (Exception generic)
            {
                // Here the device's message is kept unchanged in _lastError, unlike
                // UpdateRegistration.
                _lastError = $"Could not Update Evritro at device {_address}: {generic.Message}";
                _logger.Deployment.LogError(Vendor.Xerox, generic, "[CuiRegistrationClient.PutRegistration] Error pushing print software");
                HandleExceptions(generic);
            }
            return recheckSum;
        }
        

        /// <summary>
        /// Returns true when the device removes the entry, and also when the failure is a SOAP
        /// fault saying the registration does not exist, so deleting an entry that is already gone
        /// counts as success.
        /// </summary>
        public bool DeleteRegistration(string appName, int checksum)
        {
            bool success = false;
            try
            {
                var req = new DeleteRegistrationRequest();
                req.name = appName;
                req.checksum = checksum;

                _logger.Deployment.Log(Vendor.Xerox, $"[CuiRegistrationClient.DeleteRegistration] Uninstalling Secure Print from device {_address}: {req.name}");
                _client.DeleteRegistration(req);
                success = true;
            }
            catch (Exception generic)
            {
                _lastError = $"Could not Remove Secure Print from device {_address}: {generic.Message}";
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[CuiRegistrationClient.DeleteRegistration] Could not Remove Secure Print from device {_address}");
                HandleExceptions(generic);
                // Checked after HandleExceptions; any other error leaves success false.
                success = CheckForRegistrationNotFound(generic);
            }
            return success;
        }


        /// <summary>
        /// Maps each registered name to its current checksum, the value DeleteRegistration and
        /// UpdateRegistration send. Returns null if the call fails before the dictionary is
        /// created.
        /// </summary>
        public Dictionary<string, int> ListRegistrations()
        {
            Dictionary<string, int> regs = null;
            try
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[CuiRegistrationClient.ListRegistrations] Getting registered applications from device {_address}");
                var req = new ListRegistrationsRequest();
                var appList = _client.ListRegistrations(req);

                regs = new Dictionary<string, int>();
                foreach (var app in appList)
                {
                    // Add throws on a name seen twice; the catch then runs and the entries added
                    // so far are returned instead of null.
                    regs.Add(app.name, app.checksum);
                }
            }
            catch (Exception generic)
            {
                _lastError = $"Could not get application list from device {_address}: {generic.Message}";
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[CuiRegistrationClient.ListRegistrations] Exception: Error getting registered applications");
                HandleExceptions(generic);

            }
            return regs;
        }

        /// <summary>
        /// Returns null on failure; unlike the other methods it neither sets _lastError nor calls
        /// HandleExceptions.
        /// </summary>
        public Utils.DeviceHandler.ServiceInterfaceVersion GetInterfaceVersion()
        {
            Utils.DeviceHandler.ServiceInterfaceVersion version = null;
            try
            {
                var dummyRequest = new GetInterfaceVersionRequest();
                var interfaceVersionResponse = _client.GetInterfaceVersion(dummyRequest);
                // The major, minor and revision values from the response are cast to int.
                version = new Utils.DeviceHandler.ServiceInterfaceVersion((int)interfaceVersionResponse.MajorVersion, (int)interfaceVersionResponse.MinorVersion, (int)interfaceVersionResponse.Revision);
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(CuiRegistrationClient)}.GetInterfaceVersion] Registration service version: {version.MajorVersion}.{version.MinorVersion}.{version.RevisionVersion}");
            }
            catch (Exception generic)
            {
                _logger.Deployment.LogError(Vendor.Xerox, generic, $"[{nameof(CuiRegistrationClient)}.GetInterfaceVersion] Error getting registration service interface version");
            }
            return version;
        }

        /// <summary>
        /// Only a SoapException is inspected: the base class's ParseSoapException converts it, and
        /// a match needs an EipSoapException whose message, lower-cased, contains "no such
        /// registration".
        /// </summary>
        private bool CheckForRegistrationNotFound(Exception Generic)
        {
            var foundNotFoundMsg = false;
            if (Generic is SoapException)
            {
                var projectException = ParseSoapException((SoapException)Generic);
                if (projectException is EipSoapException && ((EipSoapException)projectException).Message.ToLower().Contains("no such registration"))
                {
                    foundNotFoundMsg = true;
                }
            }
            return foundNotFoundMsg;
        }

    }
}
