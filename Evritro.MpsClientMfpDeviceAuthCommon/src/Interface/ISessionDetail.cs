using System;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.MpsClientMfpDeviceAuthCommon.Interface
{
    /// <summary>
    /// Finds the stored device session for an agent call.
    /// </summary>
    public interface ISessionDetail
    {
        ISession GetSession(string serverContextId, out Guid assetId);

        ISession GetSession(Guid assetId);
    }
}
