/*
 * Declares an async lookup of permissions for a token, which may return null.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;


namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface ISppAuthorizationService
    {
        Task<Permissions?> GetPermissionsAsync(string token);
    }
}
