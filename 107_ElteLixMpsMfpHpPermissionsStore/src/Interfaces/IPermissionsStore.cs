/*
 * Contract for per-device permission storage plus an update-required flag. Every method takes a
 * token argument, but the shown SQLite implementation never reads it.
 */
using System.Threading.Tasks;
using OXPd.Service.Authorization;

namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces
{
    public interface IPermissionsStore
    {
        Permission[] GetDefaultPermissions();
        Task<Permission[]> GetPermissionsAsync(string deviceId, string token);
        Task<bool> AddPermissionsAsync(string deviceId, Permission[] permissions, string token);
        Task<bool> DeletePermissionsAsync(string deviceId, string token);
        Task<bool> GetPermissionsHaveChangedAsync(string deviceId, string token);
        Task<bool> SetPermissionsHaveChangedAsync(string deviceId, string token);
    }
}
