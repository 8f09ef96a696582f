/*
 * Fills an AuthenticationBrowserApplicationInfo for a device configurator. The app name, ID, node
 * and server addresses are written into the configurator's provisioning options first, then copied
 * into a new info object along with the environment's port and timeout. Nullable registration
 * settings, each read with a false default, switch on optional features such as function limits,
 * My Panel, single sign-on and counter notification. The login screen gets a username control, a
 * password control, one entry per authentication device the device reports and one fixed entry.
 * The finished object goes back through the out parameter with a successful result.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using System;
using System.IO;
using System.Web;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Implementation
{
    public static class AuthBrowserSetupHelper
    {
        /// <summary>
        /// The configurator's OptionsProvider, Environment and DeviceInfoProvider.Device must be
        /// set. Every path that returns sets Success to true; bad input, such as a non-numeric
        /// DeleteTiming, ends the call with an exception instead.
        /// </summary>
        public static GenericResult CreateAuthBrowserAppInfo(this IDeviceConfigurator deviceConfigurator,
            string localIpAddress,
            out AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo, Guid AssetId, bool IsCloudMode)
        {
            var assetId = AssetId;
            // The "N" format gives the 32 hex digits with no hyphens or braces, and that text
            // becomes the node identifier.
            var nodeAsGuid = assetId.ToString("N");

            var result = new GenericResult();

            // The values written into AppConfig just below are read straight back by the
            // initializer of appInfo, so these assignments must run first.
            var provisioningOptions = deviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions;

            // The fixed ID set here is reused later as the browser folder ID.
            provisioningOptions.AppConfig.Name = "MpsAuthentication";
            provisioningOptions.AppConfig.Id = "79D3B6F1";
            provisioningOptions.AppConfig.MfpNode = nodeAsGuid;
            // Primary and secondary server both get the same local address, so the two entries
            // differ only in their role.
            provisioningOptions.AppConfig.PrimaryServerAddress = localIpAddress;
            provisioningOptions.AppConfig.SecondaryServerAddress = localIpAddress;

            // PrimaryServer, SecondaryServer and FunctionVersion use nested initializers without
            // new, which set members of objects appInfo already holds. EnableFunctionLimit starts
            // false and is changed only by the function-limit branch below.
            var appInfo = new AuthenticationBrowserApplicationInfo
            {
                ID = provisioningOptions.AppConfig.Id,
                Name = provisioningOptions.AppConfig.Name,
                MfpNode = provisioningOptions.AppConfig.MfpNode,
                EnableAuthentication = true,
                EnableCounterNotify = true,
                EnableFunctionLimit = false,
                EnableLogoutNotification = true,
                CacheAuthenticationDeviceData = false,
                EnableNetworkDeviceAuthentication = true,
                PrimaryServer =
                {
                    Address = provisioningOptions.AppConfig.PrimaryServerAddress,
                    PortNo = deviceConfigurator.Environment.AuthListeningPort,
                    TimeOut = deviceConfigurator.Environment.ServerTimeOut,
                },
                SecondaryServer =
                {
                    Address = provisioningOptions.AppConfig.SecondaryServerAddress,
                    PortNo = deviceConfigurator.Environment.AuthListeningPort,
                    TimeOut = deviceConfigurator.Environment.ServerTimeOut,
                },
                FunctionVersion =
                {
                    ApplicationType = ApplicationType.AUTHENTICATION,
                    Major = provisioningOptions.AppConfig.FunctionVersionMajor,
                    Minor = provisioningOptions.AppConfig.FunctionVersionMinor
                },
            };

            // The version digits are joined as text before parsing. Major 3 and Minor 5 give "35",
            // so the solution key file is set. Major 3 and Minor 4 give 34, so it is not.
            if (int.Parse(Convert.ToString(appInfo.FunctionVersion.Major) +
                          Convert.ToString(appInfo.FunctionVersion.Minor)) >= 35)
            {
                provisioningOptions.AppConfig.SolutionKeyFile = deviceConfigurator.Environment.SolutionKeyFilePath;
            }

            // If this operation flag is off, the registration setting is ignored and function
            // limits stay off.
            if (provisioningOptions.ProvisioningOperations.SetFunctionLimits)
            {
                appInfo.EnableFunctionLimit = provisioningOptions.RegistrationSettings.EnableFunctionLimits ?? false;
            }
            appInfo.CounterLimit.LimitType = LimitType.ACCOUNTING;
            appInfo.EnableDefaultApplication = provisioningOptions.RegistrationSettings.MakeDefaultAuthApp ?? false;
            appInfo.EnableMyPanel = provisioningOptions.RegistrationSettings.EnableMyPanel ?? false;
            appInfo.EnableSingleSignOn = provisioningOptions.RegistrationSettings.SsoEnable ?? false;
            
            var enableCounterNotifyEveryJob = provisioningOptions.RegistrationSettings.EnableCounterNotifyEveryJob ?? false;
            // The flag set to true chooses EVERY_TIME. False or null chooses AT_END_OF_JOB.
            appInfo.CounterNotify.NotifyTiming = enableCounterNotifyEveryJob
                ? CounterNotifyTimingType.EVERY_TIME
                : CounterNotifyTimingType.AT_END_OF_JOB;
            var enableCounterNotifyCumulative = provisioningOptions.RegistrationSettings.EnableCounterNotifyCumulative ?? false;
            // When the cumulative flag is true this yields NOT_NOTIFY. When it is false or null it
            // yields NOTIFY.
            appInfo.CounterNotify.SpecialUserCounterNotification = enableCounterNotifyCumulative
                ? SpecialUserCounterNotificationType.NOT_NOTIFY : SpecialUserCounterNotificationType.NOTIFY;

            appInfo.CounterLimit.CreditLimit.DisplayBalance.Enable = false;
            appInfo.CounterLimit.CreditLimit.DisplayBalance.DisplayBalanceType = DisplayBalanceType.Both;

            // DeleteTiming is either "Never", "Immediately" (culture-aware, case ignored) or a
            // whole number; null or empty counts as "Never". Any other text makes int.Parse throw.
            if (string.IsNullOrEmpty(provisioningOptions.RegistrationSettings.DeleteTiming) ||
                string.Equals(provisioningOptions.RegistrationSettings.DeleteTiming, "Never",
                StringComparison.CurrentCultureIgnoreCase))
            {
                appInfo.CounterLimit.AutoDeleteOverflowJobs = false;
                appInfo.CounterLimit.JobExpiryTime = 0;
            }
            else if (string.Equals(provisioningOptions.RegistrationSettings.DeleteTiming, "Immediately",
                StringComparison.CurrentCultureIgnoreCase))
            {
                appInfo.CounterLimit.AutoDeleteOverflowJobs = true;
                appInfo.CounterLimit.JobExpiryTime = 0;
            }
            else
            {
                appInfo.CounterLimit.AutoDeleteOverflowJobs = true;
                // For example, "30" turns auto delete on with an expiry of 30. Text such as "30
                // min" throws here.
                appInfo.CounterLimit.JobExpiryTime = int.Parse(provisioningOptions.RegistrationSettings.DeleteTiming);
            }

            // With My Panel off, both edit rights are forced to false whatever the settings say.
            if (appInfo.EnableMyPanel)
            {
                appInfo.MyPanel.AllowUserEdit = provisioningOptions.RegistrationSettings.EnableMyPanelEdit ?? false;
                appInfo.MyPanel.AllowProgramMemoryShortcutEdit = provisioningOptions.RegistrationSettings.EnableProgramMemoryEdit ?? false;
            }
            else
            {
                appInfo.MyPanel.AllowUserEdit = false;
                appInfo.MyPanel.AllowProgramMemoryShortcutEdit = false;
            }

            // There is no else branch, so DefaultApplication.AllowUserEdit keeps its starting
            // value when this app is not the default.
            if (appInfo.EnableDefaultApplication)
            {
                appInfo.DefaultApplication.AllowUserEdit = provisioningOptions.RegistrationSettings.AllowDefaultAuthAppEdit ?? false;
            }

            appInfo.EnableCacheFunction = provisioningOptions.RegistrationSettings.EnableCacheFunction ?? false;

            appInfo.EnableLogoutNotification = true;
            appInfo.EnableAdminPrivilegeLoginUse = true;
            // Outside cloud mode, UseExtendedJavaScript is left at whatever value the object
            // already holds.
            if (IsCloudMode)
            {
                appInfo.UseExtendedJavaScript = true;
            }

            appInfo.Browser.Cookie = CookieType.ALL;
            appInfo.Browser.EnablePrimaryLocalAccess = true;
            appInfo.Browser.FolderID = provisioningOptions.AppConfig.Id;
            var browserFolderPrimaryLocalContents = Path.GetFileName(deviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.IndexDotHtmlPathModified);
            appInfo.Browser.PrimaryLocalContents = browserFolderPrimaryLocalContents;
            appInfo.Browser.SecondaryLocalContents = browserFolderPrimaryLocalContents;
            appInfo.Browser.TimeOut = 60;
            appInfo.Browser.DisplayStatusBar = false;

            appInfo.ApplicationProxy.UseProxy = provisioningOptions.RegistrationSettings.UseProxy;
            appInfo.ApplicationProxy.BypassAddresses = provisioningOptions.RegistrationSettings.ProxyAddress;

            // Each hard key listed here is set to NOT_WORK. Registration indexes 0 to 3 must
            // already exist.
            appInfo.BrowserHardKey.Box = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Copy = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.EnlargeDisplay = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.FaxScan = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Guide = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Interrupt = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Preview = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Program = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Registration[0] = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Registration[1] = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Registration[2] = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Registration[3] = BrowserHardKeyOperationType.NOT_WORK;

            appInfo.BrowserHardKey.Start = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Stop = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.Universal = BrowserHardKeyOperationType.NOT_WORK;
            appInfo.BrowserHardKey.VoiceGuide = BrowserHardKeyOperationType.NOT_WORK;

            // The link button's ID and NextScreenID are both "ABOUT", so its target is the screen
            // with that ID.
            appInfo.AuthenticationScreen.ID = "AUTHSCREEN";
            appInfo.AuthenticationScreen.Message = App_GlobalResources.GlobalResource.AUTH_SCREEN_MESSAGE; 
            appInfo.AuthenticationScreen.Title = App_GlobalResources.GlobalResource.AUTH_SCREEN_TITLE;
            appInfo.AuthenticationScreen.CustomButton.Enable = false;
            appInfo.AuthenticationScreen.LinkButton.Enable = true;
            appInfo.AuthenticationScreen.LinkButton.ID = "ABOUT";
            appInfo.AuthenticationScreen.LinkButton.Name = App_GlobalResources.GlobalResource.ABOUT;
            appInfo.AuthenticationScreen.LinkButton.NextScreenID = "ABOUT";
            // Username control: IC-card edit type, a search list button with ID "USERSRCH", and a
            // length of 1 to 20.
            var userNameInput = new SearchStringControl("USERNAME", App_GlobalResources.GlobalResource.USERNAME, App_GlobalResources.GlobalResource.ENTER_USERNAME)
            {
                ButtonSize = ButtonSize.LARGE,
                CausesValidation = false,
                EditType = EditType.IC_CARD,
                IconNo = 1,
                KeyBoardType = KeyBoardType.NORMAL,
                ListButton =
                {
                    ID = "USERSRCH",
                    Name = App_GlobalResources.GlobalResource.SEARCH
                },
                MaxLength = 20,
                MinLength = 1,
                MeaningType = MeaningType.USERNAME,
                Text = "1",
                UsageType = UsageType.USERNAME
            };
            // Password control: fully masked, with a length of 0 to 20, so an empty entry meets
            // the length rule.
            var passwordInput = new StringControl("PASSWORD", App_GlobalResources.GlobalResource.PASSWORD, App_GlobalResources.GlobalResource.ENTER_PASSWORD)
            {
                AsteriskDisplayType = AsteriskDisplayType.ALL,
                CausesValidation = false,
                EditType = EditType.NORMAL,
                IconNo = 2,
                KeyBoardType = KeyBoardType.NORMAL,
                MaxLength = 20,
                MinLength = 0,
                MeaningType = MeaningType.PASSWORD,
                Text = "1",
                UsageType = UsageType.USERNAME
            };
            // The order of these two Add calls puts username before password on the screen.
            appInfo.AuthenticationScreen.InputControls.Add(userNameInput);
            appInfo.AuthenticationScreen.InputControls.Add(passwordInput);

            // When the device reports no info, the loop is skipped and only the fixed entry below
            // is added.
            var deviceInfo = deviceConfigurator.DeviceInfoProvider.Device.DeviceInfo;
            if (deviceInfo != null)
            {
                var deviceInfoIf = GetDeviceInfoRequest.ToDeviceInfo(deviceInfo);
                // A null device list is skipped. Each reported device gets a setting that lists
                // the same username and password controls as disused and copies its product,
                // maker, serial and firmware.
                if (deviceInfoIf.AuthenticationDeviceList.AuthenticationDevice != null)
                    foreach (var authenticationDevice in deviceInfoIf.AuthenticationDeviceList
                        .AuthenticationDevice)
                    {
                        var authenticationDeviceSetting = new AuthenticationDeviceSetting();
                        authenticationDeviceSetting.DisusedInputControls.Add(userNameInput);
                        authenticationDeviceSetting.DisusedInputControls.Add(passwordInput);
                        authenticationDeviceSetting.Product = authenticationDevice.Product;
                        authenticationDeviceSetting.Manufacturer = authenticationDevice.Manufacturer;
                        authenticationDeviceSetting.SerialNumber = authenticationDevice.SerialNum;
                        authenticationDeviceSetting.FirmwareVersion = authenticationDevice.FwVersion;

                        appInfo.AuthenticationScreen.AuthenticationDevices.Add(authenticationDeviceSetting);
                    }
            }

            // This fixed entry is appended on every call after the reported devices, so the list
            // ends with at least one entry.
            var authDeviceSetting = new AuthenticationDeviceSetting
            {
                Product = "Simulated NAD",
                Manufacturer = "DradeVio",
                SerialNumber = "123456-7890",
                FirmwareVersion = "1.0 rev X"
            };
            authDeviceSetting.DisusedInputControls.Add(userNameInput);
            authDeviceSetting.DisusedInputControls.Add(passwordInput);
            appInfo.AuthenticationScreen.AuthenticationDevices.Add(authDeviceSetting);

            appInfo.AuthenticationScreen.LangCode = LangCode.ENGLISH;

            // The out parameter is assigned only here, after every field has been set.
            authenticationBrowserApplicationInfo = appInfo;

            result.Success = true;

            return result;
        }

    
    }
}
