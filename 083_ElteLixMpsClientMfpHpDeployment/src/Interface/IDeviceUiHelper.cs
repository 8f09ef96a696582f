/*
 * Contract for working out a device's user interface class from a UI configuration proxy.
 */
using OXPd.Helpers;
using ElteLix.Mfp.Utils.Oxpd.Enum;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface IDeviceUiHelper
    {
        DeviceUserInterface GetDeviceUi(IUIConfigurationProxy uiConfigurationProxy);
    }
}
