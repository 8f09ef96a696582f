using System.Collections.Generic;
using System.Collections.ObjectModel;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using MediaInfo = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.MediaInfoNS.MediaInfo;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface
{
    /// <summary>
    /// A KM device as known to the deployment and the panel apps.
    /// </summary>
    public interface IKmDevice
    {
        string IpAddress { get; set; }
        string Hostname { get; set; }
        string ServerIpAddresses { get; set; }
        string ServerHostname { get; set; }
        DeviceDescription DeviceDescription { get; set; }
        bool? HasExtendedMemory { get; set; }
        ApplicationInfoCollection InstalledApplications { get; set; }
        string Password { get; set; }
        string OpenApiUsername { get; set; }
        string OpenApiPassword { get; set; }
        int OpenApiVersionMajor { get; set; }
        int OpenApiVersionMinor { get; set; }
        SupportStatus SoftwareSupportStatus { get; set; }
        Collection<FunctionVersion> SupportedFunctionVersions { get; set; }
        FunctionVersion SetupFunctionVersion { get; set; }
        FunctionVersion AuthBrowserFunctionVersion { get; set; }
        FunctionVersion PullPrintBrowserFunctionVersion { get; set; }
        string MacAddress { get; set; }
        string Model { get; set; }
        Collection<PaperType> SupportedMediaTypes { get; set; }
        AuthStatusValue AuthStatus { get; set; }
        InternalAuthStatusValue InternalAuthStatus { get; set; }
        ScreenClass ScreenClass { get; set; }
        bool EvritroAuthInstalled { get; set; }
        bool EvritroPrintInstalled { get; set; }
        DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos.DeviceInfo DeviceInfo { get; set; }
        bool ScanToAppBrowserFunctionVersionExists { get; set; }
    }

    /// <summary>
    /// The KM settings section of the service configuration.
    /// </summary>
    public interface IKmEnvironment
    {
        DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel OpenApiLogLevel { get; }
        int RemoteDevicePort { get; }
        int AuthListeningPort { get; }
        int PullPrintListeningPort { get; }
        int GeneralBrowserListeningPort { get; }
        string OpenApiHost { get; }
        int NetAuthDeviceListeningPort { get; }
        bool UseSsl { get; }
        int ServerTimeOut { get; }
        string ClientCertificateFilePath { get; }
        string OpenApiCertificateFilePath { get; }
        string SolutionKeyFilePath { get; }
        string AuthenticationWebApiAddress { get; set; }
        bool DebugPullPrint { get; }
        string PullPrintUrl { get; }
        bool RemoveExistingAuthApps { get; }
        List<string> SetupFunctionVersions { get; }
        List<string> AuthBrowserFunctionVersions { get; }
        List<string> PullPrintFunctionVersions { get; }
        string ScannedFileDirectory { get; }
        bool IsCloudMode { get; }
    }

    public interface IMemoryOptionsProvider
    {
        bool Initialized { get; set; }
        MemoryOptions MemoryOptions { get; set; }
    }

    public interface IPaperType
    {
        int Type { get; set; }
        int Weight { get; set; }
        int Index { get; set; }
        int Color { get; set; }
        int Other { get; set; }

        MediaInfo ToMediaInfo();
    }

    public interface IPullPrintProvisioningOptionsProvider
    {
        PullPrintProvisioningOptions PullPrintProvisioningOptions { get; set; }
        bool Initialized { get; set; }
    }

    public interface ISetupManagerController
    {
        DRADEVIO.OpenAPISDK.SequenceSetupLibrary.MainControlManagerFacade CreateSetupManager();
    }

    public interface ISnmpHelper
    {
        bool GetConfigValueString(string oid, out string res);
        bool GetConfigValueInt(string oid, out int res);
    }
}
