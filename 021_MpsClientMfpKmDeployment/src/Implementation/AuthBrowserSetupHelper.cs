/*
 * Builds the authentication-browser application description that registers the login screen on a
 * multifunction device, using provisioning options, environment settings and the device's own
 * reported authentication hardware. A single extension method first writes the application's name,
 * ID, node and server addresses into the shared provisioning options, then copies them into a new
 * AuthenticationBrowserApplicationInfo. It then fills in counter, panel, browser, hard-key and
 * login-screen settings, mostly from nullable registration settings that default to false. The
 * result is returned through an out parameter, while the returned GenericResult only reports
 * success.
 */
namespace Mps.Client.Mfp.Km.Deployment.Implementation
{
    using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
    using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
    using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
    using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
    using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
    using Mps.Client.Mfp.Km.Commons.Implementation;
    using AuthBrowserProvisioningOptions = ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation.AuthBrowserProvisioningOptions;
    using System;
    using System.IO;
    /// <summary>
    /// Static so that CreateAuthBrowserAppInfo can be called as an extension on any
    /// IDeviceConfigurator.
    /// </summary>
    public static class AuthBrowserSetupHelper
    {
         /// <summary>
         /// Expects OptionsProvider.AuthBrowserProvisioningOptions, Environment and
         /// DeviceInfoProvider.Device to be populated before the call. A parse failure throws
         /// rather than returning a failed result, and in that case the out value is never
         /// assigned.
         /// </summary>
         public static GenericResult CreateAuthBrowserAppInfo(this Mps.Client.Mfp.Km.Commons.Interface.IDeviceConfigurator deviceConfigurator,
            string localIpAddress, out AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo, Guid AssetId)
        {
            Guid oGuid = AssetId;
            // The "N" format gives the asset GUID as 32 hex digits with no hyphens or braces, and
            // this string becomes the MfpNode.
            String gdigits = oGuid.ToString("N");
            // Only Success is ever set on this result, and only at the very end.
            GenericResult result = new GenericResult();
            // The AppConfig values written next are read back when building applicationInfo, so
            // these assignments must come before the initializer.
            AuthBrowserProvisioningOptions authOptions = deviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions;
            authOptions.AppConfig.Name = "MpsAuthentication";
            authOptions.AppConfig.Id = "79D3B6F1";
            authOptions.AppConfig.MfpNode = gdigits;

            // Both primary and secondary servers point at the same local address. They also share
            // the same listening port and timeout from Environment.
            authOptions.AppConfig.PrimaryServerAddress = localIpAddress;
            authOptions.AppConfig.SecondaryServerAddress = localIpAddress;

            //Setup authentication browser info
            AuthenticationBrowserApplicationInfo applicationInfo = new AuthenticationBrowserApplicationInfo
            {
                ID = authOptions.AppConfig.Id,
                Name = authOptions.AppConfig.Name,
                MfpNode = authOptions.AppConfig.MfpNode,

                EnableAuthentication = true,
                EnableCounterNotify = true,
                EnableFunctionLimit = false,
                EnableLogoutNotification = true,
                CacheAuthenticationDeviceData = false,
                EnableNetworkDeviceAuthentication = true,
                 PrimaryServer = { Address = authOptions.AppConfig.PrimaryServerAddress, PortNo = deviceConfigurator.Environment.AuthListeningPort, TimeOut = deviceConfigurator.Environment.ServerTimeOut},
                 SecondaryServer = { Address = authOptions.AppConfig.SecondaryServerAddress, PortNo = deviceConfigurator.Environment.AuthListeningPort, TimeOut = deviceConfigurator.Environment.ServerTimeOut },

                FunctionVersion = { ApplicationType = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType.AuthenticationBrowser,
                    Major = authOptions.AppConfig.FunctionVersionMajor,
                    Minor = authOptions.AppConfig.FunctionVersionMinor
                }
            };

            // Major and Minor are joined as digit strings and then compared as one number. For
            // example, 3 and 5 give "35", which passes, while 2 and 9 give "29", which is below 35
            // and leaves SolutionKeyFile unchanged.
            if (int.Parse(Convert.ToString(applicationInfo.FunctionVersion.Major) + Convert.ToString(applicationInfo.FunctionVersion.Minor)) >= 35)
                authOptions.AppConfig.SolutionKeyFile = deviceConfigurator.Environment.SolutionKeyFilePath;

          

            // When SetFunctionLimits is off, EnableFunctionLimit keeps the false value from the
            // initializer and the registration setting is ignored.
            if (authOptions.ProvisioningOperations.SetFunctionLimits)
                applicationInfo.EnableFunctionLimit = authOptions.RegistrationSettings.EnableFunctionLimits ?? false;

            applicationInfo.CounterLimit.LimitType = LimitType.Credit;
            applicationInfo.EnableDefaultApplication = authOptions.RegistrationSettings.MakeDefaultAuthApp ?? false;
            applicationInfo.EnableMyPanel = authOptions.RegistrationSettings.EnableMyPanel ?? false;
            applicationInfo.EnableSingleSignOn = authOptions.RegistrationSettings.SsoEnable ?? false;

            // A null setting counts as false, which selects the Job timing rather than EveryJob.
            bool enableCounterNotifyEveryJob = authOptions.RegistrationSettings.EnableCounterNotifyEveryJob ?? false;
            applicationInfo.CounterNotify.NotifyTiming =
                enableCounterNotifyEveryJob
                ? CounterNotifyTimingType.EveryJob
                : CounterNotifyTimingType.Job;

            // Likewise, a null setting selects Each rather than Cumulative.
            bool enableCounterNotifyCumulative = authOptions.RegistrationSettings.EnableCounterNotifyCumulative ?? false;
            applicationInfo.CounterNotify.SpecialUserCounterNotification =
                enableCounterNotifyCumulative
                ? SpecialUserCounterNotificationType.Cumulative
                : SpecialUserCounterNotificationType.Each;

            // The credit balance display is always turned off; the Meter type only matters if it
            // is enabled elsewhere.
            applicationInfo.CounterLimit.CreditLimit.DisplayBalance.Enable = false;
            applicationInfo.CounterLimit.CreditLimit.DisplayBalance.DisplayBalanceType = DisplayBalanceType.Meter;

            // The culture-sensitive, case-insensitive comparison accepts "never" or "NEVER". A
            // null or empty DeleteTiming is treated the same as "Never".
            if (string.IsNullOrEmpty(authOptions.RegistrationSettings.DeleteTiming) ||
                string.Equals(authOptions.RegistrationSettings.DeleteTiming, "Never", StringComparison.CurrentCultureIgnoreCase))
            {
                applicationInfo.CounterLimit.AutoDeleteOverflowJobs = false;
                applicationInfo.CounterLimit.JobExpiryTime = 0;
            }
            else if (string.Equals(authOptions.RegistrationSettings.DeleteTiming, "Immediately", StringComparison.CurrentCultureIgnoreCase))
            {
                // "Immediately" enables auto-deletion with an expiry of zero, whereas "Never"
                // disables it with the same zero expiry. An integer string such as "30" enables
                // deletion with JobExpiryTime set to 30.
                applicationInfo.CounterLimit.AutoDeleteOverflowJobs = true;
                applicationInfo.CounterLimit.JobExpiryTime = 0;
            }
            else
            {
                applicationInfo.CounterLimit.AutoDeleteOverflowJobs = true;
                // Any DeleteTiming other than "Never" or "Immediately" must be an integer string;
                // any other text makes int.Parse throw here, and no GenericResult is
                // returned.
                applicationInfo.CounterLimit.JobExpiryTime = int.Parse(authOptions.RegistrationSettings.DeleteTiming);
            }

            // The two edit permissions only take effect when MyPanel is enabled. Otherwise both
            // are forced to false, whatever the registration settings say.
            if (applicationInfo.EnableMyPanel)
            {
                applicationInfo.MyPanel.AllowUserEdit = authOptions.RegistrationSettings.EnableMyPanelEdit ?? false;
                applicationInfo.MyPanel.AllowProgramMemoryShortcutEdit = authOptions.RegistrationSettings.EnableProgramMemoryEdit ?? false;
            }
            else
            {
                applicationInfo.MyPanel.AllowUserEdit = false;
                applicationInfo.MyPanel.AllowProgramMemoryShortcutEdit = false;
            }
            // With no else branch, DefaultApplication.AllowUserEdit keeps the SDK object's
            // existing value when the default application is disabled.
            if (applicationInfo.EnableDefaultApplication)
            {
                applicationInfo.DefaultApplication.AllowUserEdit = authOptions.RegistrationSettings.AllowDefaultAuthAppEdit ?? false;
            }
            applicationInfo.EnableCacheFunction = authOptions.RegistrationSettings.EnableCacheFunction ?? false;
            applicationInfo.EnableLogoutNotification = true;
            applicationInfo.EnableAdminPrivilegeLoginUse = true;

            //Browser configuration
            applicationInfo.Browser.Cookie = CookieType.CookieInformationRequestEnabled;
            applicationInfo.Browser.EnablePrimaryLocalAccess = true;
            // The browser folder reuses the same ID as the application.
            applicationInfo.Browser.FolderID = authOptions.AppConfig.Id;
            // This reads IndexDotHtmlPathModified, which must already be set, and keeps only the
            // file name. For example, a path ending in "\web\index.html" becomes "index.html".
            // That name serves as both the primary and secondary local contents.
            string indextTemplateFileName = Path.GetFileName(deviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.IndexDotHtmlPathModified);
            applicationInfo.Browser.PrimaryLocalContents = indextTemplateFileName;
            applicationInfo.Browser.SecondaryLocalContents = indextTemplateFileName;
            applicationInfo.Browser.TimeOut = 60;
            applicationInfo.Browser.DisplayStatusBar = false;
            // UseProxy and the bypass list come straight from the registration settings, without a
            // null fallback.
            applicationInfo.ApplicationProxy.UseProxy = authOptions.RegistrationSettings.UseProxy;
            applicationInfo.ApplicationProxy.BypassAddresses = authOptions.RegistrationSettings.ProxyAddress;

            // Every browser hard key is set to Manual.
            applicationInfo.BrowserHardKey.Box = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Copy = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.EnlargeDisplay = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.FaxScan = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Guide = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Interrupt = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Preview = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Program = BrowserHardKeyOperationType.Manual;
            // The Registration entries are written by index, so the SDK's array must already hold
            // at least four slots; otherwise an IndexOutOfRangeException is thrown.
            applicationInfo.BrowserHardKey.Registration[0] = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Registration[1] = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Registration[2] = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Registration[3] = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Start = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Stop = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.Universal = BrowserHardKeyOperationType.Manual;
            applicationInfo.BrowserHardKey.VoiceGuide = BrowserHardKeyOperationType.Manual;

            applicationInfo.AuthenticationScreen.ID = "AUTHSCREEN";
            applicationInfo.AuthenticationScreen.Message = App_GlobalResources.GlobalResource.AUTH_SCREEN_MESSAGE;//application usage
            applicationInfo.AuthenticationScreen.Title = App_GlobalResources.GlobalResource.AUTH_SCREEN_TITLE;//application usage
            applicationInfo.AuthenticationScreen.CustomButton.Enable = false;
            applicationInfo.AuthenticationScreen.LinkButton.Enable = true;
            // The link button's ID and its NextScreenID are both "ABOUT", so pressing it targets
            // the screen with that same ID.
            applicationInfo.AuthenticationScreen.LinkButton.ID = "ABOUT";
            applicationInfo.AuthenticationScreen.LinkButton.Name = App_GlobalResources.GlobalResource.ABOUT;
            applicationInfo.AuthenticationScreen.LinkButton.NextScreenID = "ABOUT";

            // The user name must be 1 to 20 characters long. With the Sel edit type, the field is
            // paired with the USERSRCH list button for searching.
            SearchStringControl usernameControl = new SearchStringControl("USERNAME", App_GlobalResources.GlobalResource.USERNAME, App_GlobalResources.GlobalResource.ENTER_USERNAME)
            {
                ButtonSize = ButtonSize.Large,
                CausesValidation = false,
                EditType = EditType.Sel,
                IconNo = 1,
                KeyBoardType = KeyBoardType.Password,
                ListButton = {
                    ID = "USERSRCH",
                    Name = App_GlobalResources.GlobalResource.SEARCH
                },
                MaxLength = 20,
                MinLength = 1,
                MeaningType = MeaningType.Name,
                Text = "1",
                UsageType = UsageType.Scan
            };

            // MinLength 0 allows an empty password, while MaxLength caps it at 20 characters.
            StringControl passwdControl = new StringControl("PASSWORD", App_GlobalResources.GlobalResource.PASSWORD, App_GlobalResources.GlobalResource.ENTER_PASSWORD)
            {
                AsteriskDisplayType = AsteriskDisplayType.SpecificNumber,
                CausesValidation = false,
                EditType = EditType.Edit,
                IconNo = 2,
                KeyBoardType = KeyBoardType.Password,
                MaxLength = 20,
                MinLength = 0,
                MeaningType = MeaningType.ID,
                Text = "1",
                UsageType = UsageType.Scan
            };

            // The same two control instances are added here and then reused below as the disused
            // controls of each authentication device.
            applicationInfo.AuthenticationScreen.InputControls.Add(usernameControl);
            applicationInfo.AuthenticationScreen.InputControls.Add(passwdControl);

            // When the device reports no info, the real-device loop is skipped and only the
            // simulated device is registered.
            var deviceInfo = deviceConfigurator.DeviceInfoProvider.Device.DeviceInfo;
            if (deviceInfo != null)
            {
                var deviceInfoResponse = GetDeviceInfoRequest.ToDeviceInfo(deviceInfo);
                // A null device list is skipped; an empty list simply adds nothing.
                if (deviceInfoResponse.AuthenticationDeviceList.AuthenticationDevice != null)
                {
                    foreach (var element in deviceInfoResponse.AuthenticationDeviceList.AuthenticationDevice)
                    {
                        // Each reported device gets its own setting that marks both the user name
                        // and password controls as disused. Its product, manufacturer, serial and
                        // firmware are copied from the device response.
                        var setting = new AuthenticationDeviceSetting();
                        setting.DisusedInputControls.Add(usernameControl);
                        setting.DisusedInputControls.Add(passwdControl);
                        setting.Product = element.Product;
                        setting.Manufacturer = element.Manufacturer;
                        setting.SerialNumber = element.SerialNum;
                        setting.FirmwareVersion = element.FwVersion;
                        applicationInfo.AuthenticationScreen.AuthenticationDevices.Add(setting);

                    }
                }
            }
            // The simulated device is always appended after any real devices, so
            // AuthenticationDevices is never left empty.
            var simulatedDevice = new AuthenticationDeviceSetting
            {
                Product = "Simulated NAD",
                Manufacturer = "DradeVio",
                SerialNumber = "123456-7890",
                FirmwareVersion = "1.0 rev X",
            };

            simulatedDevice.DisusedInputControls.Add(usernameControl);
            simulatedDevice.DisusedInputControls.Add(passwdControl);
            applicationInfo.AuthenticationScreen.AuthenticationDevices.Add(simulatedDevice);

            applicationInfo.AuthenticationScreen.LangCode = LangCode.Multi;
            // The out parameter is assigned only here. Success is then set to true
            // unconditionally, since every failure path above throws instead.
            authenticationBrowserApplicationInfo = applicationInfo;
            result.Success = true;
            return result;
        }
    }
}
