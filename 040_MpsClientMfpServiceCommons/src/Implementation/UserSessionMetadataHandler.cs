/*
 * Keeps per-user metadata (access token, email address, expiration stamp) inside the session
 * stored for an asset, keyed by username. Saving reads the asset's session, either refreshes an
 * existing user's expiration and token or adds the supplied dictionary as a new entry, then writes
 * the session back. Removal prunes expired entries from a caller-supplied map in place. Lookup
 * returns token and email only while the stored expiration is still in the future. Save and
 * removal first resolve the customer from the asset and open a customer context scope.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class UserSessionMetadataHandler  : IUserSessionMetadataHandler
    {
        private const string AccessToken = "AccessToken";
        private const string EmailAddress = "EmailAddress";
        private const string SessionExpirationTime = "SessionExpirationTime";
        /// <summary>
        /// Added to the current UTC time to form the expiration stamp on refresh; a save at 10:00
        /// UTC stores 10:15.
        /// </summary>
        private const int SessionRemovalDelayInMinutes = 15;
        
        private readonly ILogProvider _logger;
        private readonly ISessionService _sessionService;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ICustomerIdResolver _customerIdResolver;

        public UserSessionMetadataHandler(ILogProvider logProvider,
            ISessionService sessionService,
            ICustomerContextHelper customerContextHelper, ICustomerIdResolver customerIdResolver)
        {
            _logger = logProvider;
            _sessionService = sessionService;
            _customerContextHelper = customerContextHelper;
            _customerIdResolver = customerIdResolver;
        }
        
        public async Task SaveUserMetaDataInfo(ConcurrentDictionary<string,string> userInfo, string username, Guid assetId)
        {         
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);

            // The scope opens before the null check, so the error below is also logged inside it;
            // `using var` disposes it when the method exits.
            using var customerContext = _customerContextHelper.BeginCustomerContext(customerId, assetId.ToString());
            if (userInfo == null)
            {
                _logger.Runtime.LogError(Vendor.Hp, "[UserSessionMetadataHandler.SaveUserMetaDataInfo] userInfo is null or empty.");
                return;
            }
            
            var hpSession = HpSession.Convert(await _sessionService.GetSessionAsync(assetId));
            // This dictionary is changed in place and then assigned back to the session before
            // saving.
            ConcurrentDictionary<string, ConcurrentDictionary<string, string>> updatedUserMetaData = hpSession.UserMetaDataInformation;
            if (updatedUserMetaData.ContainsKey(username))
            {
                // Editing a copy of the user's entry keeps other keys, such as the email address,
                // while only expiration and token change.
                ConcurrentDictionary<string, string> session = new ConcurrentDictionary<string, string>(updatedUserMetaData[ username ]);
                session[SessionExpirationTime] = DateTime.UtcNow.AddMinutes(SessionRemovalDelayInMinutes).ToString();
                // If userInfo has no AccessToken, null is stored and replaces any earlier token.
                session[AccessToken] = userInfo.TryGetValue(AccessToken, out string accessToken) ? accessToken : null;
                // TryUpdate replaces the entry only if the current value still equals the
                // comparison value, which for these dictionaries means the same instance.
                updatedUserMetaData.TryUpdate(username, session, updatedUserMetaData[ username ]);
            }
            else
            {
                // The caller's dictionary is stored as given with no expiration added, so lookups
                // return (null, null) unless it already holds SessionExpirationTime.
                updatedUserMetaData.TryAdd(username, userInfo);

            }
            hpSession.UserMetaDataInformation = updatedUserMetaData;
            await _sessionService.SaveSessionAsync(hpSession);
        }

        public void RemoveUserMetaDataInfo(ConcurrentDictionary<string, ConcurrentDictionary<string, string>> userMetaDataInfo, Guid assetId)
        {
            // The method is synchronous, so it blocks on the async resolver through .Result.
            var customerId = _customerIdResolver.CustomerIdFromAssetIdAsync(assetId).Result;
            
            using var customerContext = _customerContextHelper.BeginCustomerContext(customerId, assetId.ToString());
            if (userMetaDataInfo == null)
            {
                _logger.Runtime.LogError(Vendor.Hp, "[UserSessionMetadataHandler.RemoveUserMetaDataInfo]  userInfo cannot be null.");
                return;
            }
            foreach (var entry in userMetaDataInfo)
            {
                var keyToBeRemoved = entry.Key;
                // An entry without SessionExpirationTime makes this indexer throw
                // KeyNotFoundException.
                var sessionExpirationTimeString = entry.Value[SessionExpirationTime];

                if (!DateTime.TryParse(sessionExpirationTimeString, out var sessionExpirationTime))
                {
                    _logger.Runtime.LogError(Vendor.Hp, $"[UserSessionMetadataHandler.RemoveUserMetaDataInfo] Invalid session expiration time format: {sessionExpirationTimeString}");
                    continue;
                }

                // Stored 10:15 with now 10:16 means expired and removed. Only the caller's map
                // changes, and nothing is saved to the session here.
                if (sessionExpirationTime < DateTime.UtcNow)
                {
                    userMetaDataInfo.TryRemove(keyToBeRemoved, out _);
                }
            }
        }

        public async Task<(string accessToken,string emailAddress)> GetValidUserSessionDataAsync(string username, Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            // This only logs. Execution continues to the conversion below.
            if (session is null || session.User is null)
            {
                _logger.Runtime.LogError(Vendor.Hp, $"[{nameof(UserSessionMetadataHandler)}.{nameof(GetValidUserSessionDataAsync)}] Session or User is null for assetId: {assetId}");
                
            }
            var hpSession = HpSession.Convert(session);
            
            if (!hpSession.UserMetaDataInformation.TryGetValue(username, out var userSession))
            {
                _logger.Runtime.LogError(Vendor.Hp, $"[UserSessionMetadataHandler.GetValidUserSessionDataAsync] User: {username} not found in UserMetaDataInformation.");
                return (null, null);
            }

            // A missing key and unparsable text both return (null, null). When the key is missing,
            // the logged value is null.
            if (!userSession.TryGetValue(SessionExpirationTime, out var sessionExpirationTimeString) ||
                !DateTime.TryParse(sessionExpirationTimeString, out var sessionExpirationTime))
            {
                _logger.Runtime.LogError(Vendor.Hp, $"[UserSessionMetadataHandler.GetValidUserSessionDataAsync] Invalid session expiration time format: {sessionExpirationTimeString}");
                return (null, null);
            }

            if (sessionExpirationTime < DateTime.UtcNow)
            {
                _logger.Runtime.LogError(Vendor.Hp, "[UserSessionMetadataHandler.GetValidUserSessionDataAsync] Received session has expired.");
                return (null, null);
            }

            // Here a missing token or email only nulls its own tuple slot. The earlier failures
            // null both.
            var accessToken = userSession.TryGetValue(AccessToken, out var token) ? token : null;
            var emailAddress = userSession.TryGetValue(EmailAddress, out var email) ? email : null;
        
            return (accessToken, emailAddress);
        }
    }
}
