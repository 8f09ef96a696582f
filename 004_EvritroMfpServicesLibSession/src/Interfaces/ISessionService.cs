using System;
using System.Threading.Tasks;

namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface ISessionService
    {
        ISession CreateSession(Guid customerId, Guid assetId);

        Task<ISession> GetSessionAsync(Guid assetId);

        Task<ISession> SaveSessionAsync(ISession session);

        Task<ISession> RemoveUserDataAndSaveSessionAsync(Guid assetId);

        Task<ISession> RemoveUserDataAndSaveSessionAsync(ISession session);
    }
}
