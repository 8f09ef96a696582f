/*
 * Builds the description of the secure pull-print browser application that is registered on a
 * device for one asset. It reads settings from the configurator's auth browser options, pull-print
 * options and environment, and writes a fixed application id, name and nodes back into the shared
 * pull-print options before copying them. It fails early, returning a failed result and a null
 * info, when the function version needs a solution key file that does not exist. Otherwise every
 * field is filled and a successful result is returned.
 */
using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Extensions;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
using System;
using System.IO;

namespace Mps.Client.Mfp.Km.Deployment.Implementation
{
    public static class PullPrintSetupHelper
    {
        /// <summary>
        /// Extension on IDeviceConfigurator. The out parameter is null only on the missing-key
        /// failure, so callers must check Success before using it. The change to ppconfig.AppConfig
        /// happens even when the call fails.
        /// </summary>
        public static GenericResult CreatePullPrintAppInfo(this IDeviceConfigurator deviceConfigurator, out GeneralBrowserApplicationInfo generalApplicationInfo, Guid AssetId)
        {
            // The "N" format gives the asset id as 32 hex digits with no hyphens or braces.
            var mfpNoNode = AssetId.ToString("N");
            var result = new GenericResult();
            var authconfig = deviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions;
            var ppconfig = deviceConfigurator.PullPrintOptionsProvider.PullPrintProvisioningOptions;
            // Writes into the shared provisioning options object, so anything that later reads
            // PullPrintProvisioningOptions sees these values.
            ppconfig.AppConfig.Id = "7E082F60";
            ppconfig.AppConfig.Name = "Secure Print";
            ppconfig.AppConfig.AppNode = "BB34A5";
            ppconfig.AppConfig.MfpNode = mfpNoNode;

            // The nested initializers without "new" set properties on the server objects the info
            // already holds. Both servers share the environment's port, timeout and SSL flag, and
            // differ only in address.
            generalApplicationInfo = new GeneralBrowserApplicationInfo()
            {
                ID = ppconfig.AppConfig.Id,
                Name = ppconfig.AppConfig.Name,
                MfpNode = ppconfig.AppConfig.MfpNode,
                AppNode = ppconfig.AppConfig.AppNode,
                AuthenticationType = ApplicationAuthenticationType.Basic,
                EnableJobNotify = true,
                WithRelayServerAuthentication = true,
                PrimaryServer =
                {
                    Address = authconfig.AppConfig.PrimaryServerAddress,
                    PortNo = deviceConfigurator.Environment.GeneralBrowserListeningPort,
                    TimeOut = deviceConfigurator.Environment.ServerTimeOut,
                    Ssl = deviceConfigurator.Environment.UseSsl
                },
                SecondaryServer =
                {
                    Address = authconfig.AppConfig.SecondaryServerAddress,
                    PortNo = deviceConfigurator.Environment.GeneralBrowserListeningPort,
                    TimeOut = deviceConfigurator.Environment.ServerTimeOut,
                    Ssl = deviceConfigurator.Environment.UseSsl
                }
            };

            // A missing SSO setting is treated as disabled.
            if (authconfig.RegistrationSettings.SsoEnable.HasValue)
            {
                generalApplicationInfo.EnableSingleSignOn = authconfig.RegistrationSettings.SsoEnable.Value;
            }
            else
            {
                generalApplicationInfo.EnableSingleSignOn = false;
            }

            // Job notifications use the primary server settings.
            generalApplicationInfo.JobNotifyServer = generalApplicationInfo.PrimaryServer;

            generalApplicationInfo.FunctionVersion.ApplicationType = ApplicationType.GeneralBrowser;
            generalApplicationInfo.FunctionVersion.Major = ppconfig.AppConfig.FunctionVersionMajor;
            generalApplicationInfo.FunctionVersion.Minor = ppconfig.AppConfig.FunctionVersionMinor;

            // check solution file if funcver >= 3.5
            var funcVer = int.Parse($"{generalApplicationInfo.FunctionVersion.Major}{generalApplicationInfo.FunctionVersion.Minor}");
            // Major and minor are joined as text before parsing. For example, 3 and 5 give "35",
            // which reaches the check. 3 and 4 give 34, which skips it. 4 and 0 give 40, which
            // also reaches it.
            if (funcVer >= 35 && !File.Exists(authconfig.AppConfig.SolutionKeyFile))
            {
                result.Success = false;
                result.Message = App_GlobalResources.GlobalResource.ERROR_SOLUTION_KEY_NOT_FOUND;
                // Cleared so the caller never gets a half-built info on failure.
                generalApplicationInfo = null;
                return result;
            }

            generalApplicationInfo.Browser.Cookie = CookieType.None;
            generalApplicationInfo.Browser.DisplayStatusBar = false;
            // The browser folder reuses the application id set above.
            generalApplicationInfo.Browser.FolderID = ppconfig.AppConfig.Id;
            generalApplicationInfo.Browser.EnableLocalAccess = true;
            generalApplicationInfo.Browser.EnableSecondaryLocalAccess = true;
            // Only the file name is kept. For example, a path ending in "\web\index.html" gives
            // "index.html" for both the primary and secondary local contents.
            var indexdotHtml = Path.GetFileName(ppconfig.AppConfig.IndexDotHtmlPathModified);
            generalApplicationInfo.Browser.LocalContents = indexdotHtml;
            generalApplicationInfo.Browser.SecondaryLocalContents = indexdotHtml;
            generalApplicationInfo.Browser.TimeOut = 30;

            generalApplicationInfo.EnablePullPrintJob = true;
            generalApplicationInfo.EnableScanJob = true;
            // The proxy bypass list comes from the pull-print ProxyAddress setting.
            generalApplicationInfo.ApplicationProxy.UseProxy = ppconfig.RegistrationSettings.UseProxy;
            generalApplicationInfo.ApplicationProxy.BypassAddresses = ppconfig.RegistrationSettings.ProxyAddress;
            // Every hard key, including the four registration keys, is set to Use.
            generalApplicationInfo.BrowserHardKey.Box = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.Copy = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.EnlargeDisplay = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.FaxScan = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.Guide = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.Interrupt = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.Preview = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.Program = BrowserHardKeyOperationType.Use;
            // Assumes the Registration array has at least four slots.
            generalApplicationInfo.BrowserHardKey.Registration[0] = BrowserHardKeyOperationType.Use; //1
            generalApplicationInfo.BrowserHardKey.Registration[1] = BrowserHardKeyOperationType.Use; //2
            generalApplicationInfo.BrowserHardKey.Registration[2] = BrowserHardKeyOperationType.Use; //3
            generalApplicationInfo.BrowserHardKey.Registration[3] = BrowserHardKeyOperationType.Use; //4
            generalApplicationInfo.BrowserHardKey.Start = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.Stop = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.Universal = BrowserHardKeyOperationType.Use;
            generalApplicationInfo.BrowserHardKey.VoiceGuide = BrowserHardKeyOperationType.Use;
            // Login through the authentication device is off, yet the device is still reported as
            // installed with the fixed product details below.
            generalApplicationInfo.AuthenticationDeviceLoginInfo.LoginFromAuthDevice = false;
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AutoLogoutLoginControl = false;
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.Installed = true;
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.Product = "HR330CS";
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.Manufacturer = "SAXA,Inc.";
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.SerialNo = "100000000";
            generalApplicationInfo.AuthenticationDeviceLoginInfo.AuthenticationDeviceInfo.FirmwareVersion = "4.5.2Lx";

            // Success is reported only after every field has been set.
            result.Success = true;
            return result;
        }
    }
}
