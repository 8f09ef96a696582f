using System;
using System.Linq;

namespace ElteLix.Mfp.Utils.Oxpd.Enum
{
    using System.ComponentModel;

    /// <summary>
    /// 
    /// These values are documented in the OXPd 1.6 API documentation
    /// under 'Chapter 3 - Class Based Support' and apply to any device
    /// beyond 1.6.  This however cannot be counted on for all devices,
    /// especially the Windjammer devices which are a different generation
    /// entirely.
    /// 
    /// Values returned from the device will be UnknownAttributeValue for 
    /// defective hardware that doesn't provide a class even though OXPd 
    /// provides all of what we need.
    /// 
    /// </summary>
    public enum DeviceUserInterface
    {
        /// <summary>
        /// Description holds the class text the device reports, so it must match exactly. Unknown
        /// covers devices that report no class.
        /// </summary>
        [Description(@"Mf10")]Mf10,
        [Description(@"Mf15")]Mf15,
        [Description(@"WJ1.5")]Wj15,
        [Description(@"WJ2.1")]Wj21,
        [Description(@"WJ2.6")]Wj26,
        [Description(@"WJ2.7")]Wj27,
        [Description(@"WJ4.0")]Wj40,
        [Description(@"Unknown")]Unknown,
        // Names the HP deployment (083) uses: the touch-screen classes are the Windjammer looks above,
        // the UIx values are the class-based ids of the OXPd 1.6 documentation.
        DeviceUiClassTouchScreen = Wj15,
        DeviceUiClassTouchScreen21 = Wj21,
        DeviceUiClassTouchScreen26 = Wj26,
        DeviceUiClassTouchScreen27 = Wj27,
        DeviceUiClassTouchScreen40 = Wj40,
        [Description(@"UI0")]UI0_ADVANCED_TOUCH_PANEL,
        [Description(@"UI2")]UI2,
        [Description(@"UI3")]UI3,
        [Description(@"UI5")]UI5_TOUCH_CLASSIC_740T
    }
}
