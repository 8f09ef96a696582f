/*
 * Unlocks, shows the home menu on, and logs out a Solvimex device through the SDK service, working
 * from the session stored for each asset id. UnlockAsync checks the token and loads the session.
 * It then gets the user's credentials, opens an SDK session at the resolved IP address, logs in
 * with an MDS token, marks the stored session unlocked and navigates to the Menu screen on that
 * same SDK session, closing it in its finally block. ShowMenuAsync and LogoutAsync each open and
 * close their own SDK session. The three public methods catch exceptions, log them and return
 * false rather than throwing.
 */
using System;
using System.Net.Mail;
using System.Threading.Tasks;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Solvimex.Sdk.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Solvimex.Common.Interfaces;
using Mps.Client.Mfp.Solvimex.Common.Implementation;

namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Implementation
{
    public class SolvimexAuthService : ISolvimexAuthService
    {
        #region Constants

        /// <summary>
        /// Screen name that NavigateToDeviceHomeAsync asks the SDK to show.
        /// </summary>
        private const string Menu = "Menu";

        #endregion Constants

        #region Fields

        private readonly ISppAuthenticationService _authenticationService;
        private readonly IOwinWebApiIpAddressResolver _ipAddressResolver;
        private readonly ISessionService _sessionService;
        private readonly ILogProvider _logger;
        private readonly IProfilingService _profilingService;
        private readonly ISolvimexSdkService _solvimexSdkService;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly mps.client.mfp.deployment.common.Interface.IGlobalSettingsClient _globalSettingsClient;
        private readonly ISolvimexCredentialManagement _solvimexCredentialManagement;
        /// <summary>
        /// ValidateAccessToken throws this injected instance when the token is missing; the calling
        /// public method catches it and returns false.
        /// </summary>
        private readonly ArgumentNullException _argumentNullException;

        #endregion

        public SolvimexAuthService(ISppAuthenticationService authenticationService,
            IOwinWebApiIpAddressResolver webApiIpAddressResolver,
            ISessionService sessionService,
            ILogProvider logger,
            IProfilingService profilingService,
            ISolvimexSdkService solvimexSdkService,
            ISppSettingsService sppSettingsService,
            mps.client.mfp.deployment.common.Interface.IGlobalSettingsClient globalSettingsClient,
            ISolvimexCredentialManagement solvimexCredentialManagement,
            ArgumentNullException argumentNullException)
        {
            _authenticationService = authenticationService;
            _ipAddressResolver = webApiIpAddressResolver;
            _sessionService = sessionService;
            _logger = logger;
            _profilingService = profilingService;
            _solvimexSdkService = solvimexSdkService;
            _sppSettingsService = sppSettingsService;
            _argumentNullException = argumentNullException;
            _globalSettingsClient = globalSettingsClient;
            _solvimexCredentialManagement = solvimexCredentialManagement;
        }

        #region Methods Unlock
        /// <summary>
        /// Login comes before SaveSessionUnlockStateAsync, so the stored session is marked unlocked
        /// only after MdsTokenLogin returned. Navigation passes isSessionOpen true, so it reuses
        /// the SDK session LoginToDeviceAsync opened and leaves closing it to the finally block
        /// below.
        /// </summary>
        public async Task<bool> UnlockAsync(string accessToken, Guid assetId)
        {
            const string methodName = nameof(SolvimexAuthService) + "." + nameof(UnlockAsync);
            _logger.Runtime.Log(Constants.Vendor.Solvimex, $"[{methodName}] called");

            try
            {
                ValidateAccessToken(accessToken, methodName);

                var session = await _sessionService.GetSessionAsync(assetId);

                // The profiling checkpoint is keyed by the asset id as a string and filed under
                // the DeviceUnlock category.
                _profilingService.RecordCheckpointAndFlush(session.Device.AssetId.ToString(),
                    Category.DeviceUnlock,
                    Constants.Vendor.Solvimex, $"[{methodName}] Finished authenticating credentials");

                // If any step in here throws, the later save and navigation are skipped, so the
                // stored session is not marked unlocked and the method returns false.
                await LoginToDeviceAsync(session);
                await SaveSessionUnlockStateAsync(session);

                await NavigateToDeviceHomeAsync(session, isSessionOpen: true);

                return true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, ex, $"Exception in [{methodName}].");

                return false;
            }
            finally
            {
                // A failure before OpenSession leaves no session to close; closing must not turn
                // the false result into an exception.
                try { _solvimexSdkService.CloseSession(); }
                catch (Exception ex) { _logger.Runtime.LogError(Constants.Vendor.Solvimex, ex, $"[{methodName}] closing the device session failed."); }
            }
        }

        /// <summary>
        /// Resolves the user's credentials from the session's access token and opens the SDK
        /// session without closing it, because the caller owns that. It then loads the device admin
        /// credentials, lets credential management swap in a username and password it finds valid,
        /// and logs in with the MDS username derived from the user's credentials.
        /// </summary>
        private async Task LoginToDeviceAsync(ISession session)
        {
            var credentials = default(SppCredentials);
            var adminCredentials = default(SecurePrinterAdminCredentials);

            credentials = await _authenticationService.GetCredentialsFromAccessTokenAsync(session.User.AccessToken, session.Device.AssetId);
            credentials.HomeFolder = string.Empty;

            var ipAddress = _ipAddressResolver.GetIpAddress();
            _solvimexSdkService.OpenSession(ipAddress);

            adminCredentials = await _sppSettingsService.GetDeviceAdminCredentialsAsync(session.CustomerId, session.Device.AssetId);

            var solvimexCredentials = SetCredentialsForCredentialsManagement(session, adminCredentials);
            string username;
            string password;

            // The out arguments come back in password, then username order. On true they overwrite
            // the first stored password and the username, so MdsTokenLogin below uses them.
            // NotifySettingsChanged tells the settings service that the customer's settings
            // changed. On false the fetched admin credentials go on unchanged.
            if (_solvimexCredentialManagement.IdentifyValidAdminCredentialAsync(out password, out username, solvimexCredentials))
            {
                adminCredentials.Passwords[0] = password;
                adminCredentials.Username = username;

                _sppSettingsService.NotifySettingsChanged(session.CustomerId);
            }
            else
                _logger.Runtime.Log(Constants.Vendor.Solvimex, $"Invalid admin credentials. Aborting device unlock.");

            var mdsAssociatedUsername = GetMdsUsername(credentials);

            _solvimexSdkService.MdsTokenLogin(mdsAssociatedUsername,
                credentials.EmailAddress,
                _mdsUserPermissionList,
                adminCredentials?.Username,
                adminCredentials?.Passwords?[0]);
        }

        private string GetMdsUsername(SppCredentials credentials)
        {
            string mdsAssociatedUsername;

            if (!string.IsNullOrEmpty(credentials?.EmailAddress) &&
                IsValidEmailAddress(credentials?.EmailAddress))
            {
                mdsAssociatedUsername = GetUsernameFromEmailAddress(credentials.EmailAddress);
            }
            else if (IsValidEmailAddress(credentials?.Username))
            {
                mdsAssociatedUsername = GetUsernameFromEmailAddress(credentials.Username);
            }
            else
            {
                mdsAssociatedUsername = credentials.Username;
            }

            return mdsAssociatedUsername;
        }

        private string GetUsernameFromEmailAddress(string emailAddress)
        {
            return emailAddress.Split('@')[0];
        }

        /// <summary>
        /// Only a FormatException from the MailAddress constructor is mapped to false. Any other
        /// exception reaches the caller.
        /// </summary>
        private bool IsValidEmailAddress(string emailaddress)
        {
            try
            {
                new MailAddress(emailaddress);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets IsUnlocked through the Solvimex view of the session and persists it. LogoutAsync
        /// reads this flag to decide whether a device logout is needed.
        /// </summary>
        private async Task SaveSessionUnlockStateAsync(ISession session)
        {
            var solvimexSession = SolvimexSession.Convert(session);

            solvimexSession.IsUnlocked = true;

            await _sessionService.SaveSessionAsync(solvimexSession);
        }
        #endregion Methods Unlock

        /// <summary>
        /// When isSessionOpen is true, the caller already owns an open SDK session and this method
        /// neither opens nor closes one. When it is false, this method opens a session at the
        /// resolved IP address and closes it in finally, even if navigation throws. Admin
        /// credentials are reloaded from the settings service for the NavigateToScreen call.
        /// </summary>
        private async Task NavigateToDeviceHomeAsync(ISession session, bool isSessionOpen)
        {
            try
            {
                if (!isSessionOpen)
                {
                    var ipAddress = _ipAddressResolver.GetIpAddress();
                    _solvimexSdkService.OpenSession(ipAddress);
                }

                var credentials = await _sppSettingsService.GetDeviceAdminCredentialsAsync(session.CustomerId, session.Device.AssetId);

                _solvimexSdkService.NavigateToScreen(Menu, credentials?.Username, credentials.Passwords[0]);
            }
            finally
            {
                if (!isSessionOpen)
                {
                    _solvimexSdkService.CloseSession();
                }
            }
        }

        /// <summary>
        /// Navigation runs only when credential management finds valid admin credentials, and
        /// NotifySettingsChanged is called after navigation completes. When no valid credential is
        /// found, the method only logs and still returns true. It returns false only when an
        /// exception is thrown.
        /// </summary>
        public async Task<bool> ShowMenuAsync(string accessToken, Guid assetId)
        {
            const string methodName = nameof(SolvimexAuthService) + "." + nameof(ShowMenuAsync);
            _logger.Runtime.Log(Constants.Vendor.Solvimex, $"[{methodName}] called");

            try
            {
                ValidateAccessToken(accessToken, methodName);

                var session = await _sessionService.GetSessionAsync(assetId);

                var credentials = await _sppSettingsService.GetDeviceAdminCredentialsAsync(session.CustomerId, session.Device.AssetId);

                var solvimexCredentials = SetCredentialsForCredentialsManagement(session, credentials);
                string username;
                string password;

                if (_solvimexCredentialManagement.IdentifyValidAdminCredentialAsync(out password, out username, solvimexCredentials))
                {
                    credentials.Passwords[0] = password;
                    credentials.Username = username;
                    await NavigateToDeviceHomeAsync(session, isSessionOpen: false);

                    _sppSettingsService.NotifySettingsChanged(session.CustomerId);

                }
                else
                    _logger.Runtime.Log(Constants.Vendor.Solvimex, $"Invalid admin credentials. Aborting device unlock.");

                return true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, ex, $"Exception in [{methodName}].");

                return false;
            }
        }

        #region Methods Lock
        /// <summary>
        /// User data is removed from the stored session first, whatever state the device is in. The
        /// device logout and clearing the flag happen only for a session marked unlocked. If the
        /// device logout throws, the user data is already gone, IsUnlocked stays true in the store,
        /// and the method returns false.
        /// </summary>
        public async Task<bool> LogoutAsync(Guid assetId)
        {
            const string methodName = nameof(SolvimexAuthService) + "." + nameof(LogoutAsync);
            _logger.Runtime.Log(Constants.Vendor.Solvimex, $"[{methodName}] called");

            try
            {
                var session = SolvimexSession.Convert(await _sessionService.RemoveUserDataAndSaveSessionAsync(assetId));

                _profilingService.RecordCheckpointAndFlush(assetId.ToString(), Category.DeviceLock,
                    Constants.Vendor.Solvimex, $"{methodName} Finished authenticating credentials");

                // The device was never unlocked through this service, so there is nothing to log
                // out of.
                if (!session.IsUnlocked)
                    return true;

                LogoutFromDevice();

                session.IsUnlocked = false;

                await _sessionService.SaveSessionAsync(session);

                return true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, ex, $"Exception in {methodName}.");

                return false;
            }
        }

        /// <summary>
        /// Only null or empty tokens are rejected; a whitespace-only token passes.
        /// </summary>
        private void ValidateAccessToken(string accessToken, string callingMethodName)
        {
            if (string.IsNullOrEmpty(accessToken))
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, $"[{callingMethodName}] Access token was null.");
                throw _argumentNullException;
            }
        }

        /// <summary>
        /// Opens a dedicated SDK session for MdsLogout and closes it in finally. An exception from
        /// MdsLogout still reaches LogoutAsync after the close.
        /// </summary>
        private void LogoutFromDevice()
        {
            try
            {
                var ipAddress = _ipAddressResolver.GetIpAddress();
                _solvimexSdkService.OpenSession(ipAddress);
                _solvimexSdkService.MdsLogout();
            }
            finally
            {
                _solvimexSdkService.CloseSession();
            }
        }

        /// <summary>
        /// Permission names passed as is to MdsTokenLogin for the logged-in user.
        /// </summary>
        private string[] _mdsUserPermissionList = new string[]
        {
            "CopyJob",
            "PrintJob",
            "PrintManagement",
            "RemoteScan",
            "InternetFaxTransmission",
            "FaxTransmission",
            "FaxReceivedPrint",
            "ColorPrint",
            "StoreToLocalStorage",
            "StoreToUSBDevice",
            "SendEmail",
            "StoreToRemoteServer",
            "WSScanPush",
            "USBDirectPrint",
            "EWBAccess"
        };

        /// <summary>
        /// Builds the input for credential management from the first admin password, the customer,
        /// the asset id and the resolved IP address. adminCredentials and its Passwords must be
        /// non-null with at least one entry; otherwise the exception reaches the public method,
        /// which returns false.
        /// </summary>
        private SolvimexCredentials SetCredentialsForCredentialsManagement(ISession session, SecurePrinterAdminCredentials adminCredentials)
        {
            return new SolvimexCredentials
            {
                Username = adminCredentials.Username,
                Password = adminCredentials.Passwords[0],
                CustomerId = session.CustomerId,
                DeviceId = session.Device.AssetId,
                DeviceIpAddress = _ipAddressResolver.GetIpAddress()
            };
        }

        #endregion Methods Lock
    }
}
