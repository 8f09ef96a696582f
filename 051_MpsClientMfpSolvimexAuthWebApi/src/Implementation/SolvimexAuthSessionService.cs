/*
 * Prepares the stored session for a device when its authentication entry point is called, and
 * returns the device's asset id. It parses the device id, resolves the customer and does the rest
 * inside that customer's context. When card data is present, it is flattened, checked and
 * authenticated into an access token. The workflow string is then resolved, either from the cloud
 * release-method settings or by expanding short codes. Last, a new session is built unless an
 * existing one is reused for an EWB request, and it is saved either with user data removed or
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Vendor = ElteLix.Mps.Client.Mfp.Constants.Vendor;

namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Implementation
{
    public class SolvimexAuthSessionService : ISolvimexAuthSessionService
    {
        private readonly ILogProvider _logger;
        private readonly ISolvimexWebEnvironment _webEnvironment;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;
        /// <summary>
        /// Factory that turns the resolved workflow string into the IAuthenticationWorkflows stored
        /// on a new session's device.
        /// </summary>
        private readonly Func<String, IAuthenticationWorkflows> _authenticationWorkflows;
        /// <summary>
        /// Injected credentials object; the card path writes CardId onto it before authenticating.
        /// </summary>
        private readonly SppCredentials _sppCredentials;
        private readonly ISecurePullPrintEnvironment _sppEnvironmentService;

        public SolvimexAuthSessionService(ILogProvider logger,
            ISolvimexWebEnvironment webEnvironment,
            ISessionService sessionService,
            ISppAuthenticationService authenticationService,
            ICustomerIdResolver customerIdResolver,
            ICustomerContextHelper customerContextHelper,
            IClientStateSettingsResolver clientStateSettingsResolver,
            Func<String, IAuthenticationWorkflows> authenticationWorkflows,
            SppCredentials sppCredentials,
            ISecurePullPrintEnvironment sppEnvironmentService)
        {
            _logger = logger;
            _webEnvironment = webEnvironment;
            _sessionService = sessionService;
            _authenticationService = authenticationService;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
            _clientStateSettingsResolver = clientStateSettingsResolver;
            _authenticationWorkflows = authenticationWorkflows;
            _sppCredentials = sppCredentials;
            _sppEnvironmentService = sppEnvironmentService;
        }

        /// <summary>
        /// Returns Guid.Empty when deviceId is blank or not a GUID; otherwise it returns the parsed
        /// asset id after saving. token becomes the device attestation token on a newly created
        /// session.
        /// </summary>
        public async Task<Guid> GetAuthsessionAsync(string token, string deviceId, string workflow, bool isEwb, string cardId)
        {
            const string methodName = nameof(SolvimexAuthSessionService) + "." + nameof(GetAuthsessionAsync);
            AccessToken accessToken = null;
            SppCredentials credentials = null;
            var additionalInfo = new Dictionary<string, string>();
            Guid assetId;

            if (string.IsNullOrWhiteSpace(deviceId) || !Guid.TryParse(deviceId, out assetId))
            {
                return Guid.Empty;
            }

            // The customer id must be known before the customer context can begin, so it is
            // resolved outside the using block.
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);

            using (
                _customerContextHelper.BeginCustomerContext(customerId))
            {
                //Extract Card authentication data
                if (!string.IsNullOrWhiteSpace(cardId))
                {
                    //Flatten , NewLine and tab separated string to avoid sending invalid characters
                    cardId = cardId.FlattenLineSeparatedString();

                    // Check for card data failure indicators
                    if (CardDataValidator.IsValidCardData(cardId))
                    {
                        credentials = _sppCredentials;


                        credentials.CardId = cardId;

                        accessToken = await _authenticationService.AuthenticateCardAsync(credentials, customerId, assetId, Vendor.Solvimex);
                    }
                    else
                    {
                        // With cardId cleared, later steps treat the request as having no card, so
                        // a non-EWB request takes the save path that removes user data.
                        _logger.Runtime.LogError(Vendor.Solvimex, $"[{methodName}] Card data failed validation (contains error indicators), skipping authentication for assetId: {assetId}");
                        // Reset cardId to null to avoid saving invalid card data
                        cardId = null;
                    }
                }

                var session = await _sessionService.GetSessionAsync(assetId);

                if (session != null)
                {
                    // The existing AdditionalInfo is kept so its UserMetaDataInformation entry can
                    // be copied onto a replacement session below.
                    additionalInfo = session.AdditionalInfo;
                }

                workflow = await ResolveWorkflowAsync(workflow, customerId, assetId);

                _logger.Runtime.LogVerbose(Vendor.Solvimex, $"[{methodName}] GET called with assetId {assetId} and workflow: {workflow}");

                // Only an EWB request with an existing session keeps that session; every other
                // request gets a fresh one carrying the new access token, card id and workflow.
                if (session == null || !isEwb)
                {
                    session = CreateSession(assetId, customerId, accessToken, cardId, workflow, token);
                }


                if (additionalInfo.ContainsKey("UserMetaDataInformation"))
                {
                    session.AdditionalInfo["UserMetaDataInformation"] = additionalInfo["UserMetaDataInformation"];
                }

                // accessToken is non-null only after card authentication ran, so credentials is
                // set here too.
                if (accessToken != null)
                {
                    session.UpdateFromCredentials(credentials);
                }

                _logger.Runtime.LogVerbose(Vendor.Solvimex, $"[{methodName}] Saving new session for asset Id: {assetId}");
                // Example: isEwb false and no valid card means IsUnlocked is cleared and user data
                // is removed before saving. An EWB request or a valid card saves the session as it
                // stands.
                if (!isEwb && string.IsNullOrWhiteSpace(cardId))
                {
                    SolvimexSession.Convert(session).IsUnlocked = false;
                    await _sessionService.RemoveUserDataAndSaveSessionAsync(session);
                }
                else
                {
                    await _sessionService.SaveSessionAsync(session);
                }

                return assetId;
            }
        }

        /// <summary>
        /// An empty workflow under cloud authentication is built from the release-method settings.
        /// Otherwise each underscore-separated code is expanded without regard to case, and unknown
        /// parts are kept. Examples: "c_u" gives "Card_UserPassword", "Q_x" gives "QrSignIn_x", and
        /// null without cloud authentication gives "".
        /// </summary>
        private async Task<string> ResolveWorkflowAsync(string workflow, Guid customerId, Guid assetId)
        {

            if (string.IsNullOrEmpty(workflow) && _sppEnvironmentService.UseCloudAuthentication)
            {
                var releaseMethodsStatus = await _clientStateSettingsResolver
                    .GetReleaseMethodsStatusAsync(customerId, assetId, ElteLix.Mps.Client.Mfp.Constants.Vendor.Solvimex.ToString());

                workflow = GetWorkflow(releaseMethodsStatus);
            
                return workflow;
                
            }

            var authWorkflowMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "c", "Card" },
                { "u", "UserPassword" },
                { "q", "QrSignIn" }
            };
            
            var resolvedParts = (workflow ?? string.Empty)
                .Split('_')
                .Select(part => authWorkflowMap.TryGetValue(part, out var expanded) ? expanded : part);
            
            workflow = string.Join("_", resolvedParts);

            return workflow;
        }

        /// <summary>
        /// Enabled methods are joined in a fixed order: Card, UserPassword, QrSignIn. Example: card
        /// and QR sign-in enabled gives "Card_QrSignIn". No enabled method, or null settings, gives
        /// "".
        /// </summary>
        private string GetWorkflow(ReleaseMethodsStatus releaseMethodsStatus)
        {

            if (releaseMethodsStatus == null) return string.Empty;
            var values = new List<string>();
            if (releaseMethodsStatus.ProximityCardEnabled) values.Add("Card");
            if (releaseMethodsStatus.UsernameAndPasswordEnabled) values.Add("UserPassword");
            if (releaseMethodsStatus.QrSignInEnabled) values.Add("QrSignIn");

            return String.Join("_", values);
        }

        /// <summary>
        /// Creates the session through the session service and fills the Solvimex device and user
        /// fields on it. accessToken is null when no card authentication ran. The new session
        /// always starts with IsUnlocked false.
        /// </summary>
        private ISession CreateSession(Guid assetId, Guid customerId, AccessToken accessToken, string cardId, string workflow, string token)
        {
            var session = _sessionService.CreateSession(customerId, assetId);
            var solvimexSession = SolvimexSession.Convert(session);

            solvimexSession.Device.Vendor = Vendor.Solvimex;
            solvimexSession.Device.AuthWorkflows = _authenticationWorkflows(workflow);

            solvimexSession.IsUnlocked = false;

            solvimexSession.Device.AttestationToken = token;
            solvimexSession.User.AccessToken = accessToken;
            solvimexSession.User.CardId = cardId;

            return session;
        }
    }
}
