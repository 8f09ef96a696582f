/*
 * Typed view of a device's UI attributes, filled by UserInterfaceHelper.GetUiAttributes, which
 * also keeps the raw key/value array. Properties whose key the device omits keep their default
 * values.
 */
using ElteLix.Mfp.Utils.Oxpd.Interface;
using OXPd.Common;
using ElteLix.Mfp.Utils.Oxpd.Enum;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    public class GetUiAttributesResult : IGetUiAttributesResult
    {
        public int ButtonIconHeight { get; set; }
        
        public int ButtonIconWidth { get; set; }
        
        public bool IsColor  { get; set; }
        
        public string IconFormatsSupported { get; set; }
        
        public UserInterfaceId UserInterfaceId { get; set; }
        
        public string ControlPanelId { get; set; }
        
        public ThemeId ThemeId { get; set; }
        
        public KeyValuePair[] UiAttributesKvp { get; set; }
    }
}
