/*
 * Accepts secure-printer provisioning requests (install, uninstall, install validation and ping),
 * turns each into a flat string dictionary of device and settings values, and answers at once with
 * an Accepted response while the real work runs on a thread-pool task. Each background dispatch
 * calls the matching operation on one shared deployment client under a lock, maps the outcome to a
 * success or a coded failure response, and posts that response to the request's callback through
 * the provisioning response service. Failures while building the dictionary are returned
 * synchronously as BadRequest failures carrying the exception message. Failures in the background
 * are only logged, and the callback is still attempted with a default failure. Free-text errors
 * from the deployment service are classified by substring into response codes, and a minimum
 * firmware version may be taken from them.
 */
using Mps.Client.Mfp.CloudConnector.MfpDeployment;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Newtonsoft.Json;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using InstallRequest = Evritro.Mps.Secure.Printer.Provisioning.ClientModels.InstallRequest;
using InstallResponse = Evritro.Mps.Secure.Printer.Provisioning.ClientModels.InstallResponse;
using UninstallRequest = Evritro.Mps.Secure.Printer.Provisioning.ClientModels.UninstallRequest;
using UninstallResponse = Evritro.Mps.Secure.Printer.Provisioning.ClientModels.UninstallResponse;

namespace ElteLix.Mps.Client.Mfp.CloudConnector.Implementation
{
    /// <summary>
    /// Implements both provisioning interfaces with one flow: public methods parse and enqueue, and
    /// private Dispatch methods make the blocking call and send the callback. All four operations
    /// share this instance's client and lock, so background work from different request types runs
    /// one call at a time.
    /// </summary>
    internal class MessageDispatcher : ISecurePrinterSoftwareProvisioning, ISecurePrinterProvisioning
    {
        /// <summary>
        /// Context value stamped on every Result this class builds, through both MakeResult and
        /// MakeFailureResponse.
        /// </summary>
        private const string ContextCode = "DeploymentService";

        private readonly ILogProvider _log;
        private readonly MfpDeploymentClient _deploySvc;
        /// <summary>
        /// Receives the asynchronous outcomes; every Dispatch method ends by passing its response
        /// and the request's callback to it.
        /// </summary>
        private readonly ISppDeploymentService _sppDeploymentService;

        public MessageDispatcher(ILogProvider logProvider, IDeploymentEnvironment deploymentEnv, ISppDeploymentService sppDeploymentService)
        {
            _log = logProvider;
            _sppDeploymentService = sppDeploymentService;

            // Read once at construction, so this instance keeps talking to the address the
            // environment held at that moment.
            string mpsAddress = deploymentEnv.DeploymentServiceAddress;
            // The client is created once per dispatcher and shared by all background dispatches, one call at a time:
            // under Mono a client used by calls side by side races in opening itself and in filling its serializer
            // caches, and the local service takes one call at a time anyway. A dispatch waiting for its turn waits with
            // no limit, as long as the calls before it take (each up to the binding's one-minute timeout); its own
            // timeout starts with its own call, so it posts its outcome only after those calls have ended.
            _deploySvc = new MfpDeploymentClient("MetadataExchangeHttpsBinding_IMfpDeployment", mpsAddress);
        }

        #region Public Methods

        /// <summary>
        /// Returns before the install happens: Accepted only means the request parsed, and the real
        /// outcome reaches the caller later through request.Callback. An exception from
        /// ParseRequest (for example a null Make with no administrator credentials) skips Task.Run,
        /// so no callback is ever sent for that request.
        /// </summary>
        public InstallResponse Install(InstallRequest request)
        {
            try
            {
                // Parse the request
                var data = ParseRequest(request);

                // Initiate Async Install
                Task.Run(() => DispatchInstall(request, data));

                // Record for logging
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.Install] Dispatched Install request");

                // Return synchronous response
                return InstallResponse.Accepted(request);
            }
            catch (Exception e)
            {
                // Log failure
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.Install] Dispatch request failed");

                // Return failure
                var response = MakeFailureResponse<InstallResponse>(request, "GeneralInstallError");
                // The failure response starts with an empty Parameters dictionary, so the message
                // can be added by index.
                response.Result.Parameters["Message"] = e.Message;

