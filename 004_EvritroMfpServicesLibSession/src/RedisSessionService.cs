/*
 * Keeps sessions in a Redis database as JSON strings, one key per device asset id, so any instance
 * pointing at the same database sees them. The constructor connects once and keeps only the
 * database handle. Reads go through the serializer's Deserialize and writes through Serialize, so
 * each read yields a fresh object and changes last only after SaveSessionAsync. Client
 * authentication is handed to KmLanding with this service as its store.
 */
using System;
using System.Threading.Tasks;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using StackExchange.Redis;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class RedisSessionService : ISessionService
    {

        private readonly ILogProvider _logger;

        private readonly Func<IDeviceInformation, IUserInformation, Guid, ISession> _sessionFactory;
        private readonly Func<Guid, IDeviceInformation> _deviceInfoFactory;
        private readonly Func<IUserInformation> _userInfoFactory;
        private readonly ISessionSerializer _sessionSerializer;
        private readonly Func<IAssetTokenValidator> _assetTokenValidatorFactory;

        private IDatabase database;

        /// <summary>
        /// Every key is this prefix followed by the asset id's default Guid string, so anything
        /// else reading these sessions must build keys the same way.
        /// </summary>
        private readonly string prefix = "site_svc_session_";

        public RedisSessionService(ISessionEnvironment sessionEnvironment, ILogProvider logger,
                                    Func<IDeviceInformation, IUserInformation, Guid, ISession> sessionFactory,
                                    Func<Guid, IDeviceInformation> deviceInfoFactory,
                                    Func<IUserInformation> userInfoFactory,
                                    ISessionSerializer sessionSerializer,
                                    Func<IAssetTokenValidator> assetTokenValidatorFactory)
        {
            _logger = logger;

            _sessionFactory = sessionFactory;
            _deviceInfoFactory = deviceInfoFactory;
            _userInfoFactory = userInfoFactory;
            _sessionSerializer = sessionSerializer;
            // Resolved at the first client authentication, so containers that authenticate no client need no token check.
            _assetTokenValidatorFactory = assetTokenValidatorFactory;

            // The synchronous connection runs before any session call, so the database handle is
            // assigned by the time the public methods use it.
            Connect(sessionEnvironment);
        }

        /// <summary>
        /// Empty ids are only logged, not rejected, so the session is still built. Unlike the
        /// in-memory service, no UserId is assigned here, so it stays as the user factory provides
        /// it.
        /// </summary>
        public ISession CreateSession(Guid customerId, Guid assetId)
        {
            if (customerId.Equals(Guid.Empty))
            {
                _logger.Runtime.LogError(0, "[RedisSessionService.CreateSession] Attempt to create session with empty customer Id.");
            }
            if (assetId.Equals(Guid.Empty))
            {
                _logger.Runtime.LogError(0, "[RedisSessionService.CreateSession] Attempt to create session with empty asset Id.");
            }

            var deviceInfo = _deviceInfoFactory(assetId);
            var userInfo = _userInfoFactory();

            return (_sessionFactory(deviceInfo, userInfo, customerId));
        }

        public async Task<ISession> GetSessionAsync(Guid assetId)
        {
            var storedSession = await database.StringGetAsync(prefix + assetId.ToString());
            // A missing key yields a null value, which this check treats like a blank stored
            // string, so callers get null rather than an exception.
            if (string.IsNullOrWhiteSpace(storedSession))
            {
                _logger.Runtime.LogVerbose(0,
                              $"[{nameof(RedisSessionService)}.{nameof(GetSessionAsync)}] No session for for asset Id {assetId}.");
                return null;
            }

            return _sessionSerializer.Deserialize(storedSession);
        }

        public async Task<ISession> SaveSessionAsync(ISession session)
        {
            _logger.Runtime.LogVerbose(0,
                          $"[{nameof(RedisSessionService)}.{nameof(SaveSessionAsync)}] saving session for {session.Device.AssetId}.");
            // StringSetAsync is called with no expiry and overwrites any earlier value for the
            // key, so the last save for an asset wins and stored sessions never time out on their
            // own.
            var succeeded = await database.StringSetAsync(prefix + session?.Device?.AssetId.ToString(), _sessionSerializer.Serialize(session));
            // A false result from the write is logged and raised as ApplicationException, so
            // callers never receive back a session that was not stored.
            if (!succeeded)
            {
                _logger.Runtime.LogError(0, $"[{nameof(RedisSessionService)}.{nameof(SaveSessionAsync)}] Redis threw an exception attempting to save sesssion for asset Id {session?.Device?.AssetId}");
                throw new ApplicationException("Redis threw an exception.");
            }
            return session;
        }


        public async Task<ISession> RemoveUserDataAndSaveSessionAsync(Guid assetId)
        {
            var session = await GetSessionAsync(assetId);
            // A missing session passes through as null, which the overload below logs and returns
            // without writing.
            return (await RemoveUserDataAndSaveSessionAsync(session));
        }

        public async Task<ISession> RemoveUserDataAndSaveSessionAsync(ISession session)
        {
            if (session == null)
            {
                _logger.Runtime.LogError(0, "[RedisSessionService.RemoveUserDataAndSaveSessionAsync] Failed to remove user data from empty session.");
                return null;
            }

            // With UserInformation, Reset clears credentials, token and feature flags and gives
            // the user a new UserId before the write.
            session.User.Reset();

            return await SaveSessionAsync(session);
        }

        public Task<bool> AuthenticateClient(ISession session, AuthFunctionVersion authFunctionVersion, ICustomerContext customerContext) =>
            KmLanding.AuthenticateClient(this, _assetTokenValidatorFactory(), _logger, session, authFunctionVersion, customerContext);

        public Task UpgradeTokenAsync(ISession session, AuthFunctionVersion authFunctionVersion) => KmLanding.UpgradeTokenAsync(session, authFunctionVersion);

        private void Connect(ISessionEnvironment sessionEnvironment)
        {
            var configuration = new ConfigurationOptions();
            // Address, port, SSL flag, password (taken from the environment's Token) and database
            // number all come from the session environment.
            configuration.EndPoints.Add(sessionEnvironment.Address, sessionEnvironment.Port);
            configuration.Ssl = sessionEnvironment.UseSsl;
            configuration.Password = sessionEnvironment.Token;

            var connection = ConnectionMultiplexer.Connect(configuration);

            database = connection.GetDatabase(sessionEnvironment.Database);
        }
    }
}
