/*
 * Keeps per-user metadata for one device inside its session, keyed by email address: access token,
 * an expiry stamp 30 minutes ahead, username and, for scans, a comma-separated job list. Saving
 * loads the session by asset id, converts it to SolvimexSession, adds or refreshes the entry for
 * the session's current user, and saves the session back. Removal drops entries whose expiry has
 * passed, and GetValidUserSessionDataAsync returns an entry's token only while it is unexpired.
 * The Guid-based public wrappers build a UserAccountingMetadata, delegate to the session methods,
 * and turn exceptions into error logs.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Model;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using System.Web;
using Evritro.Core.CustomerContext;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class SolvimexUserMetadataHandler : IVendorSpecificUserMetadataHandler
    {
        private readonly ISessionService _sessionService;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider _logger;
        private const string JobList = "JobList";
        private const string Username = "Username";
        private const string ExpiryTime = "ExpiryTime";
        private const string AccessToken = "AccessToken";
        private const string EmailAddress = "EmailAddress";
        /// <summary>
        /// Holds the same key text as ExpiryTime, so RemoveExpiredUserInfo reads the value that the
        /// save helpers write under ExpiryTime.
        /// </summary>
        private const string SessionExpirationTime = "ExpiryTime";
        /// <summary>
        /// Expiry stamps are written as local time now plus this many minutes, and each save pushes
        /// the stamp forward again.
        /// </summary>
        private const int SessionRemovalDelayInMinutes = 30;

        public SolvimexUserMetadataHandler(ISessionService sessionService, IDeviceRequestHeaderParser deviceRequestHeaderParser, ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider logger, ICustomerContextHelper customerContextHelper)

        {
            _sessionService = sessionService;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _logger = logger;
            _customerContextHelper = customerContextHelper;
        }

        /// <summary>
        /// A non-null JobId selects scan accounting, which appends the job. Otherwise copy
        /// accounting only refreshes the token and expiry. The entry written is always for
        /// session.User; only AssetId and JobId are read from the argument. Both helpers throw
        /// ArgumentNullException when the session has no user or email, and this method does not
        /// catch it.
        /// </summary>
        public async Task SaveUserMetadataInfoInSession(UserAccountingMetadata userAccountingMetadata)
        {

            var session = await _sessionService.GetSessionAsync(userAccountingMetadata.AssetId);
            SolvimexSession solvimexSession = SolvimexSession.Convert(session);
            ConcurrentDictionary<string, ConcurrentDictionary<string, string>> usersMetadata = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
            var userMetadata = new ConcurrentDictionary<string, string>();
            usersMetadata = solvimexSession.UserMetaDataInformation;
            if (userAccountingMetadata.JobId != null)
            {
                usersMetadata = SaveUserMetadataForScanAccounting(usersMetadata, userMetadata, session, userAccountingMetadata.JobId);
            }
            else
            {
                usersMetadata = SaveUserMetadataForCopyAccounting(usersMetadata, userMetadata, session);
            }
            // Both helpers modify and return the dictionary that was loaded, so this hands the
            // same map back before the session is saved.
            solvimexSession.UserMetaDataInformation = usersMetadata;
            await _sessionService.SaveSessionAsync(solvimexSession);
        }

        /// <summary>
        /// Exceptions, including failures to load or save the session, are logged here and not
        /// rethrown.
        /// </summary>
        public async Task RemoveUserMetadataInfoFromSession(UserAccountingMetadata userAccountingMetadata)
        {
            var methodName = "SolvimexUserMetadataHandler.RemoveUserMetadataInfoFromSession";
            try
            {
                var session = await _sessionService.GetSessionAsync(userAccountingMetadata.AssetId);
                SolvimexSession solvimexSession = SolvimexSession.Convert(session);

                ConcurrentDictionary<string, ConcurrentDictionary<string, string>> usersMetadata = solvimexSession.UserMetaDataInformation;
                
                // session.User must be non-null here, because its UserId feeds the customer
                // context; otherwise the resulting exception goes to the catch below.
                using (_customerContextHelper.BeginCustomerContext(userAccountingMetadata.CustomerId, userAccountingMetadata.AssetId.ToString(), session.User.UserId))
                {
                    // An empty map is only logged, and the session is not saved in that case.
                    if (usersMetadata.Count > 0)
                    {
                        usersMetadata = RemoveExpiredUserInfo(usersMetadata);
                        solvimexSession.UserMetaDataInformation = usersMetadata;
                        await _sessionService.SaveSessionAsync(solvimexSession);
                    }
                    else
                    {
                        _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, $"[SolvimexUserMetadataHandler.RemoveUserMetadataInfoFromSession] No value Exists in UserMetadata ");
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, "[" + methodName + "] exception in RemoveUserMetadataInfoFromSession : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns (token, email) for a live entry, or (null, null) when the session or user is
        /// missing, the email has no entry, or the expiry is missing, unparseable or past. The
        /// token itself is null if the entry has no AccessToken key.
        /// </summary>
        public async Task<(string, string)> GetValidUserSessionDataAsync(string emailAddress, Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            if (session == null || session.User == null)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, $"[{nameof(SolvimexUserMetadataHandler)}.{nameof(GetValidUserSessionDataAsync)}] Session or User is null for assetId: {assetId}");
                return (null, null);
            }
            if (!SolvimexSession.Convert(session).UserMetaDataInformation.TryGetValue(emailAddress, out var userSessionData))
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, $"[SolvimexUserMetadataHandler.GetValidUserSessionDataAsync] User: {emailAddress} not found in UserMetaDataInformation.");
                return (null, null);
            }

            // The save helpers store the expiry as text in yyyy-MM-dd HH:mm:ss form, and it is
            // compared as local time against DateTime.Now.
            if (!userSessionData.TryGetValue(ExpiryTime, out var sessionValue) || !DateTime.TryParse(sessionValue, out var sessionExpirationTime))
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, $"[SolvimexUserMetadataHandler.GetValidUserSessionDataAsync] Invalid session expiration time format: {sessionValue}");
                return (null, null);
            }

            // Example: an entry saved at 10:00 carries an expiry of 10:30, so a call at 10:31
            // returns (null, null).
            if (sessionExpirationTime < DateTime.Now)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, $"[SolvimexUserMetadataHandler.GetValidUserSessionDataAsync] Received session has expired.");
                return (null, null);
            }

            var accessToken = userSessionData.TryGetValue(AccessToken, out var accessTokenValue) ? accessTokenValue : null;
            return (accessToken, emailAddress);
        }

        /// <summary>
        /// ConcurrentDictionary allows TryRemove while it is being enumerated, so expired entries
        /// are dropped in place. Entries with no expiry or an unparseable one are kept.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> RemoveExpiredUserInfo(ConcurrentDictionary<string, ConcurrentDictionary<string, string>> usersMetadata)
        {
            foreach (var userMetaData in usersMetadata)
            {
                string sessionValue;
                DateTime sessionExpirationTime;

                if (userMetaData.Value.TryGetValue(SessionExpirationTime, out sessionValue) &&
                    DateTime.TryParse(sessionValue, out sessionExpirationTime) &&
                    sessionExpirationTime < DateTime.Now)
                {
                    ConcurrentDictionary<string, string> removedMetadata;
                    usersMetadata.TryRemove(userMetaData.Key, out removedMetadata);
                }
            }
            return usersMetadata;
        }

        /// <summary>
        /// For an existing user, appends jobId to JobList after splitting on commas, trimming and
        /// dropping blanks, so "J1, ,J2" plus "J3" becomes "J1,J2,J3". Repeats are not removed:
        /// adding J1 again gives "J1,J2,J3,J1". Token and expiry are refreshed but Username is left
        /// as it was. A new user gets all four keys.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> SaveUserMetadataForScanAccounting(ConcurrentDictionary<string, ConcurrentDictionary<string, string>> usersMetadata, ConcurrentDictionary<string, string> userMetadata, ISession session, string jobId)
        {

            if (session?.User == null || string.IsNullOrEmpty(session.User.EmailAddress))
            {
                throw new ArgumentNullException(nameof(session.User), "Session or user/email is null");
            }
            var emailAddress = session.User.EmailAddress;
            // A null token becomes an empty string; the explicit cast throws if the token object
            // is not an AccessTokenResponse.
            var token = ((AccessTokenResponse)session.User.AccessToken)?.AccessToken ?? string.Empty;
            var username = session.User.Username ?? string.Empty;
            var sessionExpirationTime = DateTime.Now.AddMinutes(SessionRemovalDelayInMinutes).ToString("yyyy-MM-dd HH:mm:ss");

            if (usersMetadata.TryGetValue(emailAddress, out userMetadata))
            {
                if (userMetadata.TryGetValue(JobList, out var currentJobList))
                {
                    var jobs = currentJobList.Split(',')
                                   .Select(j => j.Trim())
                                   .Where(j => !string.IsNullOrWhiteSpace(j))
                                   .ToList();
                    jobs.Add(jobId);

                    userMetadata[JobList] = string.Join(",", jobs);
                }
                else
                {
                    userMetadata[JobList] = jobId;
                }

                userMetadata[AccessToken] = token;
                userMetadata[ExpiryTime] = sessionExpirationTime;
            }
            else
            {

                userMetadata = new ConcurrentDictionary<string, string>
                {
                    [Username] = username,
                    [JobList] = jobId,
                    [AccessToken] = token,
                    [ExpiryTime] = sessionExpirationTime,
                };
                usersMetadata[emailAddress] = userMetadata;
            }
            return usersMetadata;
        }

        /// <summary>
        /// Refreshes only the token and expiry. JobList is never touched, and Username is written
        /// only when the entry is created.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> SaveUserMetadataForCopyAccounting(ConcurrentDictionary<string, ConcurrentDictionary<string, string>> usersMetadata, ConcurrentDictionary<string, string> userMetadata, ISession session)
        {
            if (session?.User == null || string.IsNullOrEmpty(session.User.EmailAddress))
            {
                throw new ArgumentNullException(nameof(session.User), "Session or user/email is null");
            }
            var emailAddress = session.User.EmailAddress;
            if (!usersMetadata.TryGetValue(emailAddress, out userMetadata))
            {
                userMetadata = new ConcurrentDictionary<string, string>();
            }

            userMetadata[AccessToken] = ((AccessTokenResponse)session.User.AccessToken)?.AccessToken ?? string.Empty;
            userMetadata[ExpiryTime] = DateTime.Now.AddMinutes(SessionRemovalDelayInMinutes).ToString("yyyy-MM-dd HH:mm:ss");

            // An existing entry was already updated in place through the reference from
            // TryGetValue; only a new entry needs inserting.
            if (!usersMetadata.ContainsKey(emailAddress))
            {
                userMetadata[Username] = session.User.Username ?? string.Empty;
                usersMetadata[emailAddress] = userMetadata;
            }
            return usersMetadata;
        }
        

        /// <summary>
        /// JobId is left null, so this always takes the copy-accounting path for the session's
        /// current user.
        /// </summary>
        public async Task SaveUserMetadataInfo(Guid assetId)
        {
            var methodName = "SolvimexUserMetadataHandler.SaveUserMetadataInfo";
            try
            {
                UserAccountingMetadata userAccountingMetadata = new UserAccountingMetadata();
                userAccountingMetadata.AssetId = assetId;
                await SaveUserMetadataInfoInSession(userAccountingMetadata);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, "[" + methodName + "] exception in SaveUserMetadataInfo : " + ex.Message);
            }
        }

        /// <summary>
        /// Guid.Parse throws FormatException for a malformed customerId, and that exception is
        /// caught and logged here.
        /// </summary>
        public async Task RemoveExpiredUserInfo(Guid assetId, string customerId)
        {
            var methodName = "SolvimexUserMetadataHandler . RemoveExpiredUserInfo";
            try
            {
                UserAccountingMetadata userAccountingMetadata = new UserAccountingMetadata();
                userAccountingMetadata.CustomerId = Guid.Parse(customerId);
                userAccountingMetadata.AssetId = assetId;
                await RemoveUserMetadataInfoFromSession(userAccountingMetadata);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.SolvimexGa, "[" + methodName + "] exception in RemoveExpiredUserInfo : " + ex.Message);
            }
        }     
    }
}
