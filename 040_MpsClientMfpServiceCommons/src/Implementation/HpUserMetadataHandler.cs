/*
 * Keeps per-user metadata for a device session: access token, email address and an expiry time 15
 * minutes ahead. The entries live in the HpSession's UserMetaDataInformation map, keyed by
 * username. SaveUserMetadataInfo snapshots the session's current user and passes the entry to
 * SaveUserMetadataInfoInSession, which merges it into the map and saves the session.
 * GetValidUserSessionDataAsync returns the token and email only for an unexpired entry.
 * RemoveExpiredUserInfo loads the map and hands it to RemoveUserMetadataInfoFromSession, which
 * drops expired entries and writes the map back. The save and remove paths first resolve the
 * customer id from the asset id and do their session work inside that customer context.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Model;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class HpUserMetadataHandler : IVendorSpecificUserMetadataHandler
    {
        private const string AccessToken = "AccessToken";
        private const string EmailAddress = "EmailAddress";
        private const string SessionExpirationTime = "SessionExpirationTime";
        /// <summary>
        /// Also used in SaveUserMetadataInfo as a key into the session's AdditionalInfo.
        /// </summary>
        private const string UserMetaDataInformation = "UserMetaDataInformation";
        /// <summary>
        /// Every save sets the expiry to the current UTC time plus this many minutes; for example,
        /// a save at 10:00 UTC gives 10:15 UTC.
        /// </summary>
        private const int SessionRemovalDelayInMinutes = 15; 

        private readonly ILogProvider _logger;
        private readonly ISessionService _sessionService;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ICustomerIdResolver _customerIdResolver;


        public HpUserMetadataHandler(ILogProvider logProvider, ISessionService sessionService, ICustomerContextHelper customerContextHelper, ICustomerIdResolver customerIdResolver)
        {
            _logger = logProvider;
            _sessionService = sessionService;
            _customerContextHelper = customerContextHelper;
            _customerIdResolver = customerIdResolver;
        }


        public async Task RemoveUserMetadataInfoFromSession(UserAccountingMetadata userAccountingMetadata)
        {
            // The CustomerID is needed to call session service. In this case, the CustomerID is not sent to the service because it isn't known. Hence we need to get the
            // Customer Id from AssetID. Anything we need Customer ID for(i.e session service) then only use the CustomerContext.
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(userAccountingMetadata.AssetId);
            // The customer context wraps every session read and write below, and it is disposed at
            // the end of the using block, including on the early return.
            using (_customerContextHelper.BeginCustomerContext(customerId, userAccountingMetadata.AssetId.ToString()))
            {
                if (userAccountingMetadata.UserMetadataInfo == null)
                {
                    _logger.Runtime.LogError(Vendor.HP, "[HpUserMetadataHandler.RemoveUserMetadataInfoFromSession]  userInfo cannot be null.");
                    return;
                }

                foreach (var kvp in userAccountingMetadata.UserMetadataInfo)
                {
                    var username = kvp.Key;
                    // The stored string was produced from DateTime.UtcNow, so comparing it with
                    // UtcNow compares like times.
                    var sessionExpirationTimeString = kvp.Value[SessionExpirationTime];
                    if (DateTime.TryParse(sessionExpirationTimeString, out var sessionExpirationTime))
                    {
                        // Strictly earlier than now counts as expired. For example, at 10:00 UTC
                        // an entry ending at 09:50 is removed and one ending at 10:10 stays.
                        if (sessionExpirationTime < DateTime.UtcNow)
                        {
                            // This removes the entry from the in-memory map, which is written back
                            // to the session after the loop.
                            userAccountingMetadata.UserMetadataInfo.TryRemove(username, out _);
                        }
                    }
                    else
                    {
                        // Entries with an unparsable expiry are logged and kept.
                        _logger.Runtime.LogError(Vendor.HP,"[HpUserMetadataHandler.RemoveUserMetadataInfoFromSession] Invalid session expiration time format: " + sessionExpirationTimeString);
                    }
                }

                // The session is read after filtering, and the filtered map then replaces the
                // session's map wholesale. If no session is found, nothing is saved.
                var session = HpSession.Convert(await _sessionService.GetSessionAsync(userAccountingMetadata.AssetId));
                if (session != null)
                {
                    session.UserMetaDataInformation = userAccountingMetadata.UserMetadataInfo;
                    await _sessionService.SaveSessionAsync(session);
                }
            }
        }

        public async Task SaveUserMetadataInfoInSession(UserAccountingMetadata userAccountingMetadata)
        {
            // The CustomerID is needed to call session service. In this case, the CustomerID is not sent to the service because it isn't known. Hence we need to get the
            // Customer Id from AssetID. Anything we need Customer ID for(i.e session service) then only use the CustomerContext.
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(userAccountingMetadata.AssetId);
            using (_customerContextHelper.BeginCustomerContext(customerId, userAccountingMetadata.AssetId.ToString()))
            {
                if (userAccountingMetadata.UserInfo == null)
                {
                    _logger.Runtime.LogError(Vendor.HP, "[HpUserMetadataHandler.SaveUserMetadataInfoInSession] userInfo is null or empty.");
                    return;
                }

                // The session is read under the customer context, merged and saved back in the
                // same block.
                var session = HpSession.Convert(await _sessionService.GetSessionAsync(userAccountingMetadata.AssetId));
                var userMetadataInformation = session.UserMetaDataInformation;

                // For a known user, the existing entry is copied and only the expiry and token
                // change. The email already stored is kept, and the token becomes null if the
                // incoming info has none.
                if (userMetadataInformation.ContainsKey(userAccountingMetadata.Username))
                {
                    var userInfo = new ConcurrentDictionary<string, string>(userMetadataInformation[userAccountingMetadata.Username]);
                    userInfo[SessionExpirationTime] = DateTime.UtcNow.AddMinutes(SessionRemovalDelayInMinutes).ToString();
                    userInfo[AccessToken] = userAccountingMetadata.UserInfo.TryGetValue(AccessToken, out var value) ? value : null;

                    // The entry is replaced only if it still equals the value read just above;
                    // otherwise the update does not happen.
                    userMetadataInformation.TryUpdate(userAccountingMetadata.Username, userInfo, userMetadataInformation[userAccountingMetadata.Username]);
                } else
                {
                    // A new user's info is stored exactly as passed in, including whatever expiry
                    // it carries.
                    userMetadataInformation.TryAdd(userAccountingMetadata.Username, userAccountingMetadata.UserInfo);
                } 
                
                session.UserMetaDataInformation = userMetadataInformation;

                await _sessionService.SaveSessionAsync(session);
            }
        }
        /// <summary>
        /// Returns (accessToken, emailAddress). Every failure path logs and returns (null, null).
        /// Unlike the save and remove paths, this method does not open a customer context.
        /// </summary>
        public async Task<(string, string)> GetValidUserSessionDataAsync(string username, Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            // A null session or user is logged and empty data is returned.
            if (session is null || session.User is null)
            {
                _logger.Runtime.LogError(Vendor.HP, $"[{nameof(HpUserMetadataHandler)}.{nameof(GetValidUserSessionDataAsync)}] Session or User is null for assetId: {assetId}");
                return (null, null);
            }
            
            var userMetadataInformation = HpSession.Convert(session).UserMetaDataInformation;

            if (!userMetadataInformation.TryGetValue(username, out var userInfo))
            {
                _logger.Runtime.LogError(Vendor.HP, "[HpUserMetadataHandler.GetValidUserSessionDataAsync] User: " + username + " not found in UserMetaDataInformation.");
                return (null, null);
            }

            // A missing expiry key and an unparsable value take the same path; when the key is
            // missing, the logged value is empty.
            if (!userInfo.TryGetValue(SessionExpirationTime, out var sessionExpirationTimeString) || !DateTime.TryParse(sessionExpirationTimeString, out var sessionExpirationTime))

            {
                _logger.Runtime.LogError(Vendor.HP, "[HpUserMetadataHandler.GetValidUserSessionDataAsync] Invalid session expiration time format: " + sessionExpirationTimeString);
                return (null, null);
            }

            // The comparison is strict, so an expiry equal to the current time still counts as
            // valid.
            if (sessionExpirationTime < DateTime.UtcNow)
            {
                _logger.Runtime.LogError(Vendor.HP,"[HpUserMetadataHandler.GetValidUserSessionDataAsync] Received session has expired.");
                _logger.Runtime.LogVerbose(Vendor.HP, $"[{nameof(HpUserMetadataHandler)}.{nameof(GetValidUserSessionDataAsync)}] Session expiration time: {sessionExpirationTime}, Current time: {DateTime.UtcNow}");
                return (null, null);
            }

            // A missing token or email nulls only that part of the result.
            var accessToken = userInfo.TryGetValue(AccessToken, out var token) ? token : null;
            var emailAddress = userInfo.TryGetValue(EmailAddress, out var email) ? email : null;

            return (accessToken, emailAddress);
        }
        /// <summary>
        /// Exceptions from reading, converting or saving the session are logged and swallowed, so
        /// callers never see a failure from this method.
        /// </summary>
        public async Task SaveUserMetadataInfo(Guid assetId)
        {
            try
            {
                var session = await _sessionService.GetSessionAsync(assetId);

                var hpSession = HpSession.Convert(session);
                // This value is used only in the else branch, to check whether the stored text
                // already contains "EmailAddress".
                var existingEmailAddress = hpSession.AdditionalInfo.ContainsKey(UserMetaDataInformation) ? hpSession.AdditionalInfo[UserMetaDataInformation] : null;

                if (hpSession != null && hpSession.User?.Username != null)
                {
                    // A fresh entry is built from the session user. When the user already has an
                    // entry, SaveUserMetadataInfoInSession keeps the stored email and takes only
                    // the new token and expiry from this entry.
                    var userInfo = new ConcurrentDictionary<string, string>
                    {
                        [AccessToken] = hpSession.User.AccessToken.AccessToken,
                        [EmailAddress] = hpSession.User.EmailAddress,
                        [SessionExpirationTime] = DateTime.UtcNow.AddMinutes(SessionRemovalDelayInMinutes).ToString()
                    };

                    var userAccountingMetadata = new UserAccountingMetadata
                    {
                        AssetId = hpSession.Device.AssetId,
                        Username = hpSession.User.Username,
                        UserInfo = userInfo
                    };

                    // The session is read again inside SaveUserMetadataInfoInSession, under the
                    // customer context for the device's asset id.
                    await SaveUserMetadataInfoInSession(userAccountingMetadata);
                }
                else
                {
                    // This case happens when user jobs are released
                    if (existingEmailAddress != null && existingEmailAddress.Contains(EmailAddress))
                    {
                        _logger.Runtime.LogVerbose(Vendor.HP, "[HpUserMetadataHandler.SaveUserMetadataInfo] Session contains UserMetaDataInformation. Skipping duplicate save.");
                    } else
                    {
                        _logger.Runtime.LogError(Vendor.HP, "[HpUserMetadataHandler.SaveUserMetadataInfo]  Couldn't save UserMetaDataInformation as Username is null.");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.HP, ex, $"[HpUserMetadataHandler.SaveUserMetadataInfo] Exception caught in [HpUserMetadataHandler.SaveUserMetadataInfo].");
            }
        }

        public async Task RemoveExpiredUserInfo(Guid assetId, string customerId)
        {
            // This first read happens without a customer context. If no session is returned,
            // UserMetadataInfo is null, and the removal below logs an error and returns.
            var session = HpSession.Convert(await _sessionService.GetSessionAsync(assetId));

            var userAccountingMetadata = new UserAccountingMetadata
            {
                AssetId = assetId,
                UserMetadataInfo = session?.UserMetaDataInformation
            };
            await RemoveUserMetadataInfoFromSession(userAccountingMetadata);
        }
    }
}
