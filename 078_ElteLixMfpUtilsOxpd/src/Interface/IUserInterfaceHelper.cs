/*
 * Derives UI facts from a UI configuration proxy: UI class, full attributes, and touch display
 * support.
 */
using System.Collections.Generic;

namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Enum;

    using OXPd.Common;
    using OXPd.Helpers;

    public interface IUserInterfaceHelper
    {
        /// <summary>
        /// Overload for attribute pairs already fetched, such as
        /// IGetUiAttributesResult.UiAttributesKvp.
        /// </summary>
        bool DeviceHasTouchDisplay(KeyValuePair[] uiAttributes);
        bool DeviceHasTouchDisplay(IUIConfigurationProxy uiConfigurationProxy);
        DeviceUserInterface GetDeviceUiClass(IUIConfigurationProxy uiConfigurationProxy);
        IGetUiAttributesResult GetUiAttributes(IUIConfigurationProxy uiConfigurationProxy);
    }
}
