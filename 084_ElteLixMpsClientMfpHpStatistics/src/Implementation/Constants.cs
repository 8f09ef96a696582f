/*
 * Application name strings that JobProcessor compares against jobInfo.applicationName to pick a
 * copy, scan or fax transaction. A value must match the device's text exactly, including the
 * spaces in the three fax names.
 */
namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class Constants
    {
        public const string CopyApp = "CopyApp";
        public const string OpenFromUsb = "OpenFromUsb";
        public const string OpenFromDeviceMemory = "OpenFromDeviceMemory";
        public const string EmailApp = "EmailApp";
        public const string FolderApp = "FolderApp";
        public const string SaveToDeviceMemory = "SaveToDeviceMemory";
        public const string SaveToUsbApp = "SaveToUsbApp";
        public const string InternetFax = "Internet Fax";
        public const string SendFaxApp = "SendFaxApp";
        public const string LanFax = "Lan Fax";
        public const string AnalogSendFax = "Analog Send Fax";
    }
}
