/*
 * Registration contract for owned accessory records on the set Device: check, register and
 * unregister each return a DeviceManagerResult and report the resulting registration state through
 * isRegistered.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using OXPd.Service.Accessories;

    using Implementation;

    public interface IAccessoriesManager
    {
        Device Device { get; set; }
        DeviceManagerResult IsOwnedAccessoryRegistered(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered);
        DeviceManagerResult RegisterOwnedAccessory(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered);
        DeviceManagerResult UnregisterOwnedAccessory(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered);
    }
}
