// Temporary while the KM projects (015, 061, 086) don't build (part 126 unfinished): the members of 061's
// IKmEnvironment that EnvironmentService implements, so the exe builds without them. Delete with WithKm=true.
using System.Collections.Generic;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface
{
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
}
