using System;

namespace ElteLix.Mfp.Utils.Oxpd.Enum
{
    using System.ComponentModel;

    /// <summary>
    /// 
    /// The device type this application will be configuring onto the device.
    /// 
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// The Description text is the display string for each member; keep it when renaming a
        /// member.
        /// </summary>
        [Description(@"MFD")]Mfd,
        [Description(@"SFP")]Sfp,
        [Description(@"ScanOnly")]ScanOnly,
        [Description(@"Unknown")]Unknown
    }
}
