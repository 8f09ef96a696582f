/*
 * Keeps sessions in a Redis database as JSON strings. Each string is keyed by a fixed prefix plus
 * the device's asset id. The Redis connection is opened in the constructor, and later calls reuse
 * the selected database. Sessions are built through the injected factories and converted to and
 * from text by the injected serializer. A session returned by GetSessionAsync is a freshly
 * deserialized copy, so changes to it reach Redis only through SaveSessionAsync.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using StackExchange.Redis;
using System;
using System.Threading.Tasks;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class RedisSessionService : ISessionService
    {
        /// <summary>
        /// This field is not readonly because Connect assigns it, not the constructor body.
        /// </summary>
        private IDatabase database;
        private readonly ILogProvider _logger;
        private readonly Func<IDeviceInformation, IUserInformation, Guid, ISession> _sessionFactory;
        private readonly Func<Guid, IDeviceInformation> _deviceInfoFactory;
        private readonly Func<IUserInformation> _userInfoFactory;
        private readonly ISessionSerializer _sessionSerializer;
        private readonly string prefix = "site_svc_session_";

        public RedisSessionService(ISessionEnvironment sessionEnvironment, ILogProvider logger, Func<IDeviceInformation, IUserInformation, Guid, ISession> sessionFactory
            , Func<Guid, IDeviceInformation> deviceInfoFactory
            , Func<IUserInformation> userInfoFactory, ISessionSerializer sessionSerializer)
        {
            _logger = logger;
            _sessionFactory = sessionFactory;
            _deviceInfoFactory = deviceInfoFactory;
            _userInfoFactory = userInfoFactory;
            _sessionSerializer = sessionSerializer;
            // The connection is made synchronously here, so building the service blocks until
            // Redis answers and may throw if it cannot connect.
            Connect(sessionEnvironment);
        }

        public ISession CreateSession(Guid customerId, Guid assetId)
        {
            // Empty ids are only logged. The session is still built and returned with those empty
            // values.
            if (customerId.Equals(Guid.Empty))
            {
                _logger.Runtime.LogError(Vendor.None, $"[RedisSessionService.CreateSession] Attempt to create session with empty customer Id.");
            }

            if (assetId.Equals(Guid.Empty))
            {
                _logger.Runtime.LogError(Vendor.None, $"[RedisSessionService.CreateSession] Attempt to create session with empty asset Id.");
            }

            var deviceInfo = _deviceInfoFactory(assetId);
            var userInfo = _userInfoFactory();
            // The new session is not written to Redis; the caller must call SaveSessionAsync to
            // persist it.
            var session = _sessionFactory(deviceInfo, userInfo, customerId);

            return session;
        }

        public async Task<ISession> GetSessionAsync(Guid assetId)
        {
            // For example, asset id 00000000-0000-0000-0000-000000000001 is stored under
            // "site_svc_session_00000000-0000-0000-0000-000000000001", because Guid.ToString()
            // uses the hyphenated format.
            RedisValue sessionValue = await database.StringGetAsync(prefix + assetId.ToString());
            // A missing key yields a null RedisValue. That converts to a null string, so this path
            // returns null instead of calling the serializer.
            if (String.IsNullOrWhiteSpace(sessionValue))
            {
                _logger.Runtime.LogVerbose(Vendor.None, $"[{nameof(RedisSessionService)}.{nameof(GetSessionAsync)}] No session for for asset Id {assetId}.");
                return null;
            }
            return _sessionSerializer.Deserialize(sessionValue);
        }

        public async Task<ISession> SaveSessionAsync(ISession session)
        {
            _logger.Runtime.LogVerbose(Vendor.None, $"[{nameof(RedisSessionService)}.{nameof(SaveSessionAsync)}] saving session for {session.Device.AssetId}.");
            // No expiry is passed, so the entry stays until it is overwritten or deleted. Saving
            // again for the same asset id replaces the earlier value.
            bool saved = await database.StringSetAsync(prefix + session?.Device?.AssetId.ToString(), _sessionSerializer.Serialize(session));
            // StringSetAsync reports failure as false here. This method turns that into an
            // ApplicationException, so callers never receive an unsaved session.
            if (!saved)
            {
                _logger.Runtime.LogError(Vendor.None, $"[{nameof(RedisSessionService)}.{nameof(SaveSessionAsync)}] Redis threw an exception attempting to save sesssion for asset Id {session?.Device?.AssetId}");
                throw new ApplicationException("Redis threw an exception.");
            }

            return session;
        }

        public async Task<ISession> RemoveUserDataAndSaveSessionAsync(Guid assetId)
        {
            // get session
            var session = await GetSessionAsync(assetId);

            // remove user related data
            return await RemoveUserDataAndSaveSessionAsync(session);
        }

        /// <summary>
        /// A null session is logged and returned as null without touching Redis.
        /// </summary>
        public async Task<ISession> RemoveUserDataAndSaveSessionAsync(ISession session)
        {
            if (session == null)
            {
                _logger.Runtime.LogError(Vendor.None, $"[RedisSessionService.RemoveUserDataAndSaveSessionAsync] Failed to remove user data from empty session.");
                return null;
            }
            // Only the user part is cleared. Device, customer id and AdditionalInfo are saved
            // unchanged.
            session.User.Reset();

            // save updated session
            return await SaveSessionAsync(session);
        }

        private void Connect(ISessionEnvironment sessionEnvironment)
        {
            var configuration = new ConfigurationOptions();
            configuration.EndPoints.Add(sessionEnvironment.Address, sessionEnvironment.Port);

            configuration.Ssl = sessionEnvironment.UseSsl;
            configuration.Password = sessionEnvironment.Token;

            // The multiplexer is kept only through the database object taken from it.
            ConnectionMultiplexer redis = ConnectionMultiplexer.Connect(configuration);

            // The database number comes from the environment, so different environments can use
            // separate logical Redis databases on one server.
            database = redis.GetDatabase(sessionEnvironment.Database);
        }
    }
}
