/*
 * Reacts to a card swipe on a device by steering its embedded web browser URL.
 * HandleCardSwipeEventAsync resolves the customer, opens an SDK session to the device address and
 * reads the current boot-up URL using the admin credentials from the device settings. If the URL's
 * workflow value is UserPassword the swipe is ignored; if the session already holds a user access
 * token the swipe ends that user; otherwise the card id is appended to the boot-up URL. The SDK
 * session is closed on every path, including exceptions, which are passed on to the caller.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Solvimex.Notification.Interface;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using MfpInterfaces = ElteLix.Mps.Client.Mfp.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using System;
using System.Threading.Tasks;
using System.Threading;
using Solvimex.Sdk.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Notification.Implementation
{
    /// <summary>
    /// User event helper service to handle events related to user.
    /// </summary>
    /// <seealso cref="IUserEventHandler" />
    public class UserEventHandler : IUserEventHandler
    {
        /// <summary>
        /// Workflow value under which card swipes are ignored; WorkflowParam and Ampersand mark
        /// where that value starts and ends in the boot-up URL.
        /// </summary>
        public const string UserPassword = "UserPassword";
        public const string WorkflowParam = "workflow=";
        public const string Ampersand = "&";

        private readonly MfpInterfaces.ILogProvider _logger;
        private readonly ISessionService _sessionService;
        private readonly ISolvimexSdkService _solvimexSdkService;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ICustomerIdResolver _customerIdResolver;

        /// <summary>
        /// Initializes a new instance of
        /// the <see cref="UserEventHandler" />
        /// </summary>
        /// <param name="logger">Log provider.</param>
        /// <param name="sessionService">
        /// The session service. <see cref="ISessionService"/>
        /// </param>
        /// <param name="solvimexSdkService">
        /// The solvimex sdk service. <see cref="ISolvimexSdkService"/>
        /// </param>
        /// <param name="sppSettingsService">
        /// The Sp p settings service. <see cref="ISppSettingsService"/>
        /// </param>
        /// <param name="customerIdResolver">
        /// The Customer Id resolver<see cref="ICustomerIdResolver"/>
        /// </param>
        public UserEventHandler(
           MfpInterfaces.ILogProvider logger,
           ISessionService sessionService,
           ISolvimexSdkService solvimexSdkService,
           ISppSettingsService sppSettingsService,
           ICustomerIdResolver customerIdResolver)
        {
            _logger = logger;
            _sessionService = sessionService;
            _solvimexSdkService = solvimexSdkService;
            _sppSettingsService = sppSettingsService;
            _customerIdResolver = customerIdResolver;
        }

        /// <summary>
        /// Handles the card swipe event.
        /// </summary>
        /// <param name="assetId">The asset identifier to open a session context.
        /// <see cref="Guid" />.</param>
        /// <param name="session">The session data of the device
        /// that processed the card swipe event
        /// <see cref="ISession" />.</param>
        /// <param name="cardId">The card identifier detected on the card reader.
        /// <see cref="string" />.</param>
        /// <param name="deviceIpAddress">The ip address of the device that triggered this event.
        /// <see cref="string" />.</param>
        public async Task HandleCardSwipeEventAsync(
            Guid assetId,
            ISession session,
            string cardId,
            string deviceIpAddress)
        {
            var methodName = nameof(UserEventHandler) + "." + nameof(HandleCardSwipeEventAsync);

            _logger.Runtime.LogVerbose(Constants.Vendor.All, $"[{methodName}] called");

            try
            {
                // The customer id is needed before any admin credentials can be read, since device
                // settings are looked up by customer and asset.
                var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);

                // The SDK calls below act on this device until CloseSession in the finally block,
                // which every return path and exception passes through.
                _solvimexSdkService.OpenSession(deviceIpAddress);

                var bootUpUrl = await GetEwbUrlAsync(customerId, assetId);

                if (!await IsProximityCardReleaseTypeEnabled(bootUpUrl))
                {
                    _logger.Runtime.LogVerbose(
                       Constants.Vendor.All,
                       $"[{methodName}] Ignoring card swipe as Proximity card release type is not enabled");

                    return;
                }

                // A session that already holds an access token counts as a user who is signed in,
                // so this swipe signs them out instead of starting a new login.
                if (IsSecondCardSwipe(session))
                {
                    await HandleSecondCardSwipeAsync(session, bootUpUrl);
                    return;
                }

                // First swipe: the card id is appended to the boot-up URL so the browser opens
                // with it.
                await ChangeEwbUrlAsync(cardId, customerId, assetId, bootUpUrl);
            }
            finally
            {
                _solvimexSdkService.CloseSession();
            }
        }

        private async Task<bool> IsProximityCardReleaseTypeEnabled(string bootUpUrl)
        {
            if (GetWorkflowFromBootUpUrl(bootUpUrl) == UserPassword)
            {
                return false;
            }

            return true;
        }

        private bool IsSecondCardSwipe(ISession session)
        {
            // A null session counts as a first swipe.
            return session?.User.AccessToken != null;
        }

        /// <summary>
        /// When the device is unlocked, logs out through the SDK and clears the user from the
        /// stored session; otherwise clears the user and rewrites the URL with an empty card id,
        /// which sets it back to the plain boot-up URL. Customer and asset ids come from the
        /// session here.
        /// </summary>
        private async Task HandleSecondCardSwipeAsync(ISession session, string bootUpUrl)
        {
            var solvimexSession = SolvimexSession.Convert(session);
            if (solvimexSession.IsUnlocked)
            {
                _solvimexSdkService.MdsLogout();
                solvimexSession.IsUnlocked = false;

                await _sessionService.RemoveUserDataAndSaveSessionAsync(session);
                return;
            }

            await _sessionService.RemoveUserDataAndSaveSessionAsync(session);
            await ChangeEwbUrlAsync(
                string.Empty,
                session.CustomerId,
                session.Device.AssetId,
                bootUpUrl);
        }

        private async Task<string> GetEwbUrlAsync(Guid customerId, Guid assetId)
        {
            var adminCreds = await GetAdminCredentialsAsync(customerId, assetId);

            // Only the first admin password is used, both here and when changing the URL.
            return _solvimexSdkService.GetEwbUrl(
                adminCreds.Username,
                adminCreds.Passwords[0]);
        }

        private async Task ChangeEwbUrlAsync(
            string cardId,
            Guid customerId,
            Guid assetId,
            string bootUpUrl)
        {
            var adminCreds = await GetAdminCredentialsAsync(customerId, assetId);
            // Plain concatenation: a boot-up URL X with card 1234 gives X1234, and an empty card
            // id leaves X unchanged.
            var newUrl = bootUpUrl + cardId;
            _solvimexSdkService.ChangeEwbUrl(newUrl, adminCreds.Username, adminCreds.Passwords[0]);
        }

        private async Task<SecurePrinterAdminCredentials> GetAdminCredentialsAsync(
            Guid customerId,
            Guid assetId)
        {
            // Settings are fetched anew on each call, so a first swipe reads them twice, once to
            // read the URL and once to change it.
            var deviceSettings =
                await _sppSettingsService.GetDeviceSettingsAsync(
                    customerId,
                    assetId,
                    CancellationToken.None);

            return deviceSettings.AdminCredentials;
        }

        /// <summary>
        /// Extracts the workflow value: for page?workflow=Card&amp;lang=en the start is just after
        /// workflow=, the end is the next ampersand, and the result is Card.
        /// </summary>
        private string GetWorkflowFromBootUpUrl(string bootUpUrl)
        {
            int start = bootUpUrl.IndexOf(WorkflowParam) + WorkflowParam.Length;
            int end = bootUpUrl.IndexOf(Ampersand, start);
            // With no following ampersand the value runs to the end of the URL.
            if (end < 0)
            {
                end = bootUpUrl.Length;
            }
            return bootUpUrl.Substring(start, end - start);
        }
    }
}
