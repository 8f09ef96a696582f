//###############################################################################################################
//#
//# File Name      : UiConfigClient.cs
//# Description    : UI configuration web service client
//# Functionality  : The UiConfigClient provides access to the UI configuration
//#                  web service on the MFD for logical device and application
//#                  deployment. This client uses the generated web service
//#                  proxy class, UiConfigServiceProxy.XConfigUIwsdl, which was created
//#                  based on the UiConfigure.wsdl (Xerox) file.
//###############################################################################################################

using System;
using Mps.Client.Mfp.Xerox.Utils.DeviceHandler;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Xerox.Deployment.UiConfigServiceProxy;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    /// <summary>
    /// Client for the device UI configuration service at "webservices/XConfig-UI/01/". It is used
    /// to read and set the default application of the "Services" pathway.
    /// </summary>
    public class UiConfigClient : ServiceClientBase
    {
        private XConfigUIwsdl _client;

        public UiConfigClient(ILogProvider logger,
                              string address, string user,
                              string password,
                              int httpPort, int httpsPort,
                              bool usePasswordDigest)
            : base(logger, address, user, password, httpPort, httpsPort, usePasswordDigest)
        {

            // This must be set before BuildUri runs just below. The base constructor has already
            // run at this point, so the field is ready when the URL is built.
            sWebserviceLocation = "webservices/XConfig-UI/01/";

            // initialize our client, point it to the webservice URL
            _client = new XConfigUIwsdl();
            // The service is called with SOAP 1.2 and without MTOM.
            _client.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            _client.Destination = new Microsoft.Web.Services3.Addressing.EndpointReference(BuildUri(address));
            _client.RequireMtom = false;

            // force use of a username token with password digest/nonce/timestamp
            _client.SetClientCredential<Microsoft.Web.Services3.Security.Tokens.UsernameToken>(CreateUserNameToken());

            // set the policy so client will require the username token & password by default
            _client.SetPolicy(CreateClientPolicy());
        }

        /// <summary>
        /// Queries the device for the UI configuration service interface version
        /// </summary>
        /// <returns>An object containing the UI configuration service interface version</returns>
        public ServiceInterfaceVersion GetInterfaceVersion()
        {
            // Stays null when the call fails. Callers must check for null, because the error is
            // only logged and never thrown.
            ServiceInterfaceVersion version = null;
            try
            {
                InterfaceVersionType iMfpVersion = _client.GetInterfaceVersion(new GetInterfaceVersionRequestType()).Version;

                // build the version from the info
                version = new ServiceInterfaceVersion(iMfpVersion.MajorVersion, iMfpVersion.MinorVersion, iMfpVersion.Revision);

                this._logger.Deployment.Log(Vendor.Mps, string.Format("[{0}.{1}] UI Configuration service version: {2}.{3}.{4}",
                                                                     "UiConfigClient", "GetInterfaceVersion",
                                                                     version.MajorVersion,
                                                                     version.MinorVersion,
                                                                     version.RevisionVersion));

            }
            catch (Exception wex)
            {
                this._logger.Deployment.LogError(Vendor.Mps, wex, "[UiConfigClient.GetInterfaceVersion] Error getting UI configuration service interface version");
                HandleExceptions(wex);
            }

            return version;
        }
        /// <summary>
        /// Sets the default application of the "Services" pathway. Returns true on success. On
        /// failure it returns false, and LastError holds the message except in the early return
        /// below.
        /// </summary>
        public bool SetDefaultPathway(string initialFunctionName)
        {

            bool blSuccess = false;
            try
            {
                SetPathwayDefaultApplicationRequestType request = new SetPathwayDefaultApplicationRequestType();
                request.Pathway = new PathwayType();
                request.Pathway.Name = "Services";
                request.Application = new ApplicationType();
                request.Application.Name = initialFunctionName;
                // The vendor is always sent as "temp", whatever the target application is.
                request.Application.Vendor = "temp";

                this._logger.Deployment.Log(Vendor.Mps, "[UiConfigClient.SetDefaultPathway] Setting default application to " + request.Application.Name);

                _client.SetPathwayDefaultApplication(request);
                blSuccess = true;
                this._logger.Deployment.Log(Vendor.Mps, "[UiConfigClient.SetDefaultPathway] Default application set up successfully");
                this._lastError = string.Empty;
            }
            catch (Exception wex)
            {
            //If we get a failure message but it's "Initial Function Name is not found or invalid" 
            //and we're setting the default to Services Home, try again. It won't work on VersaLink and will
            //throw an exception if tried.
                if (wex.Message.ToLower().Contains("invalid argument"))
                {
                    // An invalid-argument reply for a "services home" name ends here with false.
                    // LastError is left unchanged and HandleExceptions is skipped, so the caller
                    // can try again with another name.
                    if (initialFunctionName.ToLower().Contains("services home") || initialFunctionName.ToLower().Contains("serviceshome")) //Do not localize
                    {
                        this._logger.Deployment.Log(Vendor.Mps, "Unable to set the initial function name to " + initialFunctionName + ". This is expected for VersaLink MFPs. Trying again.");
                        return false;
                    }
                }

                this._lastError = "[UiConfigClient.SetDefaultPathway] Error setting default application to " + initialFunctionName + ". Error message is " + wex.Message;
                this._logger.Deployment.Log(Vendor.Mps, "Failed to set the default application to " + initialFunctionName);
                HandleExceptions(wex);
            }

            return blSuccess;
        }

        /// <summary>
        /// The out value is null whenever this returns false. A reply with no Application element
        /// throws at the Name access and is treated as a failure.
        /// </summary>
        public bool GetDefaultPathway(out string initialFunctionName)
        {
            bool blSuccess = false;
            initialFunctionName = null;
            try
            {
                GetPathwayDefaultApplicationRequestType request = new GetPathwayDefaultApplicationRequestType();
                request.Pathway = new PathwayType();
                request.Pathway.Name = "Services";
                this._logger.Deployment.Log(Vendor.Mps, "[UiConfigClient.GetDefaultPathway] Getting default application ");


                GetPathwayDefaultApplicationResponseType resp = _client.GetPathwayDefaultApplication(request);

                initialFunctionName = resp.Application.Name;

                blSuccess = true;
                this._logger.Deployment.Log(Vendor.Mps, "[UiConfigClient.GetDefaultPathway] Default application retrieved: " + initialFunctionName);
                this._lastError = string.Empty;
            }
            catch (Exception ex)
            {
                this._logger.Deployment.Log(Vendor.Mps, "[UiConfigClient.GetDefaultPathway] Failed to get the default application. Error message: " + ex.Message);
                this._lastError = "Error getting default application. Error message is " + ex.Message;
                HandleExceptions(ex);

            }

            return blSuccess;
        }
    }
}
