/*
 * Keeps sessions in memory in a concurrent dictionary keyed by asset id. It offers the same
 * operations as the Redis-backed service, but without serialization. GetSessionAsync returns the
 * stored object itself, so changes to a retrieved session are visible in the store even before
 * SaveSessionAsync is called. All Task results come from Task.FromResult, so they are already
 * complete when returned.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Evritro.Mfp.Services.Lib.Session
{
	public class SessionService : ISessionService
	{
		private readonly ILogProvider _logger;

		private readonly ConcurrentDictionary<Guid, ISession> _sessionStore;

		private readonly Func<IDeviceInformation, IUserInformation, Guid, ISession> _sessionFactory;
		private readonly Func<Guid, IDeviceInformation> _deviceInfoFactory;
		private readonly Func<IUserInformation> _userInfoFactory;

		public SessionService(ILogProvider logger, Func<ConcurrentDictionary<Guid, ISession>> createSessionStore
			, Func<IDeviceInformation, IUserInformation, Guid, ISession> sessionFactory
			, Func<Guid, IDeviceInformation> deviceInfoFactory
			, Func<IUserInformation> userInfoFactory)
		{
			_logger = logger;
            _logger.Runtime.Log(Vendor.None, $"[SessionService Constructor] Session service starting.");
			// The dictionary comes from the supplied factory. Whether several services share one
			// store depends on what that factory returns.
			_sessionStore = createSessionStore();

            _sessionFactory = sessionFactory;
            _deviceInfoFactory = deviceInfoFactory;
            _userInfoFactory = userInfoFactory;
		}

		public ISession CreateSession(Guid customerId, Guid assetId)
		{
			// Empty ids are only logged. The session is still built with them and is not added to
			// the store.
			if(customerId.Equals(Guid.Empty))
			{
				_logger.Runtime.LogError(Vendor.None, $"[SessionService.CreateSession] Attempt to create session with empty customer Id.");
			}

			if (assetId.Equals(Guid.Empty))
			{
				_logger.Runtime.LogError(Vendor.None, $"[SessionService.CreateSession] Attempt to create session with empty asset Id.");
			}

			var deviceInfo = _deviceInfoFactory(assetId);
			var userInfo = _userInfoFactory();
			// Each new session starts with a fresh random user id. Reset replaces it later when
			// user data is cleared.
			userInfo.UserId = Guid.NewGuid().ToString();
			var session = _sessionFactory(deviceInfo, userInfo, customerId);

			return session;
		}

		public Task<ISession> GetSessionAsync(Guid assetId)
		{
			if (!_sessionStore.TryGetValue(assetId, out var session))
			{
				_logger.Runtime.LogVerbose(Vendor.None, $"[{nameof(SessionService)}.{nameof(GetSessionAsync)}] No session for for asset Id {assetId}.");
				return Task.FromResult<ISession>(null);
			}

			return Task.FromResult(session);
		}

		public Task<ISession> SaveSessionAsync(ISession session)
		{
			_logger.Runtime.LogVerbose(Vendor.None, $"[{nameof(SessionService)}.{nameof(SaveSessionAsync)}] saving session for {session.Device.AssetId}.");
			// The session is added or replaced under its asset id, so the last save for a device
			// wins.
			_sessionStore[session.Device.AssetId] = session;

			return Task.FromResult(session);
		}

		public Task<ISession> RemoveUserDataAndSaveSessionAsync(Guid assetId)
		{
			// Reading Result does not block here, because GetSessionAsync in this class always
			// returns a completed task.
			var session = GetSessionAsync(assetId).Result;

            return RemoveUserDataAndSaveSessionAsync(session);
		}

		public Task<ISession> RemoveUserDataAndSaveSessionAsync(ISession session)
		{
			if (session == null)
			{
				_logger.Runtime.LogError(Vendor.None, $"[SessionService.RemoveUserDataAndSaveSessionAsync] Failed to remove user data from empty session.");
				return Task.FromResult<ISession>(null);
			}
			
			// Clears the user fields and issues a new user id. Device, customer id and
			// AdditionalInfo stay as they are, and the save re-stores the same object.
			session.User.Reset();

			return SaveSessionAsync(session);
		}
	}
}
