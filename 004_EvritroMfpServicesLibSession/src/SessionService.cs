/*
 * Keeps sessions in memory, in a concurrent dictionary keyed by device asset id, and answers with
 * already completed tasks. The store comes from a factory at construction, so the caller decides
 * whether it is shared. Stored sessions are the same objects callers hold, so changes show at
 * once, while SaveSessionAsync only adds or replaces the entry. Client authentication is handed to
 * KmLanding with this service as its store.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class SessionService : ISessionService
    {
        private readonly ILogProvider _logger;

        private readonly ConcurrentDictionary<Guid, ISession> _sessionStore;

        private readonly Func<IDeviceInformation, IUserInformation, Guid, ISession> _sessionFactory;
        private readonly Func<Guid, IDeviceInformation> _deviceInfoFactory;
        private readonly Func<IUserInformation> _userInfoFactory;
        private readonly Func<IAssetTokenValidator> _assetTokenValidatorFactory;

        public SessionService(
            ILogProvider logger,
            Func<ConcurrentDictionary<Guid, ISession>> createSessionStore,
            Func<IDeviceInformation, IUserInformation, Guid, ISession> sessionFactory,
            Func<Guid, IDeviceInformation> deviceInfoFactory,
            Func<IUserInformation> userInfoFactory,
            Func<IAssetTokenValidator> assetTokenValidatorFactory)
        {
            _logger = logger;
            _logger.Runtime.Log(0, "[SessionService Constructor] Session service starting.");

            _sessionStore = createSessionStore();

            _sessionFactory = sessionFactory;
            _deviceInfoFactory = deviceInfoFactory;
            _userInfoFactory = userInfoFactory;
            // Resolved at the first client authentication, so containers that authenticate no client need no token check.
            _assetTokenValidatorFactory = assetTokenValidatorFactory;
        }

        public ISession CreateSession(Guid customerId, Guid assetId)
        {
            if (customerId.Equals(Guid.Empty))
            {
                _logger.Runtime.LogError(0, "[SessionService.CreateSession] Attempt to create session with empty customer Id.");
            }
            if (assetId.Equals(Guid.Empty))
            {
                _logger.Runtime.LogError(0, "[SessionService.CreateSession] Attempt to create session with empty asset Id.");
            }

            var deviceInfo = _deviceInfoFactory(assetId);
            var userInfo = _userInfoFactory();
            // Each new session gets a random UserId, the same form Reset gives after user data is
            // cleared.
            userInfo.UserId = Guid.NewGuid().ToString();

            return (_sessionFactory(deviceInfo, userInfo, customerId));
        }

        public Task<ISession> GetSessionAsync(Guid assetId)
        {
            // An asset with no entry gives a completed task holding null, not an exception.
            if(!_sessionStore.TryGetValue(assetId, out var session))
            {
                _logger.Runtime.LogVerbose(0,
                    $"[{nameof(SessionService)}.{nameof(GetSessionAsync)}] No session for for asset Id {assetId}.");
                return Task.FromResult<ISession>(null);
            }
            return Task.FromResult(session);
        }

        public Task<ISession> SaveSessionAsync(ISession session)
        {
            _logger.Runtime.LogVerbose(0,
                $"[{nameof(SessionService)}.{nameof(SaveSessionAsync)}] saving session for {session.Device.AssetId}.");
            // The indexer adds or replaces, so saving twice for the same asset keeps only the
            // later session. The session and its Device must not be null.
            _sessionStore[session.Device.AssetId] = session;
            return Task.FromResult(session);
        }

        public Task<ISession> RemoveUserDataAndSaveSessionAsync(Guid assetId)
        {
            // Reading Result does not block here, since GetSessionAsync always returns an already
            // completed task.
            var session = GetSessionAsync(assetId).Result;
            return RemoveUserDataAndSaveSessionAsync(session);
        }

        public Task<ISession> RemoveUserDataAndSaveSessionAsync(ISession session)
        {
            if (session == null)
            {
                _logger.Runtime.LogError(0, "[SessionService.RemoveUserDataAndSaveSessionAsync] Failed to remove user data from empty session.");
                return Task.FromResult<ISession>(null);
            }

            // When the session is the stored instance, the cleared user is visible to every holder
            // even before the save puts the same object back.
            session.User.Reset();

            return SaveSessionAsync(session);
        }

        public Task<bool> AuthenticateClient(ISession session, AuthFunctionVersion authFunctionVersion, ICustomerContext customerContext) =>
            KmLanding.AuthenticateClient(this, _assetTokenValidatorFactory(), _logger, session, authFunctionVersion, customerContext);

        public Task UpgradeTokenAsync(ISession session, AuthFunctionVersion authFunctionVersion) => KmLanding.UpgradeTokenAsync(session, authFunctionVersion);
    }
}
