using System;
using System.Threading.Tasks;
using Evritro.Core.CustomerContext.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface ISessionService
    {
        ISession CreateSession(Guid customerId, Guid assetId);

        Task<ISession> GetSessionAsync(Guid assetId);

        Task<ISession> SaveSessionAsync(ISession session);

        Task<ISession> RemoveUserDataAndSaveSessionAsync(Guid assetId);

        Task<ISession> RemoveUserDataAndSaveSessionAsync(ISession session);

        /// <summary>
        /// Checks the token a device presented at its landing (<see cref="KmSession.Token"/> of the
        /// given session) with the identity service. Accepted: the asset's session is made anew for
        /// the context's customer, with the device's values, and saved. Refused: false, and a stored
        /// session of the asset keeps no signed-in user.
        /// </summary>
        Task<bool> AuthenticateClient(ISession session, AuthFunctionVersion authFunctionVersion, ICustomerContext customerContext);

        /// <summary>
        /// Makes the token the device was authenticated with its attestation token (the one the device
        /// web UI hands its pages) and records the auth function version the KM panel asks for. The
        /// caller saves the session.
        /// </summary>
        Task UpgradeTokenAsync(ISession session, AuthFunctionVersion authFunctionVersion);
    }
}
