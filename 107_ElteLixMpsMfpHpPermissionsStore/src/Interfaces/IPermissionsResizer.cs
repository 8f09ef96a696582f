/*
 * Contract for stripping the default permissions out before storage and adding them back, as JSON,
 * when the stored set is read.
 */
using OXPd.Service.Authorization;

namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces
{
    public interface IPermissionsResizer
    {
        string RemoveHpPermissionsFromPermissionSet(Permission[] permissionsAsJson);
        string AddHpPermissionsToPermissionSet(string thirdPartyPermissionsAsJson);
    }
}
