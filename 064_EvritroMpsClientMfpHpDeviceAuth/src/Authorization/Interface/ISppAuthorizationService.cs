using System.Threading.Tasks;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface
{
    public interface ISppAuthorizationService
    {
        Task<Permissions> GetPermissionsAsync(string token);
    }
}
