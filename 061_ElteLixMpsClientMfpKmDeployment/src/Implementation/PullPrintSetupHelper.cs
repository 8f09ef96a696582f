/*
 * Builds the device registration record for a pull-print application from two option sources and
 * the device environment. Identity, function version, index page and proxy come from the
 * pull-print options, which the method first stamps with a fixed id, name, app node and the
 * asset's MFP node. Server addresses, SSO and the solution key path come from the
 * authentication-browser options, and the port, timeout and SSL flag come from the environment. A
 * version gate can fail early; otherwise it sets browser, hard-key and authentication-device
 * fields and reports success through a GenericResult.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using System;


namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Implementation
{
    public static class PullPrintSetupHelper
    {
        /// <summary>
        /// Extension on IDeviceConfigurator; on failure it returns Success false and sets the out
        /// record to null, and on success it returns the filled record with Success true.
        /// </summary>
        public static GenericResult CreatePullPrintAppInfo(this IDeviceConfigurator deviceConfigurator, out GeneralBrowserApplicationInfo generalApplicationInfo, Guid AssetId)
        {
            // The "N" format gives 32 hex digits without hyphens, so the asset id becomes the MFP
            // node string.
            var MfpNodeAssetId = AssetId.ToString("N");
            var result = new GenericResult();
            var options = deviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions;
            var pullPrintOptions = deviceConfigurator.PullPrintOptionsProvider.PullPrintProvisioningOptions;
            // These assignments write into the pull-print options object itself before the record
            // copies from it, so the record and that object carry the same id, name and nodes.
            pullPrintOptions.AppConfig.Id = "7E082F60";
            pullPrintOptions.AppConfig.Name = "Secure Print";
            pullPrintOptions.AppConfig.AppNode = "BB34A5";
            pullPrintOptions.AppConfig.MfpNode = MfpNodeAssetId;

            // The initializer sets fields of the existing PrimaryServer and SecondaryServer
            // members rather than creating new ones, and both use the same port, timeout and SSL
            // settings.
            generalApplicationInfo = (new GeneralBrowserApplicationInfo
            {
                ID = pullPrintOptions.AppConfig.Id,
                Name = pullPrintOptions.AppConfig.Name,
                MfpNode = pullPrintOptions.AppConfig.MfpNode,
                AppNode = pullPrintOptions.AppConfig.AppNode,
                AuthenticationType = ApplicationAuthenticationType.Both,
                EnableJobNotify = true,
                WithRelayServerAuthentication = true,
                PrimaryServer = {
                    Address = options.AppConfig.PrimaryServerAddress,
                    PortNo = deviceConfigurator.Environment.GeneralBrowserListeningPort,
                    TimeOut = deviceConfigurator.Environment.ServerTimeOut,
                    Ssl = deviceConfigurator.Environment.UseSsl,
                    
                },
                SecondaryServer = {
                    Address=options.AppConfig.SecondaryServerAddress,
                    PortNo = deviceConfigurator.Environment.GeneralBrowserListeningPort,
                    TimeOut = deviceConfigurator.Environment.ServerTimeOut,
                    Ssl = deviceConfigurator.Environment.UseSsl
                }

            });
            // A missing SsoEnable value turns single sign-on off rather than leaving the record's
            // own default.
            if(options.RegistrationSettings.SsoEnable.HasValue)
            {
                generalApplicationInfo.EnableSingleSignOn = options.RegistrationSettings.SsoEnable.Value;
            }
            else
            {
                generalApplicationInfo.EnableSingleSignOn = false;
            }
            // Job notifications go to the same server settings as the primary server.
            generalApplicationInfo.JobNotifyServer = generalApplicationInfo.PrimaryServer;

            generalApplicationInfo.FunctionVersion.ApplicationType = ApplicationType.KMAppAccountingPass;
            generalApplicationInfo.FunctionVersion.Major = pullPrintOptions.AppConfig.FunctionVersionMajor;
            generalApplicationInfo.FunctionVersion.Minor = pullPrintOptions.AppConfig.FunctionVersionMinor;

            // Major and Minor are joined as digit strings and then parsed, so 3 and 5 give 35
            // (gate applies), 2 and 9 give 29 (no gate), and 3 and 10 give 310 (gate applies); at
            // 35 or above, a missing solution key file stops the setup.
            if(Int32.Parse(Convert.ToString(generalApplicationInfo.FunctionVersion.Major)+ Convert.ToString(generalApplicationInfo.FunctionVersion.Minor)) >=35 && !System.IO.File.Exists(options.AppConfig.SolutionKeyFile))
            {
                result.Success = false;
                result.Message = ElteLix.Mps.Client.Mfp.Km.Deployment.App_GlobalResources.GlobalResource.ERROR_SOLUTION_KEY_NOT_FOUND;
                // The out parameter must be assigned on every path, so the record is set to null
                // and the caller has to check Success before using it.
                generalApplicationInfo = null;
                return result;

            }
            generalApplicationInfo.Browser.Cookie = CookieType.Deletable;
            generalApplicationInfo.Browser.DisplayStatusBar = false;
            generalApplicationInfo.Browser.FolderID = pullPrintOptions.AppConfig.Id;
            generalApplicationInfo.Browser.EnableLocalAccess = true;
            generalApplicationInfo.Browser.EnableSecondaryLocalAccess = true;
            // Only the file name reaches the device, so a path such as C:\app\index.html becomes
            // index.html for both the primary and the secondary local contents.
            var indexFile = System.IO.Path.GetFileName(pullPrintOptions.AppConfig.IndexDotHtmlPathModified);
            generalApplicationInfo.Browser.LocalContents = indexFile;
            generalApplicationInfo.Browser.SecondaryLocalContents = indexFile;
            generalApplicationInfo.Browser.TimeOut = 30;
            generalApplicationInfo.EnablePullPrintJob = true;
            generalApplicationInfo.EnableScanJob = true;
            // The proxy switch and the bypass addresses come from the pull-print registration
            // settings, not from the authentication-browser ones.
            generalApplicationInfo.ApplicationProxy.UseProxy = pullPrintOptions.RegistrationSettings.UseProxy;
            generalApplicationInfo.ApplicationProxy.BypassAddresses = pullPrintOptions.RegistrationSettings.ProxyAddress;





            // Every browser hard key is set to enabled; none of them depends on the options.
            generalApplicationInfo.BrowserHardKey.Box = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Copy = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.EnlargeDisplay = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.FaxScan = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Guide = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Interrupt = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Preview = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Program = BrowserHardKeyOperationType.OperationEnabled;
            // Indexes 0 to 3 assume the Registration collection already has at least four slots,
            // or the assignment throws.
            generalApplicationInfo.BrowserHardKey.Registration[0] = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Registration[1] = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Registration[2] = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Registration[3] = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Start = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Stop = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.Universal = BrowserHardKeyOperationType.OperationEnabled;
            generalApplicationInfo.BrowserHardKey.VoiceGuide = BrowserHardKeyOperationType.OperationEnabled;

            // The authentication-device details are fixed values written on every call, and login
            // from that device and the auto-logout control are both turned off.
            generalApplicationInfo.AuthenticationDeviceLoginInfo.LoginFromAuthDevice = false;
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AutoLogoutLoginControl = false;
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.Installed = true;
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.Product = "HR330CS";
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.Manufacturer = "SAXA,Inc.";
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.SerialNo = "100000000";
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.FirmwareVersion = "4.5.2Lx";

            // Success is reported only after every field has been set; no exception is caught
            // here, so failures in the setters reach the caller.
            result.Success = true;
            return result;


        }


    }
}
