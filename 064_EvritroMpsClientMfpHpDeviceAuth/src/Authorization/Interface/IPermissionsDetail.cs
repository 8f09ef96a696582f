using System.Threading.Tasks;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface
{
    public interface IPermissionsDetail
    {
        string[] GetAllowedPermissions(string[] denyPermissions);

        Task<string[]> GetDeviceSpecificPermissions(string serverContextId);

        Task<bool> HandlePermissionsHaveChanged(string serverContextId);
    }
}
