/*
 * Holds the UI facts read for a device: icon size and formats, colour support, UI, theme and
 * control panel ids, and the raw attribute key/value pairs.
 */
using System.Collections.Generic;

namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Enum;

    using OXPd.Common;

    public interface IGetUiAttributesResult
    {
        int ButtonIconHeight { get; set; }
        int ButtonIconWidth { get; set; }
        bool IsColor { get; set; }
        string IconFormatsSupported { get; set; }
        UserInterfaceId UserInterfaceId { get; set; }
        string ControlPanelId { get; set; }
        ThemeId ThemeId { get; set; }
        KeyValuePair[] UiAttributesKvp { get; set; }
    }
}
