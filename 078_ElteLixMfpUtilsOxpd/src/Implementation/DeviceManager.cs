using OXPd.Helpers;

using ElteLix.Mfp.Utils.Oxpd.Enum;
using ElteLix.Mfp.Utils.Oxpd.Helper;
using ElteLix.Mfp.Utils.Oxpd.Interface;

using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using OXPd.Service.Authorization;
using ElteLix.Mfp.Utils.Oxpd.App_GlobalResources;
using OXPd.Domain.ServiceDiscovery;
using OXPd.Common;
using OXPd.Service.Statistics;
using OXPd.Service.Quota;
using OXPd.Service.Accessories;
using OXPd.Service.Authentication;
using OXPd.Service.UIConfiguration;
using OXPd.Service.DeviceInfo;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    /// <summary>
    /// A class for managing HP devices.  Generic device management is handled by this class.  Specific methods relating to an HP mfp application reside in <see cref="ApplicationManager"/>
    /// </summary>
    public class DeviceManager : IDeviceManager
    {
        /// <summary>
        /// Optional sink for diagnostics. The Debug, Warn and Error helpers at the end check it for
        /// null, so leaving it unset silences logging rather than throwing. Because it is a
        /// settable property, it can only be assigned after the constructor has returned, so the
        /// messages Initialize writes find no Logger and go nowhere.
        /// </summary>
        public ILogger Logger { get; set; }

        /// <summary>
        /// The device the DeviceManager is managing
        /// </summary>
        public Device Device { get; private set; }

        /// <summary>
        /// True if the DeviceManager is initialized, False otherwise
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Creates a new instance of a DeviceManager
        /// </summary>
        /// <param name="device"></param>
        public DeviceManager(Device device)
        {
            // The Device must be stored before Initialize runs, because every check there reads
            // it. A null device makes the first Device.Address access throw; Initialize catches
            // that and leaves IsInitialized false.
            Device = device;
            // Initialize runs once, here; nothing else sets IsInitialized, so the outcome decided
            // at construction holds for the whole life of the manager.
            Initialize();
        }

        /// <summary>
        /// Initializes the DeviceManager
        /// </summary>
        private void Initialize()
        {
            // Host registration and the callback hook happen before the address and password
            // checks. A manager that ends up uninitialized therefore still adds its hosts to the
            // shared set. If Address contains "://" but is not a valid URI, the Uri constructor
            // throws, and the catch below handles it before any host is added.
            try
            {
                // Ignore certificate validation errors for this device's hosts only - some devices use self-signing 
                // certificates, so the device certificates are not generally trusted
                if (!String.IsNullOrEmpty(Device.Address))
                    DeviceHosts[Device.Address.Contains("://") ? new Uri(Device.Address).Host : Device.Address] = true;
                if (!String.IsNullOrEmpty(Device.Hostname))
                    DeviceHosts[Device.Hostname] = true;
                // Removing before adding keeps exactly one subscription of this static method in
                // the process-wide delegate, however many DeviceManager instances are built.
                // Static method delegates compare equal, and removing a handler that is not
                // subscribed does nothing, so the first instance is unaffected.
                System.Net.ServicePointManager.ServerCertificateValidationCallback -=
                    RemoteCertificateValidate;
                System.Net.ServicePointManager.ServerCertificateValidationCallback +=
                    RemoteCertificateValidate;

                // Check that there is an ip address or a hostname for contacting this device
                if (String.IsNullOrEmpty(Device.Address) &&
                    String.IsNullOrEmpty(Device.Hostname))
                {
                    // With neither an address nor a hostname there is nothing to connect to, so
                    // the manager stays unusable. Every guarded method will then return
                    // DEVICE_INCOMPLETE without contacting anything.
                    IsInitialized = false;
                    Error("DeviceManager.Initialize() Neither device address or hostname are not provided.");
                    return;
                }

                // Check that there is a password to access the device
                if (String.IsNullOrEmpty(Device.Password))
                {
                    // Every OXPd call needs the device password, so a missing one also leaves the
                    // manager unusable, even when an address is present.
                    IsInitialized = false;
                    Error("DeviceManager.Initialize() Device password is not provided.");
                    return;
                }

                // Reached only when both checks pass. Later changes to the Device's fields do not
                // re-run these checks.
                IsInitialized = true;
            }
            catch (Exception ex)
            {
                // Any exception here, such as a malformed URI, is logged as four separate lines
                // and leaves the manager unusable. Hosts already added before the failure stay in
                // the shared set.
                Error("Exception caught during DeviceManager.Initialize()");
                Error("Exception details:\r\n");
                Error(ex.Message);
                Error(ex.StackTrace);
                IsInitialized = false;
            }
        }

        /// <summary>
        /// Get an HP Device's permissions
        /// </summary>
        /// <param name="permissions"></param>
        /// <returns></returns>
        public DeviceManagerResult GetPermissions(out OXPd.Service.Authorization.Permission[] permissions)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                // An uninitialized manager never touches the network. The out array is null and
                // the result carries DEVICE_INCOMPLETE, the same guard pattern the methods below
                // repeat.
                permissions = null;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // The authorization proxy is built per call from the Device; nothing is cached between
            // calls. The permissions request always passes the fixed locale string "en-US",
            // whatever the caller's culture.
            try
            {
                Debug($"DeviceManager.GetUiAttributes() for device {Device.Address}");

                // Create the authorization service proxy
                var authorizationProxy = DeviceProxy.GetAuthorizationProxy(Device);

                // Get the device permissions
                permissions = authorizationProxy.GetPermissions("en-US");

                // Default to success
                dmr.Success = true;
            }
            catch (Exception ex)
            {
                // Any failure, whether in building the proxy or in the remote call, ends with a
                // null array and Success false. The original exception is kept on the result so
                // the caller can inspect it.
                Error("Exception caught in DeviceManager.GetPermissions()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_TOUCH_UI, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                permissions = null;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if the device admin password is correct by looking for the statistics agent
        /// </summary>
        /// <param name="passwordIsCorrect"></param>
        /// <returns></returns>
        public DeviceManagerResult IsDeviceAdminPasswordCorrect(
            out bool passwordIsCorrect)
        {
            // Default the return data
            DeviceManagerResult dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                // There is no password to test without initialization, so the answer is false and
                // Success is false.
                passwordIsCorrect = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                // The check is indirect. It reads the device's statistics agent records and
                // discards them, using the request only to see whether the device accepts the
                // credentials held in Device.
                Debug(String.Format("DeviceManager.IsDeviceAdminPasswordCorrect() executing for device {0}", Device.Address));

                // Create the statistics service proxy
                var statisticsProxy = DeviceProxy.GetStatisticsProxy(Device);

                // Get statistics agents
                statisticsProxy.GetStatisticsAgentRecords();

                // Reaching this line means the call returned without throwing, so the credentials
                // are taken as correct whatever the record list contained.
                passwordIsCorrect = true;
                dmr.Success = true;
            }
            catch (TranslatorException tex)
            {
                // Both discovery-related catches come before the general handler, as C# requires
                // the more specific exception types first. Both mean the device's service tree
                // could not be used, so they report ERROR_NO_DEVICE_TREE with the address rather
                // than a password problem.
                Error("Exception caught in DeviceManager.IsDeviceAdminPasswordCorrect() - OXPd Discovery Tree Translator");
                Error(tex.Message);
                Error(tex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_NO_DEVICE_TREE, Device.Address);
                dmr.Exception = tex;
                dmr.Success = false;
                passwordIsCorrect = false;
            }
            catch (ServiceNotFoundInDiscoveryTreeException tex)
            {
                // In addition, this one logs the resource type and revision that the discovery
                // lookup was asked for, read through the exception's getter methods.
                Error("Exception caught in DeviceManager.IsDeviceAdminPasswordCorrect() - OXPd Service Not Found In Discovery Tree resourceType=" +
                    tex.getResourceType() + " revision=" + tex.getRevision());
                Error(tex.Message);
                Error(tex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_NO_DEVICE_TREE, Device.Address);
                dmr.Exception = tex;
                dmr.Success = false;
                passwordIsCorrect = false;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsDeviceAdminPasswordCorrect()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // The error text is chosen by matching substrings of the exception message. A
                // Basic-auth forbidden message or a 401 message yields ERROR_BAD_PASSWORD. A
                // failed-to-respond timeout or a busy UIConfigurationService yields
                // ERROR_DEVICE_NOT_FOUND prefixed with the address in brackets. Anything else
                // yields ERROR_CHECKING_PASSWORD. Contains is ordinal and case-sensitive, so the
                // match depends on the exact wording of these messages.
                if (ex.Message.Contains("The HTTP request was forbidden with client authentication scheme 'Basic'") ||
                    ex.Message.Contains("The remote server returned an error: (401) Unauthorized"))
                {
                    dmr.Error = GlobalResource.ERROR_BAD_PASSWORD;
                    dmr.Success = true;
                }
                else if (ex.Message.Contains("connected host has failed to respond"))
                {
                    dmr.Error = $"[{Device.Address}] {GlobalResource.ERROR_DEVICE_NOT_FOUND}";
                }
                else if (ex.Message.Contains("/hp/device/webservices/OXPd/UIConfigurationService is too busy"))
                {
                    dmr.Error = $"[{Device.Address}] {GlobalResource.ERROR_DEVICE_NOT_FOUND}";
                }
                else
                {
                    dmr.Error = $"[{Device.Address}] {GlobalResource.ERROR_CHECKING_PASSWORD}";
                }
                // Whatever branch ran, the lines below set Success and the out flag to false.
                // Callers therefore tell a wrong password from an unreachable device only by the
                // Error text.
                dmr.Exception = ex;
                dmr.Success = false;
                passwordIsCorrect = false;
            }

            // Every path below the guard reaches this return with the out flag assigned, as the
            // compiler requires for out parameters.
            return dmr;
        }

        /// <summary>
        /// Checks if an application is installed
        /// </summary>
        /// <param name="record"></param>
        /// <param name="isInstalled"></param>
        /// <returns></returns>
        public DeviceManagerResult IsApplicationInstalled(
            TopLevelButtonRecord record,
            out bool isInstalled)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                // The out flag is false here even though the installation state is unknown, so
                // callers must check Success before trusting it.
                isInstalled = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Detection is delegated to a new ApplicationManager that shares this Device. Its
            // result replaces the default one entirely, so Success and Error come from it
            // unchanged; this wrapper does not re-derive Success from the flag.
            try
            {
                Debug(String.Format("DeviceManager.IsApplicationInstalled() executing for device {0}", Device.Address));

                // Create the application manager
                var applicationManager = new ApplicationManager { Device = Device };

                // Get top level buttons
                dmr = applicationManager.IsApplicationInstalled(record, out isInstalled);
            }
            catch (Exception ex)
            {
                // If ApplicationManager throws, the fresh default result is filled in here,
                // because dmr is only reassigned when that call returns.
                Error("Exception caught in DeviceManager.IsApplicationInstalled()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // Detection messages identify the button record by its id, while the install and
                // uninstall messages below use its title.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_APPLICATION, record.id, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isInstalled = false;
            }

            return dmr;
        }

        /// <summary>
        /// Installs an application on an HP Device
        /// </summary>
        /// <param name="record"></param>
        /// <param name="isInstalled"></param>
        /// <param name="enableKioskMode"></param>
        /// <returns></returns>
        public DeviceManagerResult InstallApplication(
            TopLevelButtonRecord record,
            out bool isInstalled, 
            bool enableKioskMode = false)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                // Same guard: nothing is installed and the out flag reports false.
                isInstalled = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // A fresh ApplicationManager does the installation. enableKioskMode is passed through
            // unchanged, and its default of false applies when the caller omits it.
            try
            {
                Debug(String.Format("DeviceManager.InstallApplication() executing for device {0}", Device.Address));

                // Create the application manager
                var applicationManager = new ApplicationManager { Device = Device };

                dmr = applicationManager.InstallApplication(record, out isInstalled, enableKioskMode);
                // Success is overwritten with the out flag. A sub-manager result that says success
                // while the app is not installed becomes a failure, and the reverse also holds.
                // Error and Exception from the sub-manager are kept as they are.
                dmr.Success = isInstalled;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.InstallApplication()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // A thrown exception discards any partial result from the sub-manager, since dmr
                // is only reassigned when that call returns normally.
                dmr.Error = String.Format(GlobalResource.ERROR_INSTALLING_APPLICATION, record.title, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isInstalled = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls an application on an HP Device
        /// </summary>
        /// <param name="record"></param>
        /// <param name="isInstalled"></param>
        /// <returns></returns>
        public DeviceManagerResult UninstallApplication(
            TopLevelButtonRecord record,
            out bool isInstalled)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                // The guard sets the out flag to false, which here would read as "not installed"
                // even though nothing was checked.
                isInstalled = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Removal is delegated to a fresh ApplicationManager. The out flag it sets describes
            // the state after the attempt, not whether the attempt succeeded.
            try
            {
                Debug(String.Format("DeviceManager.UninstallApplication() executing for device {0}", Device.Address));

                // Create the application manager
                var applicationManager = new ApplicationManager { Device = Device };

                // Uninstall the application
                dmr = applicationManager.UninstallApplication(record, out isInstalled);
                // Success is inverted from the flag. If isInstalled is still true after the call,
                // removal did not take effect and Success is false; if it is false, Success is
                // true.
                dmr.Success = !isInstalled;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UninstallApplication()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_UNINSTALLING_APPLICATION, record.title, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                // On an exception the flag is false even though the uninstall may not have
                // happened. The flag is only meaningful when Success is true.
                isInstalled = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if a statistics agent is registered with an HP Device
        /// </summary>
        /// <param name="record"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult IsStatisticsRegistered(
            StatisticsAgentRecord record,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                // Same guard as above: no network call, the flag is false and the error is
                // DEVICE_INCOMPLETE.
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Registration state is read by a new StatisticsManager bound to the same Device, and
            // its whole result is returned. The record's name is used only in the error message
            // built in the catch.
            try
            {
                Debug(String.Format("DeviceManager.IsStatisticsRegistered() executing for device {0}", Device.Address));

                // Create the statistics manager
                var statisticsManager = new StatisticsManager { Device = Device };

                // Get statistic agent
                dmr = statisticsManager.IsStatisticsRegistered(record, out isRegistered);
            }
            catch (Exception ex)
            {
                // Messages in the statistics group identify the agent record by its name field.
                Error("Exception caught in DeviceManager.IsStatisticsRegistered()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_STATISTICS, record.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Installs a statistics agent on the HP Device
        /// </summary>
        /// <param name="record"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult RegisterStatisticsAgent(StatisticsAgentRecord record, out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                // Registration goes through a new StatisticsManager; the record is passed on
                // unchanged.
                Debug(String.Format("DeviceManager.RegisterStatisticsAgent() executing for device {0}", Device.Address));

                // Create the statistics manager
                var statisticsManager = new StatisticsManager { Device = Device };

                // Install the statistics agent
                dmr = statisticsManager.RegisterStatisticsAgent(record, out isRegistered);
                // As with applications, the out flag decides Success. For example, a result with
                // Success true but isRegistered false becomes a failure.
                dmr.Success = isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.RegisterStatisticsAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // The exception is kept on the result, and the message names the agent and the
                // device address.
                dmr.Error = String.Format(GlobalResource.ERROR_REGISTERING_STATISTICS, record.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls a statistics agent on the HP Device
        /// </summary>
        /// <param name="record"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult UnregisterStatisticsAgent(
            StatisticsAgentRecord record,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                // Removal goes through its own StatisticsManager, which reports whether the agent
                // is still registered afterwards.
                Debug(String.Format("DeviceManager.UnregisterStatisticsAgent() executing for device {0}", Device.Address));

                // Create the statistics manager
                var statisticsManager = new StatisticsManager { Device = Device };

                // UnInstall the statistics agent
                dmr = statisticsManager.UnregisterStatisticsAgent(record, out isRegistered);
                // Inverted: an agent still registered after the call means the removal failed.
                dmr.Success = !isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UnregisterStatisticsAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_UNREGISTERING_STATISTICS, record.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                // The flag is false on exceptions as well, so a false flag only means "removed"
                // when Success is true.
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if a quota agent is registered with an HP Device
        /// </summary>
        /// <param name="quotaProxyConfiguration"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult IsQuotaRegistered(
            OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // QuotaManager receives the quota ProxyConfiguration as it is. This wrapper reads only
            // its name, and only for the error message.
            try
            {
                Debug(String.Format("DeviceManager.IsQuotaRegistered() executing for device {0}", Device.Address));

                // Create the quota manager
                var quotaMananger = new QuotaManager { Device = Device };

                // Get quota agents
                dmr = quotaMananger.IsQuotaRegistered(quotaProxyConfiguration, out isRegistered);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsQuotaRegistered()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // Detection uses the generic ERROR_DETECTING_SERVICE text with the configuration's
                // name, while register and unregister below use quota-specific texts.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SERVICE, quotaProxyConfiguration.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Installs a quota agent on the HP Device
        /// </summary>
        /// <param name="quotaProxyConfiguration"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult RegisterQuotaAgent(OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration, out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                // Registration is delegated to a new QuotaManager bound to this Device.
                Debug(String.Format("DeviceManager.RegisterQuotaAgent() executing for device {0}", Device.Address));

                // Create the quota manager
                var quotaMananger = new QuotaManager { Device = Device };

                // Install the quota agent
                dmr = quotaMananger.RegisterQuotaAgent(quotaProxyConfiguration, out isRegistered);
                // Success mirrors whether the quota agent ended up registered, regardless of what
                // QuotaManager set.
                dmr.Success = isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.RegisterQuotaAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_REGISTERING_QUOTA, quotaProxyConfiguration.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls a quota agent on the HP Device
        /// </summary>
        /// <param name="quotaProxyConfiguration"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult UnregisterQuotaAgent(
            OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.UnregisterQuotaAgent() executing for device {0}", Device.Address));

                // Create the quota manager
                var quotaMananger = new QuotaManager { Device = Device };

                // UnInstall the quota agent
                dmr = quotaMananger.UnregisterQuotaAgent(quotaProxyConfiguration, out isRegistered);
                // Inverted: the agent still being registered after the call means unregistering
                // did not work.
                dmr.Success = !isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UnregisterQuotaAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_UNREGISTERING_QUOTA, quotaProxyConfiguration.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if an Accessory Service is registered with an HP Device
        /// </summary>
        /// <param name="ownedAccessoryRecord"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult IsAccessoriesServiceRegistered(
            OwnedAccessoryRecord ownedAccessoryRecord,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Accessory checks go through a new AccessoriesManager. The record type is named
            // OwnedAccessoryRecord, and the record is forwarded as it is.
            try
            {
                Debug(String.Format("DeviceManager.IsAccessoriesServiceRegistered() executing for device {0}", Device.Address));

                // Create the accessories manager
                var accessoryManager = new AccessoriesManager { Device = Device };

                // Get owned accessories
                dmr = accessoryManager.IsOwnedAccessoryRegistered(ownedAccessoryRecord, out isRegistered);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsAccessoriesServiceRegistered()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // Accessory records are identified in messages by the URI of their callback, so
                // that nested field is read whenever this catch runs.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_APPLICATION, ownedAccessoryRecord.callback.uri, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Installs a Accessory Service on the HP Device
        /// </summary>
        /// <param name="ownedAccessoryRecord"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult RegisterAccessoriesService(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.RegisterAccessoriesService() executing for device {0}", Device.Address));

                // Create the accessories manager
                var accessoryManager = new AccessoriesManager { Device = Device };

                // Install the owned accessory
                dmr = accessoryManager.RegisterOwnedAccessory(ownedAccessoryRecord, out isRegistered);
                // The registration flag decides Success, as in the other register wrappers.
                dmr.Success = isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.RegisterAccessoriesService()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_REGISTERING_ACCESSORIES, ownedAccessoryRecord.callback.uri, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls a Accessory Service on the HP Device
        /// </summary>
        /// <param name="ownedAccessoryRecord"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult UnregisterAccessoriesService(
            OwnedAccessoryRecord ownedAccessoryRecord,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.UnregisterAccessoriesService() executing for device {0}", Device.Address));

                // Create the accessories manager
                var accessoryManager = new AccessoriesManager { Device = Device };

                // UnInstall the Accessory agent
                dmr = accessoryManager.UnregisterOwnedAccessory(ownedAccessoryRecord, out isRegistered);
                // Inverted: an accessory still registered after the call counts as a failed
                // removal.
                dmr.Success = !isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UnregisterAccessoriesService()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // The message uses the same callback URI as the other accessory wrappers to name
                // the record.
                dmr.Error = String.Format(GlobalResource.ERROR_UNREGISTERING_ACCESSORIES, ownedAccessoryRecord.callback.uri, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if an authentication agent is registered with an HP Device
        /// </summary>
        /// <param name="authenticationAgentRecord"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult IsAuthenticationAgentRegistered(
            AuthenticationAgentRecord authenticationAgentRecord,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Authentication state is read by a new AuthenticationManager bound to this Device,
            // and its result is returned as it is.
            try
            {
                Debug(String.Format("DeviceManager.IsAuthenticationAgentRegistered() executing for device {0}", Device.Address));

                // Create the authentication manager
                var authenticationManager = new AuthenticationManager { Device = Device };

                // Get authentication agents
                dmr = authenticationManager.IsAuthenticationRegistered(authenticationAgentRecord, out isRegistered);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsAuthenticationAgentRegistered()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // Detection failures name the agent record by its id, while register and
                // unregister below use its name.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_APPLICATION, authenticationAgentRecord.id, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Installs an authentication agent on the HP Device
        /// </summary>
        /// <param name="authenticationAgentRecord"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult RegisterAuthenticationAgent(
            AuthenticationAgentRecord authenticationAgentRecord,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.RegisterAuthenticationAgent() executing for device {0}", Device.Address));

                // Create the authentication manager
                var authenticationManager = new AuthenticationManager { Device = Device };

                // Install the authentication agent
                dmr = authenticationManager.RegisterAuthenticationAgent(authenticationAgentRecord, out isRegistered);
                // Success follows the registration flag, so a register call that returns without
                // the agent present is a failure.
                dmr.Success = isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.RegisterAuthenticationAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_REGISTERING_AUTHENTICATION, authenticationAgentRecord.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls an authentication agent on the HP Device
        /// </summary>
        /// <param name="authenticationAgentRecord"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult UnregisterAuthenticationAgent(
            AuthenticationAgentRecord authenticationAgentRecord,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.UnregisterAuthenticationAgent() executing for device {0}", Device.Address));

                // Create the authentication manager
                var authenticationManager = new AuthenticationManager { Device = Device };

                // UnInstall the authentication agent
                dmr = authenticationManager.UnregisterAuthenticationAgent(authenticationAgentRecord, out isRegistered);
                // Inverted: still registered means unregistering failed.
                dmr.Success = !isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UnregisterAuthenticationAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_UNREGISTERING_AUTHENTICATION, authenticationAgentRecord.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if an Authorization Agent is registered with an HP Device
        /// </summary>
        /// <param name="authorizationProxyConfiguration"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult IsAuthorizationAgentRegistered(
            OXPd.Service.Authorization.ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Authorization checks go through a new AuthorizationManager. The ProxyConfiguration
            // comes from the Authorization namespace, distinct from the quota type of the same
            // name.
            try
            {
                Debug(String.Format("DeviceManager.IsAuthorizationAgentRegistered() executing for device {0}", Device.Address));

                // Create the authorization manager
                var authorizationManager = new AuthorizationManager { Device = Device };

                // Check the authorization agent
                dmr = authorizationManager.IsAuthorizationRegistered(authorizationProxyConfiguration, out isRegistered);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsAuthorizationAgentRegistered()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // Like the quota check, detection errors use the generic service text and the
                // configuration's name.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SERVICE, authorizationProxyConfiguration.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Installs an Authorization Agent on the HP Device
        /// </summary>
        /// <param name="authorizationProxyConfiguration"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult RegisterAuthorizationAgent(
            OXPd.Service.Authorization.ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.RegisterAuthorizationAgent() executing for device {0}", Device.Address));

                // Create the authorization manager
                var authorizationManager = new AuthorizationManager { Device = Device };

                // Install the authorization agent
                dmr = authorizationManager.RegisterAuthorizationAgent(authorizationProxyConfiguration, out isRegistered);
                // Success follows the registration flag here as well.
                dmr.Success = isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.RegisterAuthorizationAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_REGISTERING_AUTHORIZATION, authorizationProxyConfiguration.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls an authorization agent on the HP Device
        /// </summary>
        /// <param name="authorizationProxyConfiguration"></param>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult UnregisterAuthorizationAgent(
            OXPd.Service.Authorization.ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.UnregisterAuthorizationAgent() executing for device {0}", Device.Address));

                // Create the authorization manager
                var authorizationManager = new AuthorizationManager { Device = Device };

                // UnInstall the authorization agent
                dmr = authorizationManager.UnregisterAuthorizationAgent(authorizationProxyConfiguration, out isRegistered);
                // Inverted: still registered after the call means the removal failed.
                dmr.Success = !isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UnregisterAuthorizationAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_UNREGISTERING_AUTHORIZATION, authorizationProxyConfiguration.name, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks an arbitrary service URL through WebServiceHelper rather than a device proxy. The
        /// Device supplies only the address used in log and error text.
        /// </summary>
        public DeviceManagerResult IsServiceAvailable(string serviceUrl, out bool isAvailable)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isAvailable = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.IsServiceAvailable() executing for device {0}", Device.Address));

                // Create the communications helper
                var serviceHelper = new WebServiceHelper();

                // Check to see if the service is available
                dmr = serviceHelper.IsServiceAvailable(serviceUrl, out isAvailable);
                // Success is forced true whenever the helper returns, overriding whatever it set.
                // Success here means the check ran, and isAvailable alone carries the answer.
                dmr.Success = true;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsServiceAvailable()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // The message names the URL that was probed together with the device address.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SERVICE, serviceUrl, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isAvailable = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if an https x509 certificate is installed for a given website
        /// </summary>
        /// <param name="website"></param>
        /// <param name="isCertificateInstalled"></param>
        /// <returns></returns>
        public DeviceManagerResult IsHttpsCertificateInstalled(string website, out bool isCertificateInstalled)
        {
             // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isCertificateInstalled = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // The two overloads take either a site URL or a loaded certificate. Both defer to a
            // per-call CertificateManager bound to this Device and return its result as it is;
            // only the subject named in the error message differs.
            try
            {
                Debug(String.Format("DeviceManager.IsHttpsCertificateInstalled() executing for device {0}", Device.Address));

                // Create the certificate manager
                var certificateManager = new CertificateManager { Device = Device };

                // Check to see if the certificate is installed
                dmr = certificateManager.IsHttpsCertificateInstalled(website, out isCertificateInstalled);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsHttpsCertificateInstalled()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // Here the message names the website that was checked.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_CERTIFICATE, website, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isCertificateInstalled = false;
            }

            return dmr;
        }

        /// <summary>
        /// Determines if an X509Certificate2 x509 certificate is installed
        /// </summary>
        /// <param name="x509Certificate2"></param>
        /// <param name="isCertificateInstalled"></param>
        /// <returns></returns>
        public DeviceManagerResult IsHttpsCertificateInstalled(
            X509Certificate2 x509Certificate2,
            out bool isCertificateInstalled)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isCertificateInstalled = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.IsHttpsCertificateInstalled() executing for device {0}", Device.Address));

                // Create the certificate manager
                var certificateManager = new CertificateManager { Device = Device };

                // Check to see if the certificate is installed
                dmr = certificateManager.IsHttpsCertificateInstalled(x509Certificate2, out isCertificateInstalled);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsHttpsCertificateInstalled()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // FriendlyName is an empty string when the certificate was never given one, in
                // which case the message names no certificate.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_CERTIFICATE, x509Certificate2.FriendlyName, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isCertificateInstalled = false;
            }

            return dmr;
        }

        /// <summary>
        /// Get the https x509 certificate for a site
        /// </summary>
        /// <param name="website"></param>
        /// <param name="x509Certificate2"></param>
        /// <returns></returns>
        public DeviceManagerResult GetX509CertificateForSite(
            string website,
            out X509Certificate2 x509Certificate2)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                x509Certificate2 = null;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Unlike its neighbours, this method logs the website rather than the device address,
            // and its error message is formatted with the website alone.
            try
            {
                Debug(String.Format("DeviceManager.GetCertificateForSite() executing for website {0}", website));

                // Create the certificate manager
                var certificateManager = new CertificateManager { Device = Device };

                // Get the certificate for the site
                dmr = certificateManager.GetX509CertificateForSite(website, out x509Certificate2);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsHttpsCertificateInstalled()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_GETTING_CERTIFICATE, website);
                dmr.Exception = ex;
                dmr.Success = false;
                // A failed fetch leaves the out certificate null, so callers must test Success
                // before using it.
                x509Certificate2 = null;
            }

            return dmr;
        }

        /// <summary>
        /// Installs an x509 certificate for https
        /// </summary>
        /// <param name="x509Certificate2"></param>
        /// <param name="certificateInstalled"></param>
        /// <returns></returns>
        public DeviceManagerResult InstallX509Certificate(
            X509Certificate2 x509Certificate2,
            out bool certificateInstalled)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                certificateInstalled = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                // Installation is delegated to a new CertificateManager, which reports through the
                // out flag whether the certificate is now present.
                Debug(String.Format("DeviceManager.InstallCertificate() executing for device {0}", Device.Address));

                // Create the certificate manager
                var certificateManager = new CertificateManager { Device = Device };

                // Install the certificate
                dmr = certificateManager.InstallX509Certificate(x509Certificate2, out certificateInstalled);
                // Success mirrors the out flag, so a call that returns without the certificate in
                // place is a failure.
                dmr.Success = certificateInstalled;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.InstallCertificate()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_INSTALLING_CERTIFICATE, x509Certificate2.FriendlyName, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                certificateInstalled = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls an x509 certificate for https
        /// </summary>
        /// <param name="x509Certificate2"></param>
        /// <param name="certificateInstalled"></param>
        /// <returns></returns>
        public DeviceManagerResult UninstallX509Certificate(
            X509Certificate2 x509Certificate2,
            out bool certificateInstalled)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                certificateInstalled = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            try
            {
                // Removal uses its own CertificateManager; the flag it returns tells whether the
                // certificate is still installed.
                Debug(String.Format("DeviceManager.UninstallX509Certificate() executing for device {0}", Device.Address));

                // Create the certificate manager
                var certificateManager = new CertificateManager { Device = Device };

                // Uninstall the certificate
                dmr = certificateManager.UninstallX509Certificate(x509Certificate2, out certificateInstalled);
                // Inverted: a certificate still installed after the call means the removal failed.
                dmr.Success = !certificateInstalled;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UninstallX509Certificate()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_UNINSTALLING_CERTIFICATE, x509Certificate2.FriendlyName, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                certificateInstalled = false;
            }

            return dmr;
        }

        /// <summary>
        /// Gets the device customer info
        /// </summary>
        /// <param name="customerInfo"></param>
        /// <returns></returns>
        public DeviceManagerResult GetCustomerInfo(out CustomerInfo customerInfo)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                customerInfo = null;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // A DeviceInfo object bound to this Device does the fetch, and its result is returned
            // unchanged. Customer and manufacturer info each create their own instance, so nothing
            // is shared between the two calls.
            try
            {
                Debug(String.Format("DeviceManager.GetCustomerInfo() for device {0}", Device.Address));

                // Create the device info manager
                var deviceInfoManager = new DeviceInfo { Device = Device };

                // Get the customer info
                dmr = deviceInfoManager.GetCustomerInfo(out customerInfo);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.GetCustomerInfo()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_GETTING_CUSTOMER_INFO, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                // The out object is null on failure, matching the guard above.
                customerInfo = null;
            }

            return dmr;
        }

        /// <summary>
        /// Gets the device manufacturer info
        /// </summary>
        /// <param name="manufacturerInfo"></param>
        /// <returns></returns>
        public DeviceManagerResult GetManufacturerInfo(out ManufacturerInfo manufacturerInfo)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                manufacturerInfo = null;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Same delegation as customer info, through a separate DeviceInfo instance.
            try
            {
                Debug(String.Format("DeviceManager.GetManufacturerInfo() for device {0}", Device.Address));

                // Create the device info manager
                var deviceInfoManger = new DeviceInfo { Device = Device };

                // Get the manufacturer info
                dmr = deviceInfoManger.GetManufacturerInfo(out manufacturerInfo);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.GetManufacturerInfo()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_GETTING_MANUFACTURER_INFO, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                manufacturerInfo = null;
            }

            return dmr;
        }

        /// <summary>
        /// Determines the user interface class of the device from its control panel id
        /// </summary>
        /// <param name="deviceUserInterface"></param>
        /// <returns></returns>
        public DeviceManagerResult GetDeviceUiClass(out DeviceUserInterface deviceUserInterface)
        {
            // This method has no guard of its own and relies on GetUiAttributes. When the manager
            // is uninitialized or the fetch fails, GetUiAttributes returns a null result.
            // Iterating that null throws, so those cases end in the catch below with Unknown.
            var dmr = new DeviceManagerResult();

            try
            {
                Debug(String.Format("DeviceManager.GetDeviceUiClass() for device {0}", Device.Address));

                // Get the UI Attributes
                IGetUiAttributesResult getUiAttributesResult;
                // The result from GetUiAttributes is replaced further down by the lookup outcome.
                // A failed attribute fetch therefore shows up only through the exception that
                // follows, with this method's own error text.
                dmr = GetUiAttributes(out getUiAttributesResult);

                var controlPanelId = "";
                // Keys are compared after lower-casing, so "ControlPanelId" and "controlpanelid"
                // both match, and the first match wins. The value is lower-cased too before the
                // lookup. A null key or value throws and ends in the catch.
                foreach (var pair in getUiAttributesResult.UiAttributesKvp)
                {
                    if (pair.key.ToLower().Equals("controlpanelid"))
                    {
                        controlPanelId = pair.valueString.ToLower();
                        break;
                    }
                }

                // If no controlpanelid attribute exists, the empty initial value is looked up.
                // Success is exactly whether the look-and-feel table has an entry for that id. A
                // miss is explicitly set to Unknown rather than left to TryGetValue's default.
                dmr.Success = constants.ControlPanelLookAndFeel.LookAndFeelDictionary.TryGetValue(controlPanelId, out deviceUserInterface);
                if (!dmr.Success)
                {
                    deviceUserInterface = DeviceUserInterface.Unknown;
                    dmr.Error = GlobalResource.ERROR_DETECTING_USER_INTERFACE_TYPE;
                }
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.GetDeviceUiClass()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // The catch formats the message with the device address, and the out value falls
                // back to Unknown, as on a lookup miss.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_USER_INTERFACE_TYPE, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                deviceUserInterface = DeviceUserInterface.Unknown;
            }

            return dmr;
        }

        /// <summary>
        /// Get the Ui Attributes
        /// </summary>
        /// <param name="getUiAttributesResult"></param>
        /// <returns></returns>
        public DeviceManagerResult GetUiAttributes(out IGetUiAttributesResult getUiAttributesResult)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                getUiAttributesResult = null;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // A new UserInterfaceHelper reads the attributes through a UI configuration proxy
            // built for this Device. DoesDeviceHaveTouchDisplay below follows the same two steps
            // with a different helper call, and nothing is cached between them.
            try
            {
                Debug(String.Format("DeviceManager.GetUiAttributes() for device {0}", Device.Address));

                // Create the UI attribute helper
                var userInterfaceHelper = new UserInterfaceHelper();

                // Create the user interface service proxy
                var deviceProxy = DeviceProxy.GetUiConfigurationProxy(Device);

                // Get the device ui attributes
                getUiAttributesResult = userInterfaceHelper.GetUiAttributes(deviceProxy);

                // Default to success
                dmr.Success = true;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.GetUiAttributes()");
                Error(ex.Message);
                Error(ex.StackTrace);
                // A null out result here is what makes GetDeviceUiClass fall into its own catch.
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_UI_ATTRIBUTES, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                getUiAttributesResult = null;
            }

            return dmr;
        }

        /// <summary>
        /// Checks the device for a touch ui
        /// </summary>
        /// <param name="deviceHasTouchDisplay"></param>
        /// <returns></returns>
        public DeviceManagerResult DoesDeviceHaveTouchDisplay(out bool deviceHasTouchDisplay)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                deviceHasTouchDisplay = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Builds its own UI configuration proxy, independent of any earlier GetUiAttributes
            // call, and asks the helper only whether a touch display exists.
            try
            {
                Debug(String.Format("DeviceManager.GetUiAttributes() for device {0}", Device.Address));

                // Create the UI attribute helper
                var userInterfaceHelper = new UserInterfaceHelper();

                // Create the user interface service proxy
                var deviceProxy = DeviceProxy.GetUiConfigurationProxy(Device);

                // Check for a touch display
                deviceHasTouchDisplay = userInterfaceHelper.DeviceHasTouchDisplay(deviceProxy);

                // Default to success
                dmr.Success = true;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.DoesDeviceHaveTouchDisplay()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_TOUCH_UI, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                // On failure the answer defaults to no touch display, so Success must be checked
                // to tell failure from a non-touch device.
                deviceHasTouchDisplay = false;
            }

            return dmr;
        }

        /// <summary>
        /// Get the mfp device type
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public DeviceManagerResult GetDeviceType(out DeviceType deviceType)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                deviceType = DeviceType.Unknown;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // Discovery is queried with Device.Address; Hostname is not used by this or by the two
            // support checks below. Success is false whenever the helper reports Unknown, even
            // without an exception, and in that case no Error text is assigned.
            try
            {
                Debug(String.Format("DeviceManager.GetDeviceType() for device {0}", Device.Address));

                // Create the service discovery helper
                var serviceDiscoveryHelper = new ServiceDiscoveryHelper();

                // Get the device type
                deviceType = serviceDiscoveryHelper.GetDeviceType(Device.Address);

                // Default to success if unknown was not found
                dmr.Success = deviceType != DeviceType.Unknown;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.GetDeviceType()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_DEVICE_TYPE, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                // Both failure paths leave the out value as Unknown, the same value the guard
                // returns.
                deviceType = DeviceType.Unknown;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if a device as Copy/Scan
        /// </summary>
        /// <param name="scanIsSupported"></param>
        /// <returns></returns>
        public DeviceManagerResult DoesDeviceSupportScan(out bool scanIsSupported)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                scanIsSupported = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.DoesDeviceSupportScan is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.DoesDeviceSupportScan() for device {0}", Device.Address));

                // Create the service discovery helper
                var serviceDiscoveryHelper = new ServiceDiscoveryHelper();

                // Check if scan is supported
                scanIsSupported = serviceDiscoveryHelper.DoesDeviceSupportScan(Device.Address);
                // Success only means the discovery query completed; the out flag says whether
                // scanning is supported.
                dmr.Success = true;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.DoesDeviceSupportScan()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SCAN_SUPPORT, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                scanIsSupported = false;
            }

            return dmr;
        }

        /// <summary>
        /// Mirrors DoesDeviceSupportScan: the discovery helper gives the answer, Success means the
        /// query ran, and the out flag holds the result.
        /// </summary>
        public DeviceManagerResult DoesDeviceSupportSetHomescreenMessage(out bool setHomescreenIsSupported)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                setHomescreenIsSupported = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.DoesDeviceSupportSetHomescreenMessage is false");
                return dmr;
            }

            try
            {
                Debug(String.Format("DeviceManager.DoesDeviceSupportSetHomescreenMessage() for device {0}", Device.Address));

                // Create the service discovery helper
                var serviceDiscoveryHelper = new ServiceDiscoveryHelper();

                // Get the if SetHomescreenMessage is supported
                setHomescreenIsSupported = serviceDiscoveryHelper.DoesDeviceSupportSetHomescreenMessage(Device.Address);
                // Set only after the helper returns, so an exception leaves the flag false through
                // the catch below.
                dmr.Success = true;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.DoesDeviceSupportSetHomescreenMessage()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SET_HOMESCREEN_MESSAGE, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                setHomescreenIsSupported = false;
            }

            return dmr;
        }

        /// <summary>
        /// Checks if a callback agent is installed
        /// </summary>
        /// <param name="isRegistered"></param>
        /// <param name="callbackAgentConfig"></param>
        /// <returns></returns>
        public DeviceManagerResult IsCallbackAgentRegistered(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // Make sure we are ready
            if (!IsInitialized)
            {
                isRegistered = false;
                dmr.Success = false;
                dmr.Error = GlobalResource.DEVICE_INCOMPLETE;
                Error("DeviceManager.IsInitialized is false");
                return dmr;
            }

            // CallbackAgentManager's result is returned as it is. In this group the out flag comes
            // before the configuration in each signature.
            try
            {
                Debug(String.Format("DeviceManager.IsCallbackAgentRegistered() executing for device {0}", Device.Address));

                // Create the callback agent manager
                var callbackMananger = new CallbackAgentManager { Device = Device };

                // Get callback agents
                dmr = callbackMananger.IsCallbackAgentRegistered(out isRegistered, callbackAgentConfig);
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.IsCallbackAgentRegistered()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SERVICE, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Installs a callback agent
        /// </summary>
        /// <param name="isRegistered"></param>
        /// <param name="callbackAgentConfig"></param>
        /// <returns></returns>
        public DeviceManagerResult RegisterCallbackAgent(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            // No IsInitialized guard here or in UnregisterCallbackAgent. The callback agent
            // manager is called even when the address or password was missing, and any failure it
            // hits comes back through the catch.
            try
            {
                Debug(String.Format("DeviceManager.RegisterCallbackAgent executing for device {0}", Device.Address));

                // Create the callback agent manager
                var callbackMananger = new CallbackAgentManager { Device = Device };

                // Install the callback agent
                callbackMananger.RegisterCallbackAgent(out isRegistered, callbackAgentConfig);
                // Only the out flag of RegisterCallbackAgent is used; any value the call returns
                // is not kept. Success copies the flag, and no Error text is set when it is false.
                dmr.Success = isRegistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.RegisterCallbackAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SERVICE, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isRegistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Uninstalls a callback agent
        /// </summary>
        /// <param name="isUnregistered"></param>
        /// <param name="callbackAgentConfig"></param>
        /// <returns></returns>
        public DeviceManagerResult UnregisterCallbackAgent(out bool isUnregistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            // Default the return data
            var dmr = new DeviceManagerResult();

            try
            {
                Debug(String.Format("DeviceManager.UnregisterCallbackAgent executing for device {0}", Device.Address));

                // Create the callback agent manager
                var callbackMananger = new CallbackAgentManager { Device = Device };

                // UnInstall the callback agent
                callbackMananger.UnregisterCallbackAgent(out isUnregistered, callbackAgentConfig);
                // Here the flag already means "removed", so Success copies it without the
                // inversion the other unregister wrappers apply.
                dmr.Success = isUnregistered;
            }
            catch (Exception ex)
            {
                Error("Exception caught in DeviceManager.UnregisterCallbackAgent()");
                Error(ex.Message);
                Error(ex.StackTrace);
                dmr.Error = String.Format(GlobalResource.ERROR_DETECTING_SERVICE, Device.Address);
                dmr.Exception = ex;
                dmr.Success = false;
                isUnregistered = false;
            }

            return dmr;
        }

        /// <summary>
        /// Process-wide set of hosts whose certificates are accepted despite validation errors.
        /// Only the keys matter; every value stored is true. It is static and shared by every
        /// instance, entries are never removed, and the concurrent dictionary lets constructors add
        /// hosts while the callback reads. Lookups ignore case, so "Printer-7" and "printer-7"
        /// match.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, bool> DeviceHosts =
            new System.Collections.Concurrent.ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Subscribed to ServicePointManager, so it is consulted for TLS connections made through
        /// that mechanism across the whole process, not just for this device's requests.
        /// </summary>
        private static bool RemoteCertificateValidate(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // A certificate that passed normal validation is accepted at once. Otherwise the order
            // is the device host set first, then every other subscribed callback. The fallback
            // excludes this method by name so that it does not call itself again. If no other
            // callback is subscribed, Any is false and the certificate is rejected.
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            // Only HttpWebRequest senders can be matched by host; any other sender goes straight
            // to the fallback.
            var request = sender as HttpWebRequest;
            // Square brackets are trimmed from the request host before the lookup, so an IPv6 host
            // such as "[fe80::1]" is looked up as "fe80::1".
            if (request != null && request.RequestUri != null &&
                DeviceHosts.ContainsKey(request.RequestUri.Host.Trim('[', ']')))
                return true;
            // The last callback's answer is the one that counts: the others the process set still decide for their hosts.
            return ServicePointManager.ServerCertificateValidationCallback.GetInvocationList()
                .Cast<RemoteCertificateValidationCallback>()
                .Where(other => other.Method.Name != nameof(RemoteCertificateValidate))
                .Any(other => other(sender, certificate, chain, sslPolicyErrors));
        }

        /// <summary>
        /// Debug, Warn and Error forward to Logger only when one is set. With no Logger each is a
        /// no-op, so these helpers never throw a null reference.
        /// </summary>
        private void Debug(string msg)
        {
            if (Logger != null)
            {
                Logger.Debug(msg);
            }
        }

        /// <summary>
        /// Same null check as Debug, writing at warning level.
        /// </summary>
        private void Warn(string msg)
        {
            if (Logger != null)
            {
                Logger.Warn(msg);
            }
        }

        /// <summary>
        /// Same null check, at error level. The catch blocks above call this once per line:
        /// heading, message, then stack trace.
        /// </summary>
        private void Error(string msg)
        {
            if (Logger != null)
            {
                Logger.Error(msg);
            }
        }
    }
}