                return response;
            }
        }

        /// <summary>
        /// Same accept-then-dispatch contract as Install, using the uninstall dispatch and the
        /// GeneralUninstallError code for synchronous failures.
        /// </summary>
        public UninstallResponse Uninstall(UninstallRequest request)
        {
            try
            {
                // Parse the request
                var data = ParseRequest(request);

                // Initiate Async Uninstall
                Task.Run(() => DispatchUninstall(request, data));

                // Record for logging
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.Install] Dispatched Uninstall request");

                // Return synchronous response
                return UninstallResponse.Accepted(request);
            }
            catch (Exception e)
            {
                // Log failure
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.Uninstall] Dispatch request failed");

                // Return failure
                var response = MakeFailureResponse<UninstallResponse>(request, "GeneralUninstallError");
                response.Result.Parameters["Message"] = e.Message;

                return response;
            }
        }

        /// <summary>
        /// Asks whether the software is already installed. Parsing is shared with Install, so the
        /// same device and settings fields must be present or the request fails synchronously.
        /// </summary>
        public ValidatedInstallResponse ValidateInstall(ValidatedInstallRequest request)
        {
            try
            {
                // Parse the request
                var data = ParseRequest(request);

                // Initiate Async Validate
                Task.Run(() => DispatchValidate(request, data));

                // Record for logging
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.ValidateInstall] Dispatched ValidateInstall request");

                // Return synchronous response
                return ValidatedInstallResponse.Accepted(request);
            }
            catch (Exception e)
            {
                // Log failure
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.ValidateInstall] Dispatch request failed");

                // Return failure
                var response = MakeFailureResponse<ValidatedInstallResponse>(request, "GeneralInstallError");
                response.Result.Parameters["Message"] = e.Message;

                return response;
            }
        }

        /// <summary>
        /// Builds a smaller dictionary by hand instead of using ParseRequest, because a ping
        /// carries the device record directly in request.Data rather than install settings; only
        /// callback, workflow, address, id and make are sent.
        /// </summary>
        public PingResponse Ping(PingRequest request)
        {
            try
            {
                // Parse the request
                var data = new Dictionary<string, string>();
                data["Callback"] = request.Callback;
                data["WorkflowId"] = request.WorkflowId;
                // With no device data only Callback and WorkflowId go to the deployment service.
                if (request.Data != null)
                {
                    if (!string.IsNullOrEmpty(request.Data.NetworkAddress))
                    {
                        data["DeviceAddress"] = request.Data.NetworkAddress;
                        if (!IsHostResolvable(request.Data.NetworkAddress) && !string.IsNullOrWhiteSpace(request.Data.IPv4Address))
                        {
                            data["DeviceAddress"] = request.Data.IPv4Address;
                        }
                    }
                    // DeviceId is written even when NetworkAddress is empty.
                    data["DeviceId"] = request.Data.Id.ToString();
                    if (!string.IsNullOrEmpty(request.Data.Make))
                    {
                        data["DeviceMake"] = request.Data.Make;
                    }
                }
                
                // Initiate Async Ping
                Task.Run(() => DispatchPing(request, data));

                // Record for logging
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.Ping] Dispatched Ping request");

                // Return synchronous response
                return PingResponse.Accepted(request);
            }
            catch (Exception e)
            {
                // Log failure
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.Ping] Dispatch request failed");

                // Return failure
                var failResult = MakeResult(HttpStatusCode.BadRequest, "GeneralInstallError");
                failResult.Parameters["Message"] = e.Message;
                var response = PingResponse.Failure(request, failResult);

                return response;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on a thread-pool task. The response starts as an InstallFail failure so that, if
        /// the deployment call throws, that default is still posted to the callback by the second
        /// try block.
        /// </summary>
        private void DispatchInstall(InstallRequest request, Dictionary<string, string> data)
        {
            var response = MakeFailureResponse<InstallResponse>(request, "InstallFail");

            try
            {
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchInstall] Sending Install request to deployment service");
                InstallResult result;
                // The out result is read only after the call returns; other dispatches wait at
                // this lock for their turn.
                lock (_deploySvc) _deploySvc.Install(data, out result);

                if (result.IsInstalled)
                {
                    _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchInstall] Install request successful");
                    response = InstallResponse.Success(request, new ResponseData { Device = request.Data.Device });
                }
                else
                {
                    // With IsInstalled false but no error text, the response keeps the default
                    // InstallFail code and still gains the model and address below.
                    if (!string.IsNullOrEmpty(result.Error))
                    {
                        _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchInstall] Install request failed");

                        var failCode = MakeFailureResponseCode(result.Error);
                        response = MakeFailureResponse<InstallResponse>(request, failCode);

                        // Only the firmware-too-old failure gets a MinFirmwareVersion parameter,
                        // taken from the original error text rather than the lowercased copy used
                        // for classification.
                        if (failCode == "IncompatibleFirmware")
                        {
                            response.Result.Parameters["MinFirmwareVersion"] = MakeMinFirmwareVersion(result.Error);
                        }
                    }

                    // Model and address go on every non-success result so the receiver can tell
                    // which device failed; they are absent when the deployment call threw.
                    response.Result.Parameters["DeviceModel"] = request.Data.Device.Model;
                    response.Result.Parameters["NetworkAddress"] = request.Data.Device.NetworkAddress;
                }
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.DispatchInstall] while processing async Install request");
            }

            try
            {
                // Posted whether the call succeeded, failed or threw; a failure here is only
                // logged and the outcome is not sent again.
                _sppDeploymentService.SecurePrinterProvisioningResponse(request.Callback, response);
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.DispatchInstall] while sending async Install response");
            }
        }

        /// <summary>
        /// Mirrors DispatchInstall, with UninstallFail as the default code and the uninstall
        /// variants of the failure codes.
        /// </summary>
        private void DispatchUninstall(UninstallRequest request, Dictionary<string, string> data)
        {
            var response = MakeFailureResponse<UninstallResponse>(request, "UninstallFail");

            try
            {
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchUninstall] Sending Uninstall request to deployment service");
                UninstallResult result;
                lock (_deploySvc) _deploySvc.Uninstall(data, out result);

                if (result.IsUninstalled)
                {
                    _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchUninstall] Uninstall request successful");
                    response = UninstallResponse.Success(request, new ResponseData { Device = request.Data.Device });
                }
                else
                {
                    if (!string.IsNullOrEmpty(result.Error))
                    {
                        _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchUninstall] Install request failed");

                        // Passing "DispatchUninstall" makes MakeFailureResponseCode choose the
                        // Uninstall-suffixed codes and name this method in its unknown-error log
                        // line.
                        var failCode = MakeFailureResponseCode(result.Error, "DispatchUninstall");
                        response = MakeFailureResponse<UninstallResponse>(request, failCode);

                        // Matches the firmware code MakeFailureResponseCode returns for any method
                        // name other than DispatchInstall.
                        if (failCode == "IncompatibleFirmwareUninstall")
                        {
                            response.Result.Parameters["MinFirmwareVersion"] = MakeMinFirmwareVersion(result.Error);
                        }
                    }

                    response.Result.Parameters["DeviceModel"] = request.Data.Device.Model;
                    response.Result.Parameters["NetworkAddress"] = request.Data.Device.NetworkAddress;
                    _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchUninstall] Uninstall request failed");
                }
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.DispatchUninstall] while processing async Uninstall request");
            }

            try
            {
                _sppDeploymentService.SecurePrinterProvisioningResponse(request.Callback, response);
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.DispatchUninstall] while sending async Uninstall response");
            }
        }

        /// <summary>
        /// Validation has no error classification: any result other than IsInstalled, including a
        /// thrown call, posts ValidateInstallError.
        /// </summary>
        private void DispatchValidate(ValidatedInstallRequest request, Dictionary<string, string> data)
        {
            var response = MakeFailureResponse<ValidatedInstallResponse>(request, "ValidateInstallError");
            // Set before the call, so even the exception path posts model and address; a success
            // replaces the whole response and carries neither.
            response.Result.Parameters["DeviceModel"] = request.Data.Device.Model;
            response.Result.Parameters["NetworkAddress"] = request.Data.Device.NetworkAddress;

            try
            {
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.ValidateInstall] Sending ValidateInstall request to deployment service");
                CheckInstallResult result;
                lock (_deploySvc) _deploySvc.IsInstalled(data, out result);

                if (result.IsInstalled)
                {
                    _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.ValidateInstall] ValidateInstall request successful");
                    response = ValidatedInstallResponse.Success(request, new ResponseData { Device = request.Data.Device });
                }
                else
                {
                    _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.ValidateInstall] ValidateInstall request failed");
                }
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.ValidateInstall] while processing async ValidateInstall request");
            }

            try
            {
                _sppDeploymentService.SecurePrinterProvisioningResponse(request.Callback, response);
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.ValidateInstall] while sending async ValidateInstall response");
            }
        }

        /// <summary>
        /// Maps the deployment service's prerequisites check to the ping outcome: PrerequisitesMet
        /// gives Success, and anything else, including an exception, posts a BadRequest
        /// GeneralInstallError failure. Both responses carry request.Data as the device.
        /// </summary>
        private void DispatchPing(PingRequest request, Dictionary<string, string> data)
        {
            var result = MakeResult(HttpStatusCode.BadRequest, "GeneralInstallError");
            var response = PingResponse.Failure(request, result, new ResponseData { Device = request.Data });

            try
            {
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchPing] Sending Ping request to deployment service");
                CheckPrerequisitesResult checkPrerequiresResult;
                // A ping is answered by the prerequisites check; there is no separate ping
                // operation on the client.
                lock (_deploySvc) _deploySvc.PreRequisites(data, out checkPrerequiresResult);

                if (checkPrerequiresResult.PrerequisitesMet)
                {
                    _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchPing] Ping request successful");
                    response = PingResponse.Success(request, new ResponseData { Device = request.Data });
                }
                else
                {
                    _log.Deployment.Log(Vendor.Na, "[MessageDispatcher.DispatchPing] Ping request failed");
                }
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.DispatchPing] while processing async Ping request");
            }

            try
            {
                _sppDeploymentService.SecurePrinterProvisioningResponse(request.Callback, response);
            }
            catch (Exception e)
            {
                _log.Deployment.LogError(Vendor.Na, e, "Exception caught in [MessageDispatcher.DispatchPing] while sending async DispatchPing response");
            }
        }

        /// <summary>
        /// Flattens an install-style request into the key/value form the deployment client takes. A
        /// later write to the same key replaces the earlier one, which the address fallback depends
        /// on. request.Data, its Device and its Settings must be non-null, since they are
        /// dereferenced before any check.
        /// </summary>
        private Dictionary<string, string> ParseRequest(Request<InstallData> request)
        {
            var data = new Dictionary<string, string>();

            var xeroxDeviceAuthentications = false;
            var hpnDeviceAuthentication = false;
            var hpnDeviceAuthPdl = false;

            var settings = request.Data.Settings;
            // Three independent flags from the requested authentication workflows; all stay false
            // when none are given, which turns both workflow switches off below.
            if (settings.AuthenticationWorkflows != null)
            {
                xeroxDeviceAuthentications = settings.AuthenticationWorkflows.Contains("card");
                hpnDeviceAuthentication = settings.AuthenticationWorkflows.Contains("user-pin");
                hpnDeviceAuthPdl = settings.AuthenticationWorkflows.Contains("user-password");
            }

            data["Callback"] = request.Callback;
            data["DeviceId"] = request.Data.Device.Id.ToString();
            data["WorkflowId"] = request.WorkflowId;
            data["DeviceAddress"] = request.Data.Device.NetworkAddress;

            // Same fallback as in Ping: the IPv4 address replaces the network name only when DNS
            // cannot resolve the name and an IPv4 address is present.
            if (!IsHostResolvable(request.Data.Device.NetworkAddress) && !string.IsNullOrWhiteSpace(request.Data.Device.IPv4Address))
            {
                data["DeviceAddress"] = request.Data.Device.IPv4Address;
            }

            if (settings.AdministratorCredentials != null)
            {
                data["DeviceUsername"] = settings.AdministratorCredentials.Username;
                data["DevicePassword"] = settings.AdministratorCredentials.Password;
                // The whole password list travels as one JSON string, written only when it has at
                // least one entry.
                if (settings.AdministratorCredentials.Passwords != null && settings.AdministratorCredentials.Passwords.Count > 0)
                {
                    data["DevicePasswordList"] = JsonConvert.SerializeObject(settings.AdministratorCredentials.Passwords);
                }
            }
            else
            {
                // Without supplied credentials, a make equal to this literal in any letter case
                // gets fixed username and password values, and other makes send no credentials. A
                // null Make throws here, so the request fails synchronously.
                if (request.Data.Device.Make.ToLower().Equals("hewlett-packard"))
                {
                    data["DeviceUsername"] = "admin";
                    data["DevicePassword"] = "admin";
                }
            }

            // Written after the credential choice and for every make.
            data["DeviceMake"] = request.Data.Device.Make;

            // get the relevant service address based on the device make 
            if (settings.Services != null)
            {
                // MachineUri is left out when absent, while the two other service URIs are written
                // even when null.
                if (settings.Services.DeviceScoutUri != null)
                {
                    data["MachineUri"] = settings.Services.DeviceScoutUri;
                }
                data["PullPrintAppUri"] = settings.Services.PullPrintAppUri;
                data["StatisticsServiceUri"] = settings.Services.StatisticsServiceUri;
            }

            // xerox workflow
            data["WorkflowCard"] = xeroxDeviceAuthentications ? "on" : "off";
            // The credentials workflow is on for either "user-pin" or "user-password".
            // CredentialType is Pin whenever "user-pin" is present, even alongside
            // "user-password", and Password otherwise, including when the workflow is off.
            data["WorkflowCredentials"] = hpnDeviceAuthentication || hpnDeviceAuthPdl ? "on" : "off";
            data["CredentialType"] = hpnDeviceAuthentication ? "Pin" : "Password";


            // card reader support
            if (settings.CardReaderSupported != null)
            {
                // Builds JSON object text by interpolation: Vid 1234 and Pid 5678 give { "vid":
                // 1234, "pid": 5678 }, with the values inserted unquoted.
                data["CardReaderSupported"] = $"{{ \"vid\": {settings.CardReaderSupported.Vid}, \"pid\": {settings.CardReaderSupported.Pid} }}";
            }

            if (settings.HomeScreenButton != null)
            {
                data["HomeScreenButtonName"] = settings.HomeScreenButton.Name;
                data["HomeScreenButtonDescription"] = settings.HomeScreenButton.Description;
            }

            // SPP access token
            if (request.Data != null && request.Data.Device != null && request.Data.Device.AccessToken != null) {
                // Only the token string is passed on; the key is absent when there is no access
                // token.
                data["SecureAssetToken"] = request.Data.Device.AccessToken.Token;
            }

            return data;
        }

        /// <summary>
        /// Builds a Result with this class's context for the ping paths; parameters are stored
        /// exactly as passed.
        /// </summary>
        private Result MakeResult(HttpStatusCode statusCode, string code, IDictionary<string, string> parameters = null)
        {
            return new Result
            {
                HttpStatusCode = statusCode,
                Context = ContextCode,
                Code = code,
                Parameters = parameters
            };
        }

        /// <summary>
        /// Every failure response has this shape: BadRequest, this class's context, the caller's
        /// code, the request's workflow id and device, and an empty Parameters dictionary that
        /// callers fill afterwards.
        /// </summary>
        private TResponse MakeFailureResponse<TResponse>(Request<InstallData> request, string responseCode) where TResponse : Response<ResponseData>, new()
        {
            var response = new TResponse();
            response.WorkflowId = request.WorkflowId;
            response.Data = new ResponseData { Device = request.Data.Device };
            response.Result = new Result
            {
                Context = ContextCode,
                HttpStatusCode = HttpStatusCode.BadRequest,
                Code = responseCode,
                Parameters = new Dictionary<string, string>()
            };

            return response;
        }

        /// <summary>
        /// Maps free-text errors to response codes by case-insensitive substring tests. The first
        /// matching branch wins, so order matters: an error mentioning "password" anywhere becomes
        /// IncorrectAdminPassword even if it also says "credentials are invalid", and one
        /// containing "existing authentication" wins over "internal authentication is enabled".
        /// Callers pass only non-empty text.
        /// </summary>
        private string MakeFailureResponseCode(string error, string dispatchMethod = "DispatchInstall")
        {
            var responseCode = "";

            error = error.ToLower();

            // incorrect window server admin credentials
            if (error.Contains("password"))
            {
                responseCode = "IncorrectAdminPassword";
            }
            // webapp cannot contact the device
            else if (error.Contains("can't communicate with device") || error.Contains("can't communicate with hp device."))
            {
                responseCode = "PrinterUncontactable";
            }
            // printer has old firmware
            else if (error.Contains("unable to install secure print because the device firmware is too old"))
            {
                // Unlike the later branches, this compares against "DispatchInstall", so any other
                // method name gives the uninstall variant, while the later branches give it only
                // for "DispatchUninstall".
                responseCode = dispatchMethod == "DispatchInstall" 
                    ? "IncompatibleFirmware" 
                    : "IncompatibleFirmwareUninstall";
            }
            // server name has changed since printer installation
            else if (error.Contains("fully qualified domain name has changed since installation and invalidated the configuration"))
            {
                responseCode = "InvalidServerName";
            }
            // printer is locked
            else if (error.Contains("device is currently locked"))
            {
                responseCode = dispatchMethod == "DispatchUninstall"
                    ? "DeviceIsLockedUninstall"
                    : "DeviceIsLocked";
            }
            // credentials of printer have been changed
            else if (error.Contains("credentials are invalid"))
            {  
                responseCode = dispatchMethod == "DispatchUninstall"
                    ? "InvalidCredentialsUninstall"
                    : "InvalidCredentials";
            }
            // no extended memory
            else if (error.Contains("extended memory"))
            {
                responseCode = dispatchMethod == "DispatchUninstall"
                    ? "NoExtendedMemoryUninstall"
                    : "NoExtendedMemory";
            }
            // ssl not enabled
            else if (error.Contains("ssl enabled"))
            {
                responseCode = dispatchMethod == "DispatchUninstall"
                    ? "SslNotEnabledUninstall"
                    : "SslNotEnabled";
            }
            // invalid setup function version
            else if (error.Contains("setup function version"))
            {
                responseCode = dispatchMethod == "DispatchUninstall"
                    ? "InvalidSetupFunctionVersionUninstall"
                    : "InvalidSetupFunctionVersion";
            }
            // invalid auth browser function version
            else if (error.Contains("authentication browser function version"))
            {
                responseCode = dispatchMethod == "DispatchUninstall"
                    ? "InvalidAuthBrowserFunctionVersionUninstall"
                    : "InvalidAuthBrowserFunctionVersion";
            }
            // invalid pull browser function version
            else if (error.Contains("pull print browser function version"))
            {
                responseCode = dispatchMethod == "DispatchUninstall"
                    ? "InvalidPullBrowserFunctionVersionUninstall"
                    : "InvalidPullBrowserFunctionVersion";
            }
            // generic auth app installed/internal auth enabled error that can apply to either auth type
            else if (error.Contains("existing authentication"))
            {
                // Same code for install and uninstall, as with the password, communication,
                // server-name, release, login and restart codes.
                responseCode = "ExistingAuthAppInstalled";
            }
            // printer has internal authentication enaled
            else if (error.Contains("internal authentication is enabled"))
            {
                responseCode = "InternalAuthEnabled";
            }
            // failed to install print release solution
            else if (error.Contains("unable to install print release solution"))
            {
                responseCode = "InstallPrintReleaseFail";
            }
            // failed to install login solution
            else if (error.Contains("unable to install login app solution"))
            {
                responseCode = "InstallLoginAppFail";
            }
            // manual restart required caused by printer not being plugged in
            else if (error.Contains("manual restart required"))
            {
                responseCode = "RestartRequired";
            }
            // fallback in case some error isn't accounted for
            else
            {
                // The logged error is the lowercased text.
                _log.Deployment.Log(Vendor.Na, "[MessageDispatcher." + dispatchMethod + "] Unknown failure type. Error: " + error);
                // These equal the default codes DispatchInstall and DispatchUninstall start with,
                // so an unrecognised error reports like a plain failure.
                responseCode = dispatchMethod == "DispatchUninstall" ? "UninstallFail" : "InstallFail";
            }

            return responseCode;
        }

        /// <summary>
        /// Drops whitespace, then ASCII letters, then dots, leaving digits and any other symbols:
        /// "Minimum version 4.1.2" becomes "Minimumversion4.1.2", then "4.1.2", then "412".
        /// </summary>
        private string MakeMinFirmwareVersion(string error)
        {
            var match = Regex.Replace(Regex.Replace(error, @"\s+", ""), @"[A-Za-z ]", "");
            return match.Replace(".", "");
        }

        /// <summary>
        /// True only when a DNS lookup of the name succeeds; blank input and any lookup exception
        /// give false. The call blocks until DNS answers or fails.
        /// </summary>
        private bool IsHostResolvable(string host)
        {
            if (string.IsNullOrWhiteSpace(host))
                return false;
            try
            {
                System.Net.Dns.GetHostEntry(host);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
