using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.PanelInformationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;


namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface {
    public interface IAuthBrowserProvisioningOptionsProvider {
        AuthBrowserProvisioningOptions AuthBrowserProvisioningOptions { get; set; }
        bool Initialized { get; set; }
    }

    public interface IGenericResult {
        bool Success { get; set; }
        string Message { get; set; }
        Exception Exception { get; set; }
    }

    public interface IDeviceConfigurator {
        IAuthBrowserProvisioningOptionsProvider OptionsProvider { get; set; }
        IPullPrintProvisioningOptionsProvider PullPrintOptionsProvider { get; set; }
        IDeviceInfoProvider DeviceInfoProvider { get; set; }
        IKmEnvironment Environment { get; }


        /// <summary>
        /// An empty default password means the call is made with no password supplied; what that
        /// does on the device depends on the implementation.
        /// </summary>
        GenericResult AdminLogin(string defaultPassword="");
        GenericResult AdminLogout();

        GenericResult SetAuthenticationMode(bool enableOpenApiAuth);
        GenericResult DisableAuthentication();
        GenericResult DeleteAuthentication(AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo);
        GenericResult DeleteAnyAuthApps();
        /// <summary>
        /// The out value is only meaningful when the returned GenericResult reports Success.
        /// </summary>
        GenericResult GetSolutionKeyContent(out string solutionKeyContent);
        GenericResult RegisterAuthentication(AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo);
        GenericResult RegisterPullPrint(GeneralBrowserApplicationInfo generalApplicationInfo, string themeName);
        GenericResult DeletePullPrint(GeneralBrowserApplicationInfo generalApplicationInfo);

        /// <summary>
        /// This is a separate contract from SetAuthenticationMode(bool) and takes no arguments; the
        /// two are not interchangeable by signature.
        /// </summary>
        GenericResult SetAuthenticationMode2();
        GenericResult RemoveCertificates();
        GenericResult UnRegisterIcon(GeneralBrowserApplicationInfo generalApplicationInfo);
    }

    public interface IDeviceInfoProvider {
        bool Initialized { get; }
        /// <summary>
        /// Use only once Initialized is true; before that, the device details this provider reads
        /// have not been loaded.
        /// </summary>
        IKmDevice Device { get; }

        /// <summary>
        /// Returns specific Device description parameters.
        /// </summary>
        /// <param name="deviceDescription">
        /// The device description.
        /// </param>
        /// <returns>
        /// A DeviceInfoProviderResult indicating success or failure.
        /// </returns>
        DeviceInfoProviderResult GetDeviceDescription(out DeviceDescription deviceDescription);

        /// <summary>
        /// Get's a list of the device's supported media types. Each PaperType object contains generic 
        /// sizing and name properties. This converts the SDK's PaperSize object that comes from the device
        /// API into the more generic PaperType object which enables portability from one device to one that 
        /// may not support that type.
        /// </summary>
        /// <param name="mediaTypes">
        /// List of supported media types.
        /// </param>
        /// <returns>
        /// A DeviceInfoProviderResult indicating success or failure.
        /// </returns>
        DeviceInfoProviderResult GetSupportedMediaTypes(out Collection<PaperType> mediaTypes);

        /// <summary>
        /// Determines whether the device has extended memory.
        /// </summary>
        /// <param name="hasExtendedMemory">
        /// If this is true, the device has extended memory.
        /// </param>
        /// <returns>
        /// A DeviceInfoProviderResult indicating success or failure.
        /// </returns>
        DeviceInfoProviderResult DeviceHasExtendedMemory(out bool hasExtendedMemory);

        /// <summary>
        /// Returns a list of the device's supported function versions.
        /// </summary>
        /// <param name="functionVersions">
        /// List of function versions.
        /// </param>
        /// <returns>
        /// A DeviceInfoProviderResult indicating success or failure.
        /// </returns>
        DeviceInfoProviderResult GetSupportedFunctionVersions(out Collection<FunctionVersion> functionVersions);

        /// <summary>
        /// These return the version directly instead of a result object, so callers cannot tell a
        /// failed read apart from an absent function by this signature alone.
        /// </summary>
        FunctionVersion GetSetupFunctionVersion();
        FunctionVersion GetAuthBrowserFunctionVersion();
        FunctionVersion GetPullPrintBrowserFunctionVersion();

        DeviceInfoProviderResult AttemptConnection(out bool canConnectToOpenApiServer);
        /// <summary>
        /// refresh chooses whether to query the device again; false allows an earlier read of the
        /// app list to be returned.
        /// </summary>
        DeviceInfoProviderResult GetInstalledApps(bool refresh, out ApplicationInfoCollection applicationInfo);
        DeviceInfoProviderResult IsEvritroAuthInstalled(bool refresh, string appId, out bool isInstalled);
        DeviceInfoProviderResult IsEvritroPrintInstalled(bool refresh, string appId, out bool isInstalled);
        /// <summary>
        /// Also reports Unknown through the out value, so callers must handle three states and not
        /// treat it as a bool.
        /// </summary>
        DeviceInfoProviderResult IsAuthenticationEnabled(bool refresh, out AuthStatusValue isAuthEnabled);
        DeviceInfoProviderResult IsInternalAuthenticationEnabled(bool refresh, out InternalAuthStatusValue isInternalAuthEnabled);
        DeviceInfoProviderResult GetModelName(out string modelName);
        DeviceInfoProviderResult IsSslEnabled(out bool isSslEnabled);
        /// <summary>
        /// Maps physical panel size to a coarse ScreenClass; Unknown is a valid out value and
        /// callers should not treat it as Large or Small.
        /// </summary>
        DeviceInfoProviderResult GetScreenSize(PhysicalSize sizeInfo, out ScreenClass screenClass);
        DeviceInfoProviderResult UpdateDeviceInfo();
        bool IsScanToAppBrowserFunctionVersionExists();
    }

    /// <summary>
    /// Has the same shape as IGenericResult but names its text ErrorMessage instead of Message, so
    /// code written against one does not compile against the other.
    /// </summary>
    public interface IDeviceInfoProviderResult {
        bool Success { get; set;  }
        string ErrorMessage { get; set;  }
        Exception Exception { get; set;  }
    }
}
