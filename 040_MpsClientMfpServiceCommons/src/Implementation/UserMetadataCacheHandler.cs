/*
 * Caches each user's access token and email in the site service cache as AES-encrypted JSON,
 * scoped by customer id and asset id under a per-user key. Reads try the cache first. On a miss
 * they load the device session, write its data into the cache, and return the same values, so the
 * next read for that user id hits the cache.
 */
using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Caching.Memory;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Rest;
using Mps.Client.Mfp.Service.Commons.Model;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Constants = ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class UserMetadataCacheHandler : IUserMetadataCacheHandler
    {

        private readonly ILogProvider _logger;
        private readonly ISiteServiceCache _siteServiceCache;
        private readonly ISessionService _sessionService;

        public UserMetadataCacheHandler(ILogProvider logProvider, ISiteServiceCache siteServiceCache, ISessionService sessionService)
        {
            _logger = logProvider;
            _siteServiceCache = siteServiceCache;
            _sessionService = sessionService;
        }

        /// <summary>
        /// The key text must match the one built in GetUserAccountingMetadataFromCache. It uses the
        /// userId argument, not any id taken from the session.
        /// </summary>
        public void SaveUserAccountingMetadata(ISession session, AccessToken accessToken, string userId)
        {
            string userCacheKey = "UserMetadataCacheHandler:UserAccountingMetadata:" + userId;
            string userMetadata = JsonConvert.SerializeObject(new UserAccountingMetadata() { AccessToken = ((AccessTokenResponse)accessToken).AccessToken, EmailAddress = session.User.EmailAddress });
            // The encrypted text is what gets stored; GetUserCacheDataDetails decrypts it and
            // deserializes the JSON.
            SimpleAesEncryptor.Encrypt(userMetadata, string.Empty, out var encryptedUserMetadata);
            _siteServiceCache.SetValue<string>(session.CustomerId, session.Device.AssetId, userCacheKey, encryptedUserMetadata);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null or empty userId. Returns null when the cache is
        /// empty and the session fallback fails.
        /// </summary>
        public UserAccountingMetadata GetUserAccountingMetadataFromCache(Guid customerId, Guid assetId, string userId)
        {
            _logger.Runtime.LogVerbose(ElteLix.Mps.Client.Mfp.Constants.Vendor.Common, $"[{nameof(UserMetadataCacheHandler)}.{nameof(GetUserAccountingMetadataFromCache)}]: called.");

            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException(nameof(userId), "User ID cannot be null or empty.");
            }

            string userCacheKey = $"UserMetadataCacheHandler:UserAccountingMetadata:{userId}";
            var userMetadata = _siteServiceCache.GetValue<string>(customerId, assetId, userCacheKey);


            if (string.IsNullOrEmpty(userMetadata))
            {
                // Blocks on the async session fallback with GetAwaiter().GetResult(), because this
                // method is synchronous.
                return GetAccountingMetadataFromSession(assetId, userId).GetAwaiter().GetResult();
            }

            return GetUserCacheDataDetails(userMetadata);
        }

        private UserAccountingMetadata GetUserCacheDataDetails(string userMetadata)
        {
            SimpleAesEncryptor.Decrypt(userMetadata, string.Empty, out var decryptedUserMetadata);
            return JsonConvert.DeserializeObject<UserAccountingMetadata>(decryptedUserMetadata);
        }

        /// <summary>
        /// Any exception, such as a missing session or user, is logged and turned into a null
        /// result.
        /// </summary>
        private async Task<UserAccountingMetadata> GetAccountingMetadataFromSession(Guid assetId, string userId)
        {
            _logger.Runtime.LogVerbose(ElteLix.Mps.Client.Mfp.Constants.Vendor.Common, $"[{nameof(UserMetadataCacheHandler)}.{nameof(GetAccountingMetadataFromSession)}]: called.");
            try
            {
                var session = await _sessionService.GetSessionAsync(assetId);

                // Writes to the cache before returning, keyed by the requested userId.
                SaveUserAccountingMetadata(session, session.User.AccessToken, userId);

                return new UserAccountingMetadata() { AccessToken = ((AccessTokenResponse)session.User.AccessToken).AccessToken, EmailAddress = session.User.EmailAddress };
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Common, ex, $"Exception caught in [{nameof(UserMetadataCacheHandler)}.{nameof(GetAccountingMetadataFromSession)}] while retrieving session for asset {assetId}");
                return null;
            }
        }
    }
}
