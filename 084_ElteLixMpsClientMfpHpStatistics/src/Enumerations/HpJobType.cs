/*
 * Lists device job kinds, each tagged with a Description attribute that repeats its member name. A
 * second namespace holds a FaxCharging enum with the members Page, Job and Session.
 */
using System.ComponentModel;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Enumerations
{
    public enum HpJobType
    {
        [Description("CopyApp")]
        CopyApp,
        [Description("OpenFromUsb")]
        OpenFromUsb,
        [Description("OpenFromDeviceMemory")]
        OpenFromDeviceMemory,
        [Description("EmailApp")]
        EmailApp,
        [Description("FolderApp")]
        FolderApp,
        [Description("SaveToDeviceMemory")]
        SaveToDeviceMemory,
        [Description("SaveToUsbApp")]
        SaveToUsbApp,
        [Description("InternetFax")]
        InternetFax,
        [Description("LanFax")]
        LanFax,
        [Description("AnalogSendFax")]
        AnalogSendFax,
        [Description("UnknownApp")]
        UnknownApp
    }
}

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public enum FaxCharging
    {
        Page,
        Job,
        Session,
    }
}
