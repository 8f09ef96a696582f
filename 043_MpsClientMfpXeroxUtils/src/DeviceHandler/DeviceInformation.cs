using System;
using System.Xml.Serialization;

namespace Mps.Client.Mfp.Xerox.Utils.DeviceHandler
{
    /// <summary>
    /// Device information document returned by the device configuration service: model, web
    /// service interface versions and the supported EIP browsers.
    /// </summary>
    [Serializable]
    [XmlRoot("DeviceInformation")]
    public class DeviceInformation
    {
        public DeviceType device { get; set; }

        public VersionType version { get; set; }

        public EipType EIP { get; set; }
    }

    [Serializable]
    public class DeviceType
    {
        public string model { get; set; }
    }

    [Serializable]
    public class VersionType
    {
        public InterfaceVersionType accessConfigWS { get; set; }

        public InterfaceVersionType uiConfigWS { get; set; }

        public InterfaceVersionType eipSoftware { get; set; }
    }

    [Serializable]
    public class EipType
    {
        public EipBrowsersType EIPBrowsers { get; set; }
    }

    [Serializable]
    public class EipBrowsersType
    {
        [XmlElement("EIPBrowsersSupported")]
        public string[] EIPBrowsersSupported { get; set; }
    }
}

namespace Mps.Client.Mfp.Xerox.Utils
{
    // Outside the DeviceHandler namespace so that it does not clash with the service proxies' own
    // InterfaceVersionType in files that import both.
    [Serializable]
    public class InterfaceVersionType
    {
        public int majorVersion { get; set; }

        public int minorVersion { get; set; }

        public int revision { get; set; }
    }
}
