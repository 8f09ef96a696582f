/*
 * Lets a caller manage one networked device through a single facade. Each public operation returns
 * a DeviceManagerResult plus an out value, and hands the real work to a helper or device proxy
 * that is built fresh for that call and bound to the same Device. The constructor runs Initialize.
 * Initialize adds the device's address and hostname to a static host set, which a process-wide
 * certificate-validation callback consults. It sets IsInitialized only when an identifier and a
 * password exist. Most operations then check IsInitialized, call the helper inside a try, and turn
 * any exception into a logged, formatted error with a default out value.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using OXPd.Service.UIConfiguration;
using OXPd.Service.Statistics;
using OXPd.Service.Quota;
using OXPd.Service.Accessories;
using OXPd.Service.Authentication;
using OXPd.Service.Authorization;
using OXPd.Service.Certificates;
using OXPd.Service.DeviceInfo;
using ElteLix.Mfp.Utils.Oxpd.App_GlobalResources;
using ElteLix.Mfp.Utils.Oxpd.constants;
using ElteLix.Mfp.Utils.Oxpd.Entity;
using ElteLix.Mfp.Utils.Oxpd.Enum;
using ElteLix.Mfp.Utils.Oxpd.Interface;
using OXPd.Helpers;
using System.Net;
using System.Net.Security;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    /// <summary>
    /// Carries no connection state between calls. Every operation builds a new helper from Device,
    /// so what persists is Device, Logger and IsInitialized on the instance, plus the static
    /// DeviceHosts set that all instances share with the validation callback.
    /// </summary>
    public class DeviceManager : IDeviceManager
    {
        /// <summary>
        /// Optional. When it is null, the Debug, Warn and Error wrappers at the end drop their
        /// messages. It is assigned by the caller rather than the constructor.
        /// </summary>
        public ILogger Logger { get; set; }
        /// <summary>
        /// Set once by the constructor and handed to every helper created below. Its Address,
        /// Hostname and Password decide IsInitialized. Address is also what log lines and most
        /// error messages name.
        /// </summary>
        public Device Device { get; private set; }
        /// <summary>
        /// Computed only by Initialize, which runs once from the constructor. Later changes to the
        /// fields of Device do not recompute it, so a manager built from an incomplete Device keeps
        /// refusing guarded operations.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Initialization is eager and never reports through an exception. Initialize catches
        /// everything itself, so callers learn the outcome only by reading IsInitialized
        /// afterwards.
        /// </summary>
        public DeviceManager(Device device)
        {
            Device = device;
            // Runs before any object initializer the caller supplies. Whatever Initialize decides
            // is final for this instance.
            Initialize();
        }

        /// <summary>
        /// Registers the device's hosts for certificate acceptance first, then checks that the
        /// Device is usable. Because registration comes first, a device's hosts are added even when
        /// the checks that follow leave the manager uninitialized.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Certificate errors are ignored for this device's hosts only: devices use self-signed certificates.
                if (!string.IsNullOrEmpty(Device.Address)) DeviceHosts[Device.Address] = true;
                // Both names are recorded because a request can reach the device by address or by
                // hostname. The dictionary compares keys ignoring case. Only key presence is used,
                // and the stored true value plays no part.
                if (!string.IsNullOrEmpty(Device.Hostname)) DeviceHosts[Device.Hostname] = true;
                // The remove-then-add pair keeps a single subscription. The handler is a static
                // method, so every instance removes and re-adds an equal delegate instead of
                // stacking copies. Removing a delegate that is not subscribed does nothing, so the
                // first manager simply adds it.
                ServicePointManager.ServerCertificateValidationCallback -= RemoteCertificateValidate;
                // The hook on ServicePointManager is process-wide. It therefore decides
                // certificate acceptance for HttpWebRequest traffic from the whole process, not
                // only for calls made by this class.
                ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;

                // Either identifier is enough. The device is rejected only when both Address and
                // Hostname are null or empty.
                if (string.IsNullOrEmpty(Device.Address) && string.IsNullOrEmpty(Device.Hostname))
                {
                    IsInitialized = false;
                    this.Error("DeviceManager.Initialize() Neither device address or hostname are not provided.");
                    return;
                }

                // The password is required up front because every helper authenticates to the
                // device with the credentials in Device. An empty password would fail later on
                // each call instead.
                if (string.IsNullOrEmpty(Device.Password))
                {
                    IsInitialized = false;
                    this.Error("DeviceManager.Initialize() Device password is not provided.");
                    return;
                }

                // Reached only when an identifier and a password are present. Nothing here
                // contacts the device, so true does not mean it is reachable or that the password
                // works; IsDeviceAdminPasswordCorrect tests the password.
                IsInitialized = true;
            }
            catch (Exception ex)
            {
                // Any exception lands here, for example a NullReferenceException from a null
                // Device when Address is read. The manager then ends uninitialized instead of
                // letting the exception escape the constructor.
                this.Error("Exception caught during DeviceManager.Initialize()");
                this.Error("Exception details:\r\n");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                IsInitialized = false;
            }

        }

        /// <summary>
        /// Returns the device permissions.
        /// </summary>
        public DeviceManagerResult GetPermissions(out global::OXPd.Service.Authorization.Permission[] permissions)
        {
            // Each public operation starts from a fresh result. The guard, the helper call or the
            // catch block fills in Success, Error and Exception before it is returned.
            var result = new DeviceManagerResult();

            // This guard is repeated in most operations below. It returns DEVICE_INCOMPLETE
            // without any network traffic. The out parameter has to be assigned on every path,
            // which is why each guard and catch sets it explicitly.
            if (!IsInitialized)
            {
                permissions = null;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.GetUiAttributes() for device " + Device.Address);

                // A proxy for the device's authorization service is built for this call only.
                // Permissions are always requested with the fixed locale "en-US", whatever the
                // caller's culture.
                var authorizationProxy = DeviceProxy.GetAuthorizationProxy(Device);
                permissions = authorizationProxy.GetPermissions("en-US");
                // Success only means the proxy call returned. An empty or null permissions array
                // is passed through as it came back.
                result.Success = true;
            }
            catch (Exception ex)
            {
                // On failure, permissions becomes null and the exception travels in the result, so
                // callers can inspect the cause without a second try block.
                this.Error("Exception caught in DeviceManager.GetPermissions()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_TOUCH_UI, Device.Address);
                result.Exception = ex;
                result.Success = false;
                permissions = null;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that the device admin password is correct.
        /// </summary>
        public DeviceManagerResult IsDeviceAdminPasswordCorrect(out bool passwordIsCorrect)
        {
            // The password is tested indirectly, by a real authenticated call, rather than by
            // comparing it against anything stored locally.
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                passwordIsCorrect = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsDeviceAdminPasswordCorrect() executing for device " + Device.Address);

                // Reading the statistics agent records serves only as a probe that needs the
                // device's credentials. The records are discarded. A call that returns at all is
                // taken as proof that the password in Device was accepted.
                var statisticsProxy = DeviceProxy.GetStatisticsProxy(Device);
                statisticsProxy.GetStatisticsAgentRecords();
                passwordIsCorrect = true;
                result.Success = true;

            }
            catch (OXPd.Common.TranslatorException ex)
            {
                // The specific catches must come before the general one, because C# rejects a
                // general catch placed ahead of a more derived exception type. Both
                // discovery-related failures map to the same no-device-tree message.
                this.Error("Exception caught in DeviceManager.IsDeviceAdminPasswordCorrect() - OXPd Discovery Tree Translator");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_NO_DEVICE_TREE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                passwordIsCorrect = false;
            }
            catch (OXPd.Domain.ServiceDiscovery.ServiceNotFoundInDiscoveryTreeException ex)
            {
                // The resource type and revision from the exception are logged so that the service
                // missing from the discovery tree can be identified.
                this.Error("Exception caught in DeviceManager.IsDeviceAdminPasswordCorrect() - OXPd Service Not Found In Discovery Tree resourceType=" + ex.getResourceType() + " revision=" + ex.getRevision());
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_NO_DEVICE_TREE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                passwordIsCorrect = false;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsDeviceAdminPasswordCorrect()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // The failure is classified by substrings of the exception message. A forbidden
                // response under the Basic scheme, or a 401, gets the bad-password text. A host
                // that fails to respond, or a busy UI configuration service, gets
                // device-not-found. Anything else gets the generic checking-password text.
                // Matching is on literal wording, so a message phrased differently falls to the
                // last branch.
                if (ex.Message.Contains("The HTTP request was forbidden with client authentication scheme 'Basic'") ||
                    ex.Message.Contains("The remote server returned an error: (401) Unauthorized"))
                {
                    result.Error = GlobalResource.ERROR_BAD_PASSWORD;
                    result.Success = true;
                }
                else if (ex.Message.Contains("connected host has failed to respond"))
                {
                    // The address is prefixed in brackets. For an address A, the error reads "[A]
                    // " followed by the resource text.
                    result.Error = "[" + Device.Address + "] " + GlobalResource.ERROR_DEVICE_NOT_FOUND;
                }
                else if (ex.Message.Contains("/hp/device/webservices/OXPd/UIConfigurationService is too busy"))
                {
                    result.Error = "[" + Device.Address + "] " + GlobalResource.ERROR_DEVICE_NOT_FOUND;
                }
                else
                {
                    result.Error = "[" + Device.Address + "] " + GlobalResource.ERROR_CHECKING_PASSWORD;
                }

                // Whichever branch ran, the caller receives the exception and passwordIsCorrect is
                // false. The Error text is what distinguishes a rejected password from an
                // unreachable device.
                result.Exception = ex;
                result.Success = false;
                passwordIsCorrect = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating if TopLevelButtonRecord is already registered to the device.
        /// </summary>
        public DeviceManagerResult IsApplicationInstalled(TopLevelButtonRecord record, out bool isInstalled)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isInstalled = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsApplicationInstalled() executing for device " + Device.Address);

                // A new ApplicationManager is bound to this Device for this call only. Its result
                // replaces the local one wholesale, so its Success, Error and Exception reach the
                // caller unchanged.
                IApplicationManager appManager = new ApplicationManager()
                {
                    Device = this.Device
                };

                result = appManager.IsApplicationInstalled(record, out isInstalled);
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsApplicationInstalled()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // Formatted with the application's record.id and the device Address. This text
                // replaces any error the manager had set, because the local result is overwritten
                // only when the manager returns.
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_APPLICATION, record.id, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isInstalled = false;
            }

            return result;
        }

        /// <summary>
        /// Installs a TopLevelButtonRecord agent into the device.
        /// </summary>
        public DeviceManagerResult InstallApplication(TopLevelButtonRecord record, out bool isInstalled, bool enableKioskMode = false)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isInstalled = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.InstallApplication() executing for device " + this.Device.Address);

                IApplicationManager appManager = new ApplicationManager()
                {
                    Device = this.Device
                };

                // enableKioskMode is passed through as given and defaults to false. The manager
                // reports through isInstalled whether the application ended up installed.
                result = appManager.InstallApplication(record, out isInstalled, enableKioskMode);
                // Success is overwritten with the out flag. The install counts as successful only
                // when the application is reported installed afterwards, whatever Success the
                // manager set. The manager's Error and Exception are kept.
                result.Success = isInstalled;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.InstallApplication()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // Install and uninstall failures name the application by record.title, whereas the
                // detection failure above uses record.id.
                result.Error = string.Format(GlobalResource.ERROR_INSTALLING_APPLICATION, record.title, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isInstalled = false;
            }

            return result;
        }

        /// <summary>
        /// Uninstalls a TopLevelButtonRecord agent from the device.
        /// </summary>
        public DeviceManagerResult UninstallApplication(TopLevelButtonRecord record, out bool isInstalled)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isInstalled = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.UninstallApplication() executing for device " + this.Device.Address);

                IApplicationManager appManager = new ApplicationManager()
                {
                    Device = this.Device
                };

                // The out flag keeps its meaning of "still installed" after the uninstall attempt.
                result = appManager.UninstallApplication(record, out isInstalled);

                // The sense is inverted: success means nothing remains installed. For example, if
                // the manager returns isInstalled false, Success is true. If it returns true,
                // Success is false even when the manager itself reported success.
                result.Success = isInstalled == false;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UninstallApplication()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_UNINSTALLING_APPLICATION, record.title, Device.Address);
                result.Exception = ex;
                result.Success = false;
                // The exception path also leaves isInstalled false, the same value a successful
                // removal gives. Callers tell removal from failure by Success, not by the flag.
                isInstalled = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that the statistics agent is registered.
        /// </summary>
        public DeviceManagerResult IsStatisticsRegistered(StatisticsAgentRecord record, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsStatisticsRegistered() executing for device " + Device.Address);

                // Statistics operations follow the same per-call pattern, with a StatisticsManager
                // bound to Device.
                IStatisticsManager statisticsManager = new StatisticsManager()
                {
                    Device = this.Device
                };

                // The query passes the manager's result through untouched. Only an exception
                // changes what the caller receives.
                result = statisticsManager.IsStatisticsRegistered(record, out isRegistered);
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsStatisticsRegistered()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // Statistics errors name the agent by record.name and the device by Address.
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_STATISTICS, record.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Registers the statistics data agent in the device.
        /// </summary>
        public DeviceManagerResult RegisterStatisticsAgent(StatisticsAgentRecord record, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.RegisterStatisticsAgent() executing for device " + Device.Address);

                IStatisticsManager statisticsManager = new StatisticsManager()
                {
                    Device = this.Device
                };

                // The manager reports through isRegistered whether the agent is registered after
                // the attempt.
                result = statisticsManager.RegisterStatisticsAgent(record, out isRegistered);
                // Success follows the out flag rather than the manager's own Success. A
                // registration call that returns normally but leaves the agent unregistered still
                // counts as a failure.
                result.Success = isRegistered;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.RegisterStatisticsAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_REGISTERING_STATISTICS, record.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Unregisters the statistics data agent in the device.
        /// </summary>
        public DeviceManagerResult UnregisterStatisticsAgent(StatisticsAgentRecord record, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.UnregisterStatisticsAgent() executing for device " + Device.Address);

                IStatisticsManager statisticsManager = new StatisticsManager()
                {
                    Device = this.Device
                };
                // isRegistered describes what remains after the attempt, not whether the removal
                // ran.
                result = statisticsManager.UnregisterStatisticsAgent(record, out isRegistered);
                // Inverted as in the other Unregister methods. Success is true exactly when the
                // agent is no longer registered.
                result.Success = isRegistered == false;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UnregisterStatisticsAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_UNREGISTERING_STATISTICS, record.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that the quota agent is registered.
        /// </summary>
        public DeviceManagerResult IsQuotaRegistered(ProxyConfiguration quotaProxyConfiguration, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsQuotaRegistered() executing for device " + Device.Address);

                // Quota operations are keyed by a ProxyConfiguration rather than a record. The
                // QuotaManager receives it unchanged.
                IQuotaManager quotaManager = new QuotaManager()
                {
                    Device = this.Device
                };

                // The manager's result is returned as is. When no exception occurs, Success and
                // Error are whatever QuotaManager set.
                result = quotaManager.IsQuotaRegistered(quotaProxyConfiguration, out isRegistered);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsQuotaRegistered()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // Quota errors name the configuration by its name field. Detection failures reuse
                // the generic detecting-service text.
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SERVICE, quotaProxyConfiguration.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Registers the quota agent for the device.
        /// </summary>
        public DeviceManagerResult RegisterQuotaAgent(ProxyConfiguration quotaProxyConfiguration, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.RegisterQuotaAgent() executing for device " + Device.Address);

                IQuotaManager quotaManager = new QuotaManager()
                {
                    Device = this.Device
                };

                result = quotaManager.RegisterQuotaAgent(quotaProxyConfiguration, out isRegistered);
                // Registration is judged by the out flag, so a returned result without the agent
                // registered becomes a failure.
                result.Success = isRegistered;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.RegisterQuotaAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_REGISTERING_QUOTA, quotaProxyConfiguration.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Unregisters the quota agent from the device.
        /// </summary>
        public DeviceManagerResult UnregisterQuotaAgent(ProxyConfiguration quotaProxyConfiguration, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.UnregisterQuotaAgent() executing for device " + Device.Address);

                IQuotaManager quotaManager = new QuotaManager()
                {
                    Device = this.Device
                };

                result = quotaManager.UnregisterQuotaAgent(quotaProxyConfiguration, out isRegistered);
                // Success requires the quota agent to be absent afterwards: isRegistered false
                // gives true.
                result.Success = isRegistered == false;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UnregisterQuotaAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_UNREGISTERING_QUOTA, quotaProxyConfiguration.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that an accessoires service is registered with the device.
        /// </summary>
        public DeviceManagerResult IsAccessoriesServiceRegistered(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsAccessoriesServiceRegistered() executing for device " + Device.Address);

                // Accessories calls map onto the owned-accessory methods of AccessoriesManager:
                // checking, registering and unregistering an OwnedAccessoryRecord.
                var accessoriesManager = new AccessoriesManager()
                {
                    Device = this.Device
                };

                // The query's result is passed through unchanged, as with the other detection
                // calls.
                result = accessoriesManager.IsOwnedAccessoryRegistered(ownedAccessoryRecord, out isRegistered);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsAccessoriesServiceRegistered()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // Accessory errors identify the record by its callback uri, so
                // ownedAccessoryRecord.callback is read while the error text is built.
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_APPLICATION, ownedAccessoryRecord.callback.uri, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Registers an accessories service with the device.
        /// </summary>
        public DeviceManagerResult RegisterAccessoriesService(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.RegisterAccessoriesService() executing for device " + Device.Address);

                var accessoriesManager = new AccessoriesManager()
                {
                    Device = this.Device
                };

                result = accessoriesManager.RegisterOwnedAccessory(ownedAccessoryRecord, out isRegistered);
                // Success is taken from isRegistered, overriding whatever the manager reported.
                result.Success = isRegistered;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.RegisterAccessoriesService()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_REGISTERING_ACCESSORIES, ownedAccessoryRecord.callback.uri, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Unregisters an accessories service from the device.
        /// </summary>
        public DeviceManagerResult UnregisterAccessoriesService(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.UnregisterAccessoriesService() executing for device " + Device.Address);

                var accessoriesManager = new AccessoriesManager()
                {
                    Device = this.Device
                };

                result = accessoriesManager.UnregisterOwnedAccessory(ownedAccessoryRecord, out isRegistered);
                // Inverted sense: the service counts as unregistered only when isRegistered comes
                // back false.
                result.Success = isRegistered == false;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UnregisterAccessoriesService()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_UNREGISTERING_ACCESSORIES, ownedAccessoryRecord.callback.uri, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that the authentication agent is registered.
        /// </summary>
        public DeviceManagerResult IsAuthenticationAgentRegistered(AuthenticationAgentRecord authenticationAgentRecord, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsAuthenticationAgentRegistered() executing for device " + Device.Address);

                // Authentication agents follow the same check, register and unregister trio
                // through an AuthenticationManager bound to Device.
                IAuthenticationManager authenticationManager = new AuthenticationManager()
                {
                    Device = this.Device
                };

                result = authenticationManager.IsAuthenticationRegistered(authenticationAgentRecord, out isRegistered);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsAuthenticationAgentRegistered()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // The detection error names the agent by its id. The register and unregister
                // errors below use its name.
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_APPLICATION, authenticationAgentRecord.id, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Registers the authentication agent for the device.
        /// </summary>
        public DeviceManagerResult RegisterAuthenticationAgent(AuthenticationAgentRecord authenticationAgentRecord, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.RegisterAuthenticationAgent() executing for device " + Device.Address);

                IAuthenticationManager authenticationManager = new AuthenticationManager()
                {
                    Device = this.Device
                };

                result = authenticationManager.RegisterAuthenticationAgent(authenticationAgentRecord, out isRegistered);
                // The out flag decides success, so a normal return that leaves the agent
                // unregistered is reported as a failure.
                result.Success = isRegistered;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.RegisterAuthenticationAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_REGISTERING_AUTHENTICATION, authenticationAgentRecord.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Unregisters the authentication agent from the device.
        /// </summary>
        public DeviceManagerResult UnregisterAuthenticationAgent(AuthenticationAgentRecord authenticationAgentRecord, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.UnregisterAuthenticationAgent() executing for device " + Device.Address);

                IAuthenticationManager AuthenticationManager = new AuthenticationManager()
                {
                    Device = this.Device
                };

                result = AuthenticationManager.UnregisterAuthenticationAgent(authenticationAgentRecord, out isRegistered);
                // Inverted: success means the authentication agent no longer appears registered.
                result.Success = isRegistered == false;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UnregisterAuthenticationAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_UNREGISTERING_AUTHENTICATION, authenticationAgentRecord.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that an authorization agent is registered with the device.
        /// </summary>
        public DeviceManagerResult IsAuthorizationAgentRegistered(ProxyConfiguration authorizationProxyConfiguration, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsAuthorizationAgentRegistered() executing for device " + Device.Address);

                // Authorization agents are keyed by a ProxyConfiguration, like quota, and go
                // through an AuthorizationManager bound to Device.
                IAuthorizationManager authorizationManager = new AuthorizationManager()
                {
                    Device = this.Device
                };

                // The detection result comes straight from the manager.
                result = authorizationManager.IsAuthorizationRegistered(authorizationProxyConfiguration, out isRegistered);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsAuthorizationAgentRegistered()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SERVICE, authorizationProxyConfiguration.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Registers an authorization agent with the device.
        /// </summary>
        public DeviceManagerResult RegisterAuthorizationAgent(ProxyConfiguration authorizationProxyConfiguration, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.RegisterAuthorizationAgent() executing for device " + Device.Address);

                IAuthorizationManager authorizationManager = new AuthorizationManager()
                {
                    Device = this.Device
                };

                result = authorizationManager.RegisterAuthorizationAgent(authorizationProxyConfiguration, out isRegistered);
                // Success mirrors isRegistered after the attempt.
                result.Success = isRegistered;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.RegisterAuthorizationAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_REGISTERING_AUTHORIZATION, authorizationProxyConfiguration.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Unregisters an authorization agent from the device.
        /// </summary>
        public DeviceManagerResult UnregisterAuthorizationAgent(ProxyConfiguration authorizationProxyConfiguration, out bool isRegistered)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.UnregisterAuthorizationAgent() executing for device " + Device.Address);

                IAuthorizationManager authorizationManager = new AuthorizationManager()
                {
                    Device = this.Device
                };

                result = authorizationManager.UnregisterAuthorizationAgent(authorizationProxyConfiguration, out isRegistered);
                // Inverted: isRegistered false after the call means the removal succeeded.
                result.Success = isRegistered == false;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UnregisterAuthorizationAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_UNREGISTERING_AUTHORIZATION, authorizationProxyConfiguration.name, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that a web service is running.
        /// </summary>
        public DeviceManagerResult IsServiceAvailable(string serviceUrl, out bool isAvailable)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isAvailable = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsServiceAvailable() executing for device " + Device.Address);

                // Unlike the other helpers, WebServiceHelper is not bound to Device. It probes the
                // given URL directly. The IsInitialized guard above still applies.
                IWebServiceHelper webServiceHelper = new WebServiceHelper();
                result = webServiceHelper.IsServiceAvailable(serviceUrl, out isAvailable);
                // Success is forced to true whenever the helper returns. Availability is therefore
                // read from isAvailable alone, and Success false means only that an exception
                // occurred.
                result.Success = true;
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsServiceAvailable()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // The message carries both the probed URL and the device Address.
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SERVICE, serviceUrl, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isAvailable = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that a certificate for https sessions has been installed.
        /// </summary>
        public DeviceManagerResult IsHttpsCertificateInstalled(string website, out bool isCertificateInstalled)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isCertificateInstalled = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsHttpsCertificateInstalled() executing for device " + Device.Address);

                // Certificate checks go through a CertificateManager bound to Device. This
                // overload identifies the certificate by the website it belongs to.
                ICertificateManager certificateManager = new CertificateManager()
                {
                    Device = this.Device
                };

                // Passed through unchanged, so Success and Error come from CertificateManager.
                result = certificateManager.IsHttpsCertificateInstalled(website, out isCertificateInstalled);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsHttpsCertificateInstalled()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_CERTIFICATE, website, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isCertificateInstalled = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that a certificate for https sessions has been installed.
        /// </summary>
        public DeviceManagerResult IsHttpsCertificateInstalled(X509Certificate2 x509Certificate2, out bool isCertificateInstalled)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isCertificateInstalled = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsHttpsCertificateInstalled() executing for device " + Device.Address);

                // The same check keyed by a certificate object instead of a site name. Error
                // messages refer to it by FriendlyName.
                ICertificateManager certificateManager = new CertificateManager()
                {
                    Device = this.Device
                };

                result = certificateManager.IsHttpsCertificateInstalled(x509Certificate2, out isCertificateInstalled);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsHttpsCertificateInstalled()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_CERTIFICATE, x509Certificate2.FriendlyName, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isCertificateInstalled = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a X509Certificate2 for a certain site via an 'https' call.  Ignores the server certificate.
        /// </summary>
        public DeviceManagerResult GetX509CertificateForSite(string website, out X509Certificate2 x509Certificate2)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                x509Certificate2 = null;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                // Fetches the certificate that the given website presents. The IsInitialized guard
                // still applies, because the manager is bound to this Device even though the
                // target is the site.
                this.Debug("DeviceManager.GetCertificateForSite() executing for website " + website);

                ICertificateManager certificateManager = new CertificateManager()
                {
                    Device = this.Device
                };

                // The fetched certificate goes out through the out parameter, and the manager's
                // result is returned as is.
                result = certificateManager.GetX509CertificateForSite(website, out x509Certificate2);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsHttpsCertificateInstalled()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // The message names only the website, without the device address, since the
                // failure concerns the remote site.
                result.Error = string.Format(GlobalResource.ERROR_GETTING_CERTIFICATE, website);
                result.Exception = ex;
                result.Success = false;
                x509Certificate2 = null;
            }

            return result;
        }

        /// <summary>
        /// Installs an x509 certificate to the device. 
        /// </summary>
        public DeviceManagerResult InstallX509Certificate(X509Certificate2 x509Certificate2, out bool certificateInstalled)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                certificateInstalled = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.InstallCertificate() executing for device " + Device.Address);

                ICertificateManager certificateManager = new CertificateManager()
                {
                    Device = this.Device
                };

                // The out flag reports whether the certificate is installed on the device once the
                // call completes.
                result = certificateManager.InstallX509Certificate(x509Certificate2, out certificateInstalled);
                // Success follows certificateInstalled, so an install that returns without the
                // certificate present is reported as a failure.
                result.Success = certificateInstalled;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.InstallCertificate()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // The certificate is named by FriendlyName in the message.
                result.Error = string.Format(GlobalResource.ERROR_INSTALLING_CERTIFICATE, x509Certificate2.FriendlyName, Device.Address);
                result.Exception = ex;
                result.Success = false;
                certificateInstalled = false;
            }

            return result;
        }

        /// <summary>
        /// Uninstalls an X509Certificate from the device.
        /// </summary>
        public DeviceManagerResult UninstallX509Certificate(X509Certificate2 x509Certificate2, out bool certificateInstalled)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                certificateInstalled = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.UninstallX509Certificate() executing for device " + Device.Address);

                ICertificateManager certificateManager = new CertificateManager()
                {
                    Device = this.Device
                };

                result = certificateManager.UninstallX509Certificate(x509Certificate2, out certificateInstalled);
                // Inverted: success means the certificate is no longer installed. For example, a
                // returned certificateInstalled false gives Success true.
                result.Success = certificateInstalled == false;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UninstallX509Certificate()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_UNINSTALLING_CERTIFICATE, x509Certificate2.FriendlyName, Device.Address);
                result.Exception = ex;
                result.Success = false;
                certificateInstalled = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a CustomerInfo object containing information about the customer.
        /// </summary>
        public DeviceManagerResult GetCustomerInfo(out CustomerInfo customerInfo)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                customerInfo = null;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.GetCustomerInfo() for device " + Device.Address);

                // Device information is read through an IDeviceInfo implementation bound to this
                // Device and created for each call.
                IDeviceInfo deviceInfoManager = new DeviceInfo()
                {
                    Device = this.Device
                };

                // Passed through: customerInfo and the result come straight from the device-info
                // implementation.
                result = deviceInfoManager.GetCustomerInfo(out customerInfo);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.GetCustomerInfo()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_GETTING_CUSTOMER_INFO, Device.Address);
                result.Exception = ex;
                result.Success = false;
                customerInfo = null;
            }

            return result;
        }

        /// <summary>
        /// Returns a ManufacturerInfo object containing information about the manufacturer.
        /// </summary>
        public DeviceManagerResult GetManufacturerInfo(out ManufacturerInfo manufacturerInfo)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                manufacturerInfo = null;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.GetManufacturerInfo() for device " + Device.Address);

                IDeviceInfo deviceInfoManager = new DeviceInfo()
                {
                    Device = this.Device
                };

                // Same path as GetCustomerInfo, returning the manufacturer record instead.
                result = deviceInfoManager.GetManufacturerInfo(out manufacturerInfo);

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.GetManufacturerInfo()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_GETTING_MANUFACTURER_INFO, Device.Address);
                result.Exception = ex;
                result.Success = false;
                manufacturerInfo = null;
            }

            return result;
        }

        /// <summary>
        /// Returns the device UI class (eg., Pillar, SAF 3 Flow, SAF 4.5 Flow, etc)
        /// </summary>
        public DeviceManagerResult GetDeviceUiClass(out DeviceUserInterface deviceUserInterface)
        {
            var result = new DeviceManagerResult();

            // There is no IsInitialized guard here. The guard inside GetUiAttributes covers this
            // call.
            try
            {
                this.Debug("DeviceManager.GetDeviceUiClass() for device " + Device.Address);

                IGetUiAttributesResult mfpGetUiAttributesResult;
                // The attributes come from GetUiAttributes. When that call fails, its out value is
                // null, so the loop below throws. The catch then reports Unknown with the new
                // exception, replacing the result from GetUiAttributes.
                result = GetUiAttributes(out mfpGetUiAttributesResult);
                // This empty default remains when no attribute matches, and the lookup below then
                // runs with it.
                var controlPanelId = "";

                foreach (var kvp in mfpGetUiAttributesResult.UiAttributesKvp)
                {
                    // The key is lowercased before comparing, so any casing of controlpanelid
                    // matches. The first match ends the scan. For example, key "ControlPanelID"
                    // with value "ABC" yields "abc".
                    if (kvp.key.ToLower().Equals("controlpanelid"))
                    {
                        controlPanelId = kvp.valueString.ToLower();
                        break;
                    }
                }

                // TryGetValue supplies both the outcome and the UI type. On a miss the out value
                // is the enum default, so it is set explicitly to Unknown below.
                result.Success = ControlPanelLookAndFeel.LookAndFeelDictionary.TryGetValue(controlPanelId, out deviceUserInterface);
                if (result.Success == false)
                {
                    deviceUserInterface = DeviceUserInterface.Unknown;
                    // A missing mapping is reported as a failure with the resource text. The
                    // exception field stays empty because nothing was thrown.
                    result.Error = GlobalResource.ERROR_DETECTING_USER_INTERFACE_TYPE;

                }

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.GetDeviceUiClass()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_USER_INTERFACE_TYPE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                deviceUserInterface = DeviceUserInterface.Unknown;
            }

            return result;
        }

        /// <summary>
        /// Returns the device ui attributes.
        /// </summary>
        public DeviceManagerResult GetUiAttributes(out IGetUiAttributesResult getUiAttributesResult)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                getUiAttributesResult = null;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.GetUiAttributes() for device " + Device.Address);

                var userInterfaceHelper = new UserInterfaceHelper();
                // A UI configuration proxy is built for the device for this call.
                // UserInterfaceHelper reads the attributes through it.
                var uiConfigurationProxy = DeviceProxy.GetUiConfigurationProxy(Device);
                getUiAttributesResult = userInterfaceHelper.GetUiAttributes(uiConfigurationProxy);
                // Success means the helper returned without throwing. It says nothing about which
                // attributes the device supplied.
                result.Success = true;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.GetUiAttributes()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_UI_ATTRIBUTES, Device.Address);
                result.Exception = ex;
                result.Success = false;
                getUiAttributesResult = null;

            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that the device has an LCD touch panel.
        /// </summary>
        public DeviceManagerResult DoesDeviceHaveTouchDisplay(out bool deviceHasTouchDisplay)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                deviceHasTouchDisplay = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.GetUiAttributes() for device " + Device.Address);

                var userInterfaceHelper = new UserInterfaceHelper();
                // The same proxy is used for the touch check. The helper decides from the device's
                // UI configuration whether a touch display exists.
                var uiConfigurationProxy = DeviceProxy.GetUiConfigurationProxy(Device);
                deviceHasTouchDisplay = userInterfaceHelper.DeviceHasTouchDisplay(uiConfigurationProxy);
                // A false answer still counts as success. Only an exception makes Success false,
                // so the flag means "has no touch display", not "unknown".
                result.Success = true;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.DoesDeviceHaveTouchDisplay()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_TOUCH_UI, Device.Address);
                result.Exception = ex;
                result.Success = false;
                deviceHasTouchDisplay = false;

            }

            return result;
        }

        /// <summary>
        /// Returns a DeviceType value (eg. MFP or SCANNER) for the device.
        /// </summary>
        public DeviceManagerResult GetDeviceType(out Enum.DeviceType deviceType)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                deviceType = Enum.DeviceType.Unknown;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.GetDeviceType() for device " + Device.Address);

                var serviceDiscoveryHelper = new ServiceDiscoveryHelper();
                // Discovery is queried by Device.Address alone, even when only a Hostname was
                // provided.
                deviceType = serviceDiscoveryHelper.GetDeviceType(Device.Address);
                // Success is tied to the answer. A discovery that returns Unknown reports failure
                // without any error text or exception.
                result.Success = deviceType != Enum.DeviceType.Unknown;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.GetDeviceType()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_DEVICE_TYPE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                deviceType = Enum.DeviceType.Unknown;

            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that the device support the job type Scan.
        /// </summary>
        public DeviceManagerResult DoesDeviceSupportScan(out bool scanIsSupported)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                scanIsSupported = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.DoesDeviceSupportScan is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.DoesDeviceSupportScan() for device " + Device.Address);

                var serviceDiscoveryHelper = new ServiceDiscoveryHelper();
                // Discovery by Device.Address decides scan support. A false result is an answer,
                // not a failure.
                scanIsSupported = serviceDiscoveryHelper.DoesDeviceSupportScan(Device.Address);
                // Success is true whenever the helper returns, so Success and scanIsSupported must
                // be read together.
                result.Success = true;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.DoesDeviceSupportScan()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SCAN_SUPPORT, Device.Address);
                result.Exception = ex;
                result.Success = false;
                scanIsSupported = false;
            }

            return result;
        }

        /// <summary>
        /// Does the device support exposing its 'set homscreen' REST interface?
        /// </summary>
        public DeviceManagerResult DoesDeviceSupportSetHomescreenMessage(out bool setHomescreenIsSupported)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                setHomescreenIsSupported = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.DoesDeviceSupportSetHomescreenMessage is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.DoesDeviceSupportSetHomescreenMessage() for device " + Device.Address);

                var serviceDiscoveryHelper = new ServiceDiscoveryHelper();
                // Same discovery path as the scan check, asking whether the set-homescreen
                // interface is exposed.
                setHomescreenIsSupported = serviceDiscoveryHelper.DoesDeviceSupportSetHomescreenMessage(Device.Address);
                result.Success = true;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.DoesDeviceSupportSetHomescreenMessage()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SET_HOMESCREEN_MESSAGE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                setHomescreenIsSupported = false;
            }

            return result;
        }

        /// <summary>
        /// Returns a bool indicating that the callback agent is registered.
        /// </summary>
        public DeviceManagerResult IsCallbackAgentRegistered(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            var result = new DeviceManagerResult();

            if (!IsInitialized)
            {
                isRegistered = false;
                result.Success = false;
                result.Error = GlobalResource.DEVICE_INCOMPLETE;
                this.Error("DeviceManager.IsInitialized is false");
                return result;
            }

            try
            {
                this.Debug("DeviceManager.IsCallbackAgentRegistered() executing for device " + Device.Address);

                // Callback agents are managed through a CallbackAgentManager bound to Device. Its
                // methods take the out flag first and the configuration second.
                ICallbackAgentManager callbackAgentManager = new CallbackAgentManager()
                {
                    Device = this.Device
                };

                // The check's result is passed through from the manager.
                result = callbackAgentManager.IsCallbackAgentRegistered(out isRegistered, callbackAgentConfig);
            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.IsCallbackAgentRegistered()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                // The detecting-service text is formatted here with only the device Address.
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SERVICE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Registers the callback agent for the device.
        /// </summary>
        public DeviceManagerResult RegisterCallbackAgent(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            var result = new DeviceManagerResult();

            // Unlike most operations, no IsInitialized guard comes first. The call proceeds with
            // whatever Device holds and relies on the catch for any failure.
            try
            {
                this.Debug("DeviceManager.RegisterCallbackAgent executing for device " + Device.Address);

                ICallbackAgentManager callbackAgentManager = new CallbackAgentManager()
                {
                    Device = this.Device
                };

                // The manager's returned result is not kept. The outcome reaches the caller only
                // through isRegistered.
                callbackAgentManager.RegisterCallbackAgent(out isRegistered, callbackAgentConfig);
                // Success mirrors the out flag. A plain false leaves Error empty, because no
                // exception was raised.
                result.Success = isRegistered;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.RegisterCallbackAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SERVICE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isRegistered = false;
            }

            return result;
        }

        /// <summary>
        /// Unregisters the callback agent from the device.
        /// </summary>
        public DeviceManagerResult UnregisterCallbackAgent(out bool isUnregistered, CallbackAgentConfiguration callbackAgentConfig)
        {
            var result = new DeviceManagerResult();

            try
            {
                this.Debug("DeviceManager.UnregisterCallbackAgent executing for device " + Device.Address);

                ICallbackAgentManager callbackAgentManager = new CallbackAgentManager()
                {
                    Device = this.Device
                };

                // The out flag here reports the removal itself, so true means the agent was
                // unregistered.
                callbackAgentManager.UnregisterCallbackAgent(out isUnregistered, callbackAgentConfig);
                // The sense is the opposite of the other Unregister methods, whose flag reports
                // what remains registered. Here true gives Success true.
                result.Success = isUnregistered;

            }
            catch (Exception ex)
            {
                this.Error("Exception caught in DeviceManager.UnregisterCallbackAgent()");
                this.Error(ex.Message);
                this.Error(ex.StackTrace);
                result.Error = string.Format(GlobalResource.ERROR_DETECTING_SERVICE, Device.Address);
                result.Exception = ex;
                result.Success = false;
                isUnregistered = false;
            }

            return result;
        }

        /// <summary>
        /// Static, so every instance and the single static callback share it. It works as a set of
        /// hosts whose certificate errors are accepted, with keys compared ignoring case. The class
        /// only ever adds entries, so once any manager registers a host it stays accepted for the
        /// rest of the process.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, bool> DeviceHosts =
            new System.Collections.Concurrent.ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Applied to every HttpWebRequest connection in the process once Initialize has subscribed
        /// it. It returns true to accept the server certificate and false to make the connection
        /// fail.
        /// </summary>
        private static bool RemoteCertificateValidate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A certificate that passes standard validation is accepted for any host, registered
            // or not.
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            // Only an HttpWebRequest sender exposes the request URI. For any other sender, "as"
            // yields null and the null-conditional below makes the result false.
            var request = sender as HttpWebRequest;
            // Uri.Host wraps IPv6 literals in brackets, so they are trimmed before lookup to match
            // an address stored without them. For example, a request whose Host is "[x]" is looked
            // up as "x". An unregistered host returns false.
            return request?.RequestUri != null && DeviceHosts.ContainsKey(request.RequestUri.Host.Trim('[', ']'));
        }


        /// <summary>
        /// The logging wrappers check for a null Logger, so every operation above can log without
        /// testing for one itself.
        /// </summary>
        private void Debug(string msg)
        {
            if (Logger != null)
            {
                Logger.Debug(msg);
            }
        }

        /// <summary>
        /// Same null-check wrapper for warnings.
        /// </summary>
        private void Warn(string msg)
        {
            if (Logger != null)
            {
                Logger.Warn(msg);
            }
        }

        /// <summary>
        /// Same wrapper for errors. Every catch block above passes the message and then the stack
        /// trace through it as separate entries.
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
