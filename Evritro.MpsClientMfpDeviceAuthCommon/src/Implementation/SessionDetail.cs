using System;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpDeviceAuthCommon.Helper;
using Evritro.MpsClientMfpDeviceAuthCommon.Interface;

namespace Evritro.MpsClientMfpDeviceAuthCommon.Implementation
{
    public class SessionDetail : ISessionDetail
    {
        private readonly ISessionService _sessionService;

        public SessionDetail(ISessionService sessionService)
        {
            _sessionService = sessionService;
        }

        /// <summary>
        /// Returns null (and an empty asset id) when the server context id carries no asset id.
        /// </summary>
        public ISession GetSession(string serverContextId, out Guid assetId)
        {
            if (!Guid.TryParse(serverContextId.ExtractAssetId(), out assetId))
            {
                return null;
            }

            return GetSession(assetId);
        }

        public ISession GetSession(Guid assetId)
        {
            return _sessionService.GetSessionAsync(assetId).Result;
        }
    }
}
