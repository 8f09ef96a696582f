/*
 * Declares asynchronous contracts for unlocking, showing the menu and logging out by token and
 * asset id, and for obtaining an auth session id.
 */
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces
{
    public interface ISolvimexAuthService
    {
        Task<bool> UnlockAsync(string token, Guid assetId);

        Task<bool> ShowMenuAsync(string token, Guid assetId);

        Task<bool> LogoutAsync(Guid assetId);
    }

    public interface ISolvimexAuthSessionService
    {
        Task<Guid> GetAuthsessionAsync(string token, string deviceId, string workflow, bool isEwb, string cardId);
    }
}
