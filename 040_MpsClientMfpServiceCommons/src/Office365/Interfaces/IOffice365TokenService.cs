#nullable enable
using Evritro.Mps.SecurePullPrint.iMFP;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Office365.Interfaces
{
    /// <summary>
    /// Explicit interface for retrieving an Office 365 token from the Identity Service.
    /// </summary>
    public interface IOffice365TokenService
    {
        /// <summary>
        /// Retrieve an office 365 token from the Identity Service.
        /// </summary>
        Task<ExternalAccessToken?> GetOffice365TokenAsync(Evritro.Rest.AccessToken accessToken, string resource);
    }
}
