/*
 * Contract for exchanging a caller's access token for an external Office 365 document-storage
 * token, asynchronously.
 */
using Evritro.Mps.SecurePullPrint.iMFP;
using System.Threading.Tasks;
using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IDocumentStorageAuthenticationService
    {
        Task<ExternalAccessToken> GetOffice365DocumentStorageTokenAsync(AccessToken token);
    }
}
