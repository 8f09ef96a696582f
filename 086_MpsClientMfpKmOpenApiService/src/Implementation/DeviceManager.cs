/*
 * Drives a multifunction printer through its open API on behalf of a session. It unlocks the
 * device for a user with a browser-authentication request, logs the user out, closes the
 * pull-print browser app, and checks for a scan browser function. Most device operations first
 * call GetDeviceInfoProvider, which on first use per IP address builds a provider, reads the
 * device's function versions and installed application list, and caches the provider in a static
 * dictionary shared by all instances. Requests are then built with the app number that
 * GetAppNumber finds by name in that cached list and with the cached function version, and are
 * sent to the device's IP address. Unlock and the plain Lock write or clear user data in the
 * session store, and they clear it when the device does not accept the request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests;
using DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade.AppRequests;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Extensions;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Models;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    /// <summary>
    /// Instances hold only injected services. The provider cache is static, so every instance in
    /// the process reads and writes the same entries.
    /// </summary>
    internal class DeviceManager : IKmDeviceManager
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// GetDeviceInfoProvider casts the factory's result to the concrete DeviceInfoProvider. Any
        /// other implementation makes the cast throw, and that exception is caught and logged
        /// there, which leaves the method returning null.
        /// </summary>
        private readonly Func<IKmDevice, IDeviceInfoProvider> _deviceInfoProviderFactory;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly IProfilingService _profilingService;
        private readonly IKmEnvironment _kmEnvironment;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IUserMapper _userMapper;

        /// <summary>
        /// Keyed by device IP address. Every read and write in this class happens under
        /// DeviceInfoProviderLock. Entries are added or replaced but never removed here, so a
        /// provider lives as long as the process.
        /// </summary>
        private static volatile Dictionary<string, IDeviceInfoProvider> _deviceInfoProviders = new Dictionary<string, IDeviceInfoProvider>();
        private static readonly object DeviceInfoProviderLock = new object();

        public DeviceManager(ILogProvider logProvider, Func<IKmDevice, IDeviceInfoProvider> deviceInfoProvider, ISppAuthenticationService authenticationService, ISessionService sessionService, IProfilingService profilingService, IKmEnvironment kmEnvironment, ICustomerContextHelper customerContextHelper, IUserMapper userMapper)
        {
            _logger = logProvider;
            _deviceInfoProviderFactory = deviceInfoProvider;
            _authenticationService = authenticationService;
            _sessionService = sessionService;
            _profilingService = profilingService;
            _kmEnvironment = kmEnvironment;
            _customerContextHelper = customerContextHelper;
            _userMapper = userMapper;
        }

        /// <summary>
        /// Re-reads the installed application list for a device and keeps it on the cached
        /// provider, so later GetAppNumber lookups see apps added since the provider was first
        /// built. If the device is not cached yet, GetDeviceInfoProvider builds it first. On
        /// failure the method only logs and returns, leaving the previous list and cache entry
        /// untouched.
        /// </summary>
        public void UpdateCachedApplicationList(IKmDevice device)
        {
            var deviceInfoProvider = GetDeviceInfoProvider(device);
            ApplicationInfoCollection installedApps;
            if (!deviceInfoProvider.GetInstalledApps(true, out installedApps).Success)
            {
                _logger.Runtime.LogError(Vendor.KM, "[DeviceManager.UpdateCachedApplicationList] Unable to get the list of installed applications for " + device.IpAddress);
                return;
            }

            deviceInfoProvider.Device.InstalledApplications = installedApps;
            lock (DeviceInfoProviderLock)
            {
                // Keeps the cache entry for this IP pointing at the provider that now carries the
                // fresh list.
                _deviceInfoProviders[device.IpAddress] = deviceInfoProvider;
            }
        }

        /// <summary>
        /// A cache hit returns at once. On a miss, the provider is built, queried and stored while
        /// the lock is still held, so a second caller for the same IP waits and then hits the cache
        /// instead of building again. The cost is that calls for all other devices wait as well. If
        /// anything throws, the exception is logged. The method then returns null when the factory
        /// or cast failed, or the partly set-up provider when the failure came later; in that case
        /// the provider has not been cached.
        /// </summary>
        private IDeviceInfoProvider GetDeviceInfoProvider(IKmDevice device)
        {
            DeviceInfoProvider deviceInfoProvider = null;
            try
            {
                lock (DeviceInfoProviderLock)
                {
                    if (_deviceInfoProviders.ContainsKey(device.IpAddress))
                    {
                        return _deviceInfoProviders[device.IpAddress];
                    }

                    // Both function versions are read here once and reused by every later request
                    // for this device until the process restarts.
                    deviceInfoProvider = (DeviceInfoProvider)_deviceInfoProviderFactory(device);
                    var authBrowserFunctionVersion = deviceInfoProvider.GetAuthBrowserFunctionVersion();
                    deviceInfoProvider.Device.AuthBrowserFunctionVersion = authBrowserFunctionVersion;

                    var pullPrintBrowserFunctionVersion = deviceInfoProvider.GetPullPrintBrowserFunctionVersion();
                    deviceInfoProvider.Device.PullPrintBrowserFunctionVersion = pullPrintBrowserFunctionVersion;

                    ApplicationInfoCollection applicationInfoCollection;
                    // A failed application read is logged, but the provider is still cached. Its
                    // InstalledApplications then lacks this call's list until
                    // UpdateCachedApplicationList succeeds.
                    if (!deviceInfoProvider.GetInstalledApps(true, out applicationInfoCollection).Success)
                    {
                        _logger.Runtime.LogError(Vendor.KM, "[DeviceManager.GetDeviceInfoProvider] Unable to get DeviceInfoProvider for " + device.IpAddress);
                    }
                    else
                    {
                        deviceInfoProvider.Device.InstalledApplications = applicationInfoCollection;
                    }

                    // The key comes from the provider's own Device.IpAddress, while lookups use
                    // device.IpAddress. The two must agree for later calls to hit the cache.
                    _deviceInfoProviders[deviceInfoProvider.Device.IpAddress] = deviceInfoProvider;                    
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.KM, ex, "Exception caught in [DeviceManager.GetDeviceInfoProvider] " + device.IpAddress);
            }

            return deviceInfoProvider;
        }

        /// <summary>
        /// Closes the pull-print browser application inside the given engine session. The app
        /// number is looked up by the name "Secure Print"; if no installed app has that name,
        /// GetAppNumber throws and the exception leaves this method uncaught. Returns false when
        /// Send fails or the device answers with a NACK, and true otherwise.
        /// </summary>
        public bool NavigateToMenu(IKmDevice device, string engineSessionId, Guid AssetId)
        {
            var deviceInfoProvider = GetDeviceInfoProvider(device);
            var closeBrowserApplicationRequest = new CloseBrowserApplicationRequest();
            // Major and minor come from the pull-print browser version cached when the provider
            // was built.
            closeBrowserApplicationRequest.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.PullPrintBrowser;
            closeBrowserApplicationRequest.ClientProtocol.FunctionVersion.Major = deviceInfoProvider.Device.PullPrintBrowserFunctionVersion.MajorFunctionVersion;
            closeBrowserApplicationRequest.ClientProtocol.FunctionVersion.Minor = deviceInfoProvider.Device.PullPrintBrowserFunctionVersion.MinorFunctionVersion;
            closeBrowserApplicationRequest.ApplicationID = "PULL_PRINT_APP_ID";
            closeBrowserApplicationRequest.ApplicationNo = GetAppNumber(device, "Secure Print", AssetId);
            closeBrowserApplicationRequest.SessionID = engineSessionId;
            if (!closeBrowserApplicationRequest.Send(device.IpAddress))
            {
                _logger.Runtime.LogError(Vendor.KM, string.Format("APP > MFP ({0}): CloseBrowserApplicationRequest - FAILED, SessionId: {1}", device.IpAddress, engineSessionId));
                return false;
            }

            // Send returning true only means the exchange completed. A refusal from the device is
            // reported separately through HasNackError, and its description is logged.
            if (closeBrowserApplicationRequest.HasNackError)
            {
                _logger.Runtime.LogError(Vendor.KM, string.Format("APP > MFP ({0}): CloseBrowserApplicationRequest - FAILED, NACK: {1}, SessionId: {2}", device.IpAddress, closeBrowserApplicationRequest.NackError.Description, engineSessionId));
                return false;
            }

            _logger.Runtime.Log(Vendor.KM, string.Format("APP > MFP ({0}): CloseBrowserApplicationRequest - SUCCESS", device.IpAddress));
            return true;

        }


        /// <summary>
        /// Builds the request with SetupUnlock and then sends it through the overload below. The
        /// user id is therefore derived from the token before the session is touched.
        /// </summary>
        public bool Unlock(IKmDevice device, Evritro.Rest.AccessToken accessToken, SppCredentials credentials, Guid AssetId)
        {
            var authenticateUserWithBrowserRequest = SetupUnlock(device, accessToken, credentials, AssetId);

            return Unlock(device, authenticateUserWithBrowserRequest, accessToken, AssetId);
        }

        /// <summary>
        /// First stores the access token and user id on the session, so they are saved before the
        /// device is asked to log the user in. The request is then sent inside a customer context
        /// built from the session. On success the session is left as saved and true is returned. On
        /// a send failure or NACK the session's user data is removed and false is returned. If the
        /// session cannot be read or saved, false is returned without contacting the device.
        /// </summary>
        public bool Unlock(IKmDevice device, AuthenticateUserWithBrowserRequest authUserWithBrowserRequest, Evritro.Rest.AccessToken accessToken, Guid AssetId)
        {
            var deviceGuid = AssetId;
            _profilingService.RecordCheckpoint(deviceGuid.ToString(), Category.DeviceUnlock, Vendor.KM, "[DeviceManager.Unlock] Sending unlock request to KM device");

            //Temporarily save the session with the bearer token
            ISession session = null;
            try
            {
                // Result blocks this thread on the session store. The Task-returning Unlock
                // overload therefore runs this on a pool thread. Failures surface here as an
                // AggregateException, which the catch below handles.
                session = _sessionService.GetSessionAsync((AssetId)).Result;
                session.User.AccessToken = accessToken;
                // When the request comes from SetupUnlock, this is the token user id modulo 30000
                // as text, not the login name from the credentials.
                session.User.Username = authUserWithBrowserRequest.User.UserID;
                session = _sessionService.SaveSessionAsync(session).Result;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.KM, ex, "[DeviceManager.Unlock] Exception occurred while updating session");
                return false;
            }

            // The context is disposed at the end of this block, before the session cleanup below
            // runs.
            using (var customerContext = _customerContextHelper.BeginCustomerContext(session.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
            {
                // HasNackError is only consulted once Send has returned true. A send failure alone
                // skips it and goes to the else branch.
                if (authUserWithBrowserRequest.Send(device.IpAddress) && !authUserWithBrowserRequest.HasNackError)
                {
                    _logger.Runtime.Log(Vendor.KM, "APP > MFP: Sending AuthenticateUserWithBrowser request - SUCCESS");
                    _profilingService.RecordCheckpointAndFlush(deviceGuid.ToString(), Category.DeviceUnlock, Vendor.KM, "[DeviceManager.Unlock] Finished unlocking device");
                    return true;
                }
                else
                {
                    _profilingService.RecordCheckpointAndFlush(deviceGuid.ToString(), Category.DeviceUnlock, Vendor.KM, "[DeviceManager.Unlock] Returned from unlock request - failure");
                    _logger.Runtime.Log(Vendor.KM, "APP > MFP: Sending AuthenticateUserWithBrowser request - FAILED");


                    if (authUserWithBrowserRequest.HasNackError)
                    {
                        _logger.Runtime.LogError(Vendor.KM, string.Format("MFP > APP: Login refused by {0}, {1}", device.IpAddress, authUserWithBrowserRequest.NackError.Description));
                    }
                    else
                    {
                        _logger.Runtime.LogError(Vendor.KM, string.Format("MFP > APP: Login refused by {0}", device.IpAddress));
                    }
                }

            }

            //Unlock failed so reset to invalid session
            try
            {
                // A cleanup failure is only logged; the method still returns false.
                session = _sessionService.RemoveUserDataAndSaveSessionAsync(session).Result;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.KM, ex, "[DeviceManager.Unlock] Exception occurred while removing bad session");
            }

            return false;
        }

        /// <summary>
        /// Logs the user out of the MpsAuthentication app. If the logout is not sent or is refused, the session's
        /// user data is cleared as well and false is returned.
        /// </summary>
        public bool Lock(IKmDevice device, Guid AssetId)
        {
            var deviceGuid = AssetId;

            // The provider supplies the authentication browser version cached at first use for
            // this device.
            var deviceInfoProvider = GetDeviceInfoProvider(device);

            var applicationid = "AUTH_APP_ID";
            var applicationName = "MpsAuthentication";

            // GetAppNumber throws when no app named MpsAuthentication is installed. That happens
            // before anything is sent, and the exception propagates to the caller.
            var logoutUserRequest = new LogoutUserRequest(GetAppNumber(device, applicationName, deviceGuid), applicationid);
            logoutUserRequest.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.AuthenticationBrowser;
            logoutUserRequest.ClientProtocol.FunctionVersion.Major = deviceInfoProvider.Device.AuthBrowserFunctionVersion.MajorFunctionVersion;
            logoutUserRequest.ClientProtocol.FunctionVersion.Minor = deviceInfoProvider.Device.AuthBrowserFunctionVersion.MinorFunctionVersion;

            // As in Unlock and NavigateToMenu, both the send result and a NACK decide success.
            if (logoutUserRequest.Send(device.IpAddress) && !logoutUserRequest.HasNackError)
            {
                _logger.Runtime.Log(Vendor.KM, string.Format("APP > MFP ({0}): Sending LogoutUserRequest request - SUCCEEDED", device.IpAddress));
                _profilingService.RecordCheckpointAndFlush(deviceGuid.ToString(), Category.DeviceUnlock, Vendor.KM, "[DeviceManager.lock] Finished locking the device");
                return true;
            }
            else
            {
                _profilingService.RecordCheckpointAndFlush(deviceGuid.ToString(), Category.DeviceUnlock, Vendor.KM, "[DeviceManager.lock] Returned from lock request - failure");
                _logger.Runtime.Log(Vendor.KM, "APP > MFP: Sending LogoutUserRequest request - FAILED");

                if (logoutUserRequest.HasNackError)
                {
                    _logger.Runtime.LogError(Vendor.KM, string.Format("APP > MFP : Engine ({0}) refused to lock, NACK: {1}", device.IpAddress, logoutUserRequest.NackError.Description));
                }
                else
                {
                    _logger.Runtime.LogError(Vendor.KM, string.Format("APP > MFP : Engine ({0}) refused to lock ", device.IpAddress));
                }
            }

            //Lock failed so reset to invalid session
            try
            {
                // This overload takes the asset id rather than a session object. Wait blocks until
                // the store finishes, and its exceptions are only logged.
                _sessionService.RemoveUserDataAndSaveSessionAsync(AssetId).Wait();
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.KM, ex, "[DeviceManager.lock] Exception occurred while removing bad session");
            }

            return false;
        }


        /// <summary>
        /// Runs the asset-id Unlock for the session's device on a pool thread, since that path
        /// blocks on the session store.
        /// </summary>
        public Task<bool> Unlock(IKmDevice device, Evritro.Rest.AccessToken accessToken, SppCredentials credentials, ISession session)
        {
            // The session's asset id is read on the pool thread when the task runs. The
            // credentials feed SetupUnlock's user name, track name and e-mail address.
            return Task.Run(() => Unlock(device, accessToken, credentials, session.Device.AssetId));
        }

        /// <summary>
        /// Sends the same logout as Lock. With preserveSession the session is left as it is when
        /// the printer refuses; otherwise its user data is removed, as Lock does.
        /// </summary>
        public Task<bool> Lock(IKmDevice device, Guid AssetId, bool preserveSession)
        {
            // Without preserveSession, the call is the synchronous Lock run on a pool thread,
            // including its session cleanup on failure.
            if (!preserveSession)
            {
                return Task.Run(() => Lock(device, AssetId));
            }

            // Builds the same logout request as Lock. This path records no profiling checkpoints
            // and changes no session data on either outcome.
            return Task.Run(() =>
            {
                var deviceInfoProvider = GetDeviceInfoProvider(device);
                var logoutUserRequest = new LogoutUserRequest(GetAppNumber(device, "MpsAuthentication", AssetId), "AUTH_APP_ID");
                logoutUserRequest.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.AuthenticationBrowser;
                logoutUserRequest.ClientProtocol.FunctionVersion.Major = deviceInfoProvider.Device.AuthBrowserFunctionVersion.MajorFunctionVersion;
                logoutUserRequest.ClientProtocol.FunctionVersion.Minor = deviceInfoProvider.Device.AuthBrowserFunctionVersion.MinorFunctionVersion;
                if (logoutUserRequest.Send(device.IpAddress))
                {
                    _logger.Runtime.Log(Vendor.KM, string.Format("APP > MFP ({0}): Sending LogoutUserRequest request - SUCCEEDED", device.IpAddress));
                    return true;
                }

                _logger.Runtime.LogError(Vendor.KM, string.Format("APP > MFP : Engine ({0}) refused to lock, session kept", device.IpAddress));
                return false;
            });
        }

        /// <summary>
        /// True exactly when GetScanCapabilitiesFromDevice finds the scan browser function entry.
        /// </summary>
        public bool IsScanSupported(IKmDevice device)
        {
            return GetScanCapabilitiesFromDevice(device) != null;
        }

        /// <summary>
        /// Reads the device description's function list for the scan-to-application browser entry.
        /// </summary>
        public Mps.Client.Mfp.Km.Commons.Implementation.FunctionVersion GetScanCapabilitiesFromDevice(IKmDevice device)
        {
            var deviceInfoProvider = GetDeviceInfoProvider(device);
            // Returns null when there is no provider, when reading the description fails, or when
            // External or its function list is missing. The null-conditional chain covers each of
            // those missing levels.
            if (deviceInfoProvider == null || !deviceInfoProvider.GetDeviceDescription(out var deviceDescription).Success || deviceDescription.External?.FunctionInfoList?.FunctionInfo == null)
            {
                return null;
            }

            // The first entry whose name matches exactly is used; any later duplicates are
            // ignored.
            foreach (var functionInfo in deviceDescription.External.FunctionInfoList.FunctionInfo)
            {
                if (functionInfo.FunctionName == "Scan to Application with Browser")
                {
                    // Major and minor go through ToString and int.Parse, so any integer-valued
                    // type works. For example, a Major of 2 becomes "2" and then 2. Text that is
                    // not an integer throws FormatException, which is not caught here.
                    return new Mps.Client.Mfp.Km.Commons.Implementation.FunctionVersion(functionInfo.FunctionName, int.Parse(functionInfo.FunctionVersion.Major.ToString()), int.Parse(functionInfo.FunctionVersion.Minor.ToString()));
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps the configuration on the session, where the scan browser app's upload is matched
        /// to it. Fails when the device has no scan browser function.
        /// </summary>
        public async Task<bool> StartScanning(ISession session, string engineSessionId, Mps.Client.Mfp.Service.Commons.Scan.Implementation.ScanConfiguration scanConfiguration, IKmDevice device, Guid AssetId)
        {
            // Asks the device for its description through IsScanSupported. No scan request is sent
            // to the device by this method.
            if (!IsScanSupported(device))
            {
                _logger.Runtime.LogError(Vendor.KM, "[DeviceManager.StartScanning] No scan browser function on " + device.IpAddress);
                return false;
            }

            // Any earlier value under this key is overwritten. The save is awaited, so the
            // configuration is stored before true is returned.
            session.AdditionalInfo["ScanConfiguration"] = System.Text.Json.JsonSerializer.Serialize(scanConfiguration);
            await _sessionService.SaveSessionAsync(session);
            _profilingService.RecordCheckpoint(AssetId.ToString(), Category.ManufacturerApiLogic, Vendor.KM, "[DeviceManager.StartScanning] Scan configuration stored");
            return true;
        }

        /// <summary>
        /// Builds, but does not send, the login request. Steps: derive the user id from the token,
        /// find the authentication app number and cached browser version, fill in the user fields,
        /// then put the token-derived hash into the authentication and cache parameters. Exceptions
        /// from GetUserIdFromToken or GetAppNumber propagate to the caller.
        /// </summary>
        public AuthenticateUserWithBrowserRequest SetupUnlock(IKmDevice device, Evritro.Rest.AccessToken accessToken, SppCredentials credentials, Guid AssetId)
        {
            var deviceGuid = AssetId;
            _profilingService.RecordCheckpointAndFlush(deviceGuid.ToString(), Category.ManufacturerApiLogic, Vendor.KM, "[DeviceManager.SetupUnlock] Setting up KM Unlock request");
            _profilingService.RecordCheckpoint(deviceGuid.ToString(), Category.AuthTokenProcessing, Vendor.KM, "[DeviceManager.SetupUnlock] Getting userId from token");

            var userId = accessToken.GetUserIdFromToken(deviceGuid, _authenticationService);

            _profilingService.RecordCheckpoint(deviceGuid.ToString(), Category.AuthTokenProcessing, Vendor.KM, "[DeviceManager.SetupUnlock] Done getting userId from token");

            // Folds the id into the range below 30000 for non-negative ids. For example, 45123
            // gives "15123" and 29999 stays "29999", while 123 and 30123 both give "123".
            var userIdString = (userId % 30000).ToString();

            var appNumber = GetAppNumber(device, "MpsAuthentication", deviceGuid);

            var deviceInfoProvider = GetDeviceInfoProvider(device);

            var request = new AuthenticateUserWithBrowserRequest(appNumber, "AUTH_APP_ID")
            {
                SecondaryServer = false,
                AllowLogin = true,
                EnableAuthenticationParameters = false
            };

            request.AuthenticationServer.ServerName = "MpsAuthentication";
            request.AuthenticationServer.ServerType = AuthenticationServerType.None;
            request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.AuthenticationBrowser;
            request.ClientProtocol.FunctionVersion.Major = deviceInfoProvider.Device.AuthBrowserFunctionVersion.MajorFunctionVersion;
            request.ClientProtocol.FunctionVersion.Minor = deviceInfoProvider.Device.AuthBrowserFunctionVersion.MinorFunctionVersion;

            request.User.UserID = userIdString;
            request.User.UserName = GetUsername(credentials);
            request.User.UserAuthorityType = UserAuthorityType.GeneralUser;
            request.User.TrackID = userIdString; //note that this must match the userID set above when logging out
            request.User.TrackName = credentials.Username;
            request.User.HelloMessage = "";
            // The same hash goes in twice: as the first authentication parameter and, as text, as
            // the first cache parameter.
            var bearerTokenHash = _userMapper.AccessTokenToAuthParam(accessToken);
            request.EnableAuthenticationParameters = true;
            request.EnableAuthenticationCacheParameters = true;
            request.AuthenticationParameters[0] = bearerTokenHash;
            request.AuthenticationParameters[1] = 2;
            request.AuthenticationParameters[2] = 3;

            request.AuthenticationCacheParameters[0] = bearerTokenHash.ToString();
            request.AuthenticationCacheParameters[1] = "2";
            request.AuthenticationCacheParameters[2] = "3";

            //Set the user's e-mail address from the credentials.
            SetEmailAddress(request.User, credentials);

            _logger.Runtime.Log(Vendor.KM, "APP > MFP: Sending AuthenticateUserWithBrowser request");

            _profilingService.RecordCheckpointAndFlush(deviceGuid.ToString(), Category.ManufacturerApiLogic, Vendor.KM, "[DeviceManager.SetupUnlock] Done setting up unlock request");

            return request;
        }

        /// <summary>
        /// Sets the address with the full name as display name when there is one. MailAddress
        /// throws on a null, empty or malformed address, and any such exception is caught and
        /// logged. The user is then sent without an e-mail address, and the unlock continues.
        /// </summary>
        private void SetEmailAddress(UserInfo user, SppCredentials credentials)
        {
            try
            {
                var fullName = credentials.FirstName + " " + credentials.LastName;
                // Because of the joining space, fullName is never empty. The test is true when
                // both names are null, empty or whitespace; for example, null and null give " ".
                // "Ann" with an empty last name gives "Ann ", which is used as the display name.
                if (string.IsNullOrWhiteSpace(fullName))
                {
                    user.EmailAddress = new System.Net.Mail.MailAddress(credentials.EmailAddress);
                }
                else
                {
                    user.EmailAddress = new System.Net.Mail.MailAddress(credentials.EmailAddress, fullName);
                }

            }
            catch (Exception)
            {
                _logger.Runtime.Log(Vendor.KM, "Unable to set users email address due to invalid email address: " + credentials.EmailAddress);
            }
        }

        /// <summary>
        /// Scans the cached installed-application list for the first exact, case-sensitive name
        /// match and returns its number. Any exception inside the scan is logged and treated as not
        /// found, including the one raised when there is no provider. Not found always ends in a
        /// thrown exception, so callers never receive a default number.
        /// </summary>
        private int GetAppNumber(IKmDevice device, string appName, Guid AssetId)
        {
            var deviceId = AssetId;
            try
            {
                _profilingService.RecordCheckpointAndFlush(deviceId.ToString(), Category.ManufacturerApiLogic, Vendor.KM, "[DeviceManager.GetAppNumber] Getting auth app number");
                _logger.Runtime.Log(Vendor.KM, "[DeviceManager.GetAppNumber]");

                var deviceInfoProvider = GetDeviceInfoProvider(device);
                if (deviceInfoProvider?.Device == null)
                {
                    _logger.Runtime.LogError(Vendor.KM, "[DeviceManager.GetAppNumber] Unable to get deviceInfoProvider");
                    throw new System.NullReferenceException();
                }
                if (deviceInfoProvider.Device.InstalledApplications.Count >= 0)
                {
                    foreach (ApplicationInfo app in deviceInfoProvider.Device.InstalledApplications)
                    {
                        // Used only for the log line below; the label plays no part in the match.
                        var id = ApplicationTypeStringFromEnum(app.FunctionVersion.ApplicationType);

                        _logger.Runtime.Log(Vendor.KM, "[DeviceManager.GetAppNumber] {0}: {1}: {2}: {3}.{4}", app.No, app.Name, id, app.FunctionVersion.Major, app.FunctionVersion.Minor);

                        if (app.Name == appName)
                        {
                            _profilingService.RecordCheckpointAndFlush(deviceId.ToString(), Category.ManufacturerApiLogic, Vendor.KM, $"[DeviceManager.GetAppNumber] Done getting auth app number - success. {appName} = {app.No}");
                            return app.No;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.KM, ex, "[DeviceManager.GetAppNumber] Exception listing apps");
            }

            _profilingService.RecordCheckpointAndFlush(deviceId.ToString(), Category.ManufacturerApiLogic, Vendor.KM, "[DeviceManager.GetAppNumber] Done getting auth app number - failure");

            _logger.Runtime.LogError(Vendor.KM, "Auth app not found on device: {0}", device.IpAddress);

            throw new ArgumentNullException();

        }

        /// <summary>
        /// Turns the numeric application type string into a label for logging. Text that does not
        /// parse leaves the value at 0. Unlisted numbers and 0 keep the default label. For example,
        /// "7" gives "AuthenticationBrowser", while "abc" and "14" both keep the default.
        /// </summary>
        private string ApplicationTypeStringFromEnum(string applicationType)
        {
            var id = "Undfined";
            int applicationTypeAsInt = 0;
            int.TryParse(applicationType, out applicationTypeAsInt);
            switch (applicationTypeAsInt)
            {
                case 0:
                    break;
                case 1:
                    id = "ScanTypeD";
                    break;
                case 2:
                    id = "ScanTypeS";
                    break;
                case 3:
                    id = "PullPrint";
                    break;
                case 4:
                    id = "JobManagement";
                    break;
                case 5:
                    id = "Authentication";
                    break;
                case 6:
                    id = "Setup";
                    break;
                case 7:
                    id = "AuthenticationBrowser";
                    break;
                case 8:
                    id = "ScanBrowser";
                    break;
                case 9:
                    id = "PullPrintBrowser";
                    break;
                case 10:
                    id = "ScreenSaver";
                    break;
                case 11:
                    id = "BrowserLauncher";
                    break;
                case 12:
                    id = "GeneralBrowser";
                    break;
                case 13:
                    id = "Link";
                    break;
                case 200:
                    id = "OtherA";
                    break;
            }
            return id;
        }

        /// <summary>
        /// Depending on customer setting, generate the username sent to the device
        /// </summary>
        private string GetUsername(SppCredentials credentials)
        {
            if (!_kmEnvironment.EnableSingleSignOn)
            {
                return credentials.FirstName + " " + credentials.LastName;
            }
            else
            {
                return credentials.Username;
            }
        }
    }
}
