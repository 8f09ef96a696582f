/*
 * Registers and unregisters a device's OXPd services (home screen button, statistics, quota,
 * authentication, authorization, accessories and callback agent), queries their registration state
 * and installs or removes device certificates. Each public operation builds its own Device and
 * DeviceManager, either directly or through ServiceRegistrantHandler. It then fills a default
 * record from OxpdRecordProvider with a mostly fixed id, a server context and web resource URIs,
 * and passes that record to the device call. Each register/unregister pair shares one private
 * Handle* method and differs only in the RegFunc delegate passed in, so both directions send the
 * same record. Results are copied into LastError and Exception and logged through LogResult, and
 * successful Is*Registered queries cache their answer in the matching boolean property.
 */
namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    using System;
    using System.Security.Cryptography.X509Certificates;
    using System.Web;

    using ElteLix.Mfp.Utils.Oxpd.Implementation;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Hp.Deployment.App_GlobalResources;
    using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
    using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    using ElteLix.Mfp.Utils.Oxpd.Enum;

    using OXPd.Common;
    using OXPd.Service.Accessories;
    using OXPd.Service.Authentication;
    using OXPd.Service.Authorization;
    using OXPd.Service.Statistics;
    using OXPd.Service.UIConfiguration;

    using Evritro.Image.Utils.Enums;
    using Evritro.Image.Utils.Implementation;
    using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

    using mps.client.mfp.deployment.common.Interface;

    using Newtonsoft.Json.Linq;

    /// <summary>
    /// This class standardizes the service-registrant flow.
    /// 
    /// It handles certain constraints such as the proper way to
    /// construct uri's for the deployment services versus the
    /// evritro secure assets.
    /// </summary>
    public class OxpdServiceRegistrant: IOxpdServiceRegistrant
    {
        /// <summary>
        /// Used for this class's own deployment logs, and wrapped into the loggers handed to
        /// DeviceManager and the image provider when EnableOxpdUtilsLogging is on.
        /// </summary>
        private readonly ILogProvider _logger;

        /// <summary>
        /// Supplies the device address and login, DeviceId, CustomerId, workflow, card reader JSON,
        /// home screen texts and SecureAssetToken. These are read at each call, not captured in the
        /// constructor.
        /// </summary>
        private readonly IHpDeviceSetupDetails _hpDeviceSetupDetails;

        private readonly IWebServiceEnvironment _webServiceEnvironment;

        /// <summary>
        /// Supplies the auth session page address and the authentication, authorization and
        /// device-authentication base addresses written into the records.
        /// </summary>
        private readonly IAuthServiceEnvironment _authServiceEnvironment;

        private readonly IAccessoriesEnvironment _accessoriesEnvironment;

        private readonly IStatisticsEnvironment _statisticsEnvironment;

        private readonly ICertificateProvider _certificateProvider;

        /// <summary>
        /// Consulted for the customer's secure-print-only flag only when the local HpSettings value
        /// is null.
        /// </summary>
        private readonly ISecurePrinterSettings _securePrinterSettings;
        
        /// <summary>
        /// Common shape of every register/unregister device call, letting one Handle* method serve
        /// both directions. It is a custom delegate because the registration flag comes back
        /// through an out parameter, which the built-in Func types cannot express.
        /// </summary>
        private delegate DeviceManagerResult RegFunc<RecordType>(DeviceManager dm, RecordType record, out bool isRegistered);
        
        #region Properties
        
        /// <summary>
        /// _isPrintReleaseRegistered
        /// :)
        /// </summary>
        public bool PrintReleaseRegistered { get; set; }

        /// <summary>
        /// _isStatisticsServiceRegistered
        /// :)
        /// </summary>
        public bool StatisticsServiceRegistered { get; set; }

        /// <summary>
        /// _isQuotaServiceRegistered
        /// :)
        /// </summary>
        public bool QuotaServiceRegistered { get; set; }

        /// <summary>
        /// _isAccessoriesServiceRegistered
        /// :)
        /// </summary>
        public bool AccessoriesServiceRegistered { get; set; }

        /// <summary>
        /// _isAuthenticationServiceRegistered
        /// :)
        /// </summary>
        public bool AuthenticationServiceRegistered { get; set; }

        /// <summary>
        /// _isAuthorizationServiceRegistered
        /// :)
        /// </summary>
        public bool AuthorizationServiceRegistered { get; set; }

        public string DeviceModel { get; set; }

        public string DeviceFirmware { get; set; }

        /// <summary>
        /// Error text of the most recent device result or failed handler initialization. The early
        /// returns for UI3 devices, skipped quota and secure-only print leave it unchanged.
        /// </summary>
        public string LastError { get; set; }

        /// <summary>
        /// Exception paired with LastError and set at the same points, so the two always describe
        /// the same outcome.
        /// </summary>
        public Exception Exception { get; set; }

        #endregion

        /// <summary>
        /// Only stores the dependencies. No device is contacted and nothing is validated here, so a
        /// missing dependency first shows up when an operation uses it.
        /// </summary>
        public OxpdServiceRegistrant(ILogProvider logger, IHpDeviceSetupDetails hpDeviceSetupDetails, IWebServiceEnvironment webServiceEnvironment, IAuthServiceEnvironment authServiceEnvironment, IAccessoriesEnvironment accessoriesEnvironment, IStatisticsEnvironment statisticsEnvironment, ICertificateProvider certificateProvider, ISecurePrinterSettings securePrinterSettings)
        {
            _logger = logger;
            _hpDeviceSetupDetails = hpDeviceSetupDetails;
            _webServiceEnvironment = webServiceEnvironment;
            _authServiceEnvironment = authServiceEnvironment;
            _accessoriesEnvironment = accessoriesEnvironment;
            _statisticsEnvironment = statisticsEnvironment;
            _certificateProvider = certificateProvider;
            _securePrinterSettings = securePrinterSettings;
        }
        
        /// <summary>
        /// Asks the device, through a fresh DeviceManager with the configured credentials, for the
        /// certificate it presents for url. A failure is reflected only in LastError and Exception;
        /// nothing is written through LogResult.
        /// </summary>
        public X509Certificate2 GetX509Certificate2ForSite(string url)
        {
            var device = new Device
            {
                Address = _hpDeviceSetupDetails.DeviceAddress,
                Password = _hpDeviceSetupDetails.DevicePassword,
                Username = _hpDeviceSetupDetails.DeviceUsername
            };

            // HpSettings is loaded fresh on every call; here only EnableOxpdUtilsLogging matters,
            // and it switches on DeviceManager's own logging through the deployment logger.
            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            X509Certificate2 cert;
            var result = deviceManager.GetX509CertificateForSite(url, out cert);

            this.LastError = result.Error;
            this.Exception = result.Exception;
            
            return cert;
        }
        
        /// <summary>
        /// Installs the required certificate set; any thumbprints passed are ignored when
        /// installing.
        /// </summary>
        public bool InstallCertificates(string[] thumbprints = null)
        {
            return InstallUninstallCertificates(true, thumbprints);
        }

        /// <summary>
        /// With thumbprints, first removes each listed certificate and then the required set;
        /// without thumbprints, only the required set is removed.
        /// </summary>
        public bool UninstallCertificates(string[] thumbprints = null)
        {
            return InstallUninstallCertificates(false, thumbprints);
        }

        private bool InstallUninstallCertificates(bool isInstall, string[] thumbprints = null)
        {
            string methodName = isInstall ? "InstallCertificates" : "UninstallCertificates";

            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");
            var device = new Device
            {
                Address = _hpDeviceSetupDetails.DeviceAddress,
                Password = _hpDeviceSetupDetails.DevicePassword,
                Username = _hpDeviceSetupDetails.DeviceUsername
            };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            // The installer works through this method's DeviceManager, so its device calls use the
            // same credentials and the same logging choice.
            var certInstaller = new HpCertificateInstaller(_logger, deviceManager, this._certificateProvider);

            DeviceManagerResult result;

            // Thumbprints are processed in order, and the first failure returns false at once,
            // skipping the later thumbprints and the required-set removal. For example, with three
            // thumbprints where the second fails, only the first is removed. An empty array runs
            // no iterations and goes straight to the required set.
            if (!isInstall && thumbprints != null)   // uninstall specific certificate
            {
                foreach (string thumbprint in thumbprints)
                {
                    result = certInstaller.UninstallCertificate(thumbprint);
                    if (!result.Success)
                    {
                        this.LastError = result.Error;
                        this.Exception = result.Exception;
                        return false;
                    }
                }
            }

            // install or uninstall the required certificate(s)
            result = isInstall ? certInstaller.InstallRequiredCertificates() : certInstaller.UninstallRequiredCertificates();
            // LastError and Exception reflect only this final call, because successful specific
            // uninstalls above never set them.
            this.LastError = result.Error;
            this.Exception = result.Exception;

            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            return result.Success;
        }


        /// <summary>
        /// Checks whether the home screen button application exists by looking up a record with the
        /// same fixed id that HandleTopLevelButton registers.
        /// </summary>
        public DeviceManagerResult IsPrintReleaseRegistered(out bool isRegistered)
        {
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".IsPrintReleaseRegistered]");

            var device = new Device
                             {
                                 Address = _hpDeviceSetupDetails.DeviceAddress,
                                 Password = _hpDeviceSetupDetails.DevicePassword,
                                 Username = _hpDeviceSetupDetails.DeviceUsername
                             };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }
            
            // The default record is used here only to carry the fixed id into
            // IsApplicationInstalled; no icon, title or URI is prepared for a lookup.
            var topLevelButtonRecord = new OxpdRecordProvider(_logger).GetDefaultTopLevelButtonRecord();
            // Must equal the id assigned in HandleTopLevelButton; if the two differ, this query
            // reports the button as absent even after a successful registration.
            topLevelButtonRecord.id = "753cc4a6-6313-439d-912c-d5328b89f13b";

            var result = deviceManager.IsApplicationInstalled(topLevelButtonRecord, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            // PrintReleaseRegistered is cached only on a successful query, so a failed query keeps
            // the previous value.
            if (result.Success)
            {
                this.PrintReleaseRegistered = isRegistered;
            }
            
            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + ".IsPrintReleaseRegistered]");

            return result;
        }

        public bool RegisterTopLevelButton()
        {
            // Registration passes true as InstallApplication's third argument; unregistration uses
            // UninstallApplication with the same fully built record.
            return HandleTopLevelButton(true, (DeviceManager dm, TopLevelButtonRecord record, out bool isRegistered) => dm.InstallApplication(record, out isRegistered, true));
        }

        public bool UnregisterTopLevelButton()
        {
            return HandleTopLevelButton(false, (DeviceManager dm, TopLevelButtonRecord record, out bool isRegistered) => dm.UninstallApplication(record, out isRegistered));
        }

        /// <summary>
        /// Builds the home screen button record and applies regFunc. ServiceRegistrantHandler
        /// prepares the Device, DeviceManager and ServerContextId. The record then receives a
        /// brand-specific icon from the device's UI attributes, the configured title and
        /// description, the fixed id, the auth session page as its web application and the initial
        /// post query string.
        /// </summary>
        private bool HandleTopLevelButton(bool isRegistration, RegFunc<TopLevelButtonRecord> regFunc)
        {
            string methodName = isRegistration ? "RegisterTopLevelButton" : "UnregisterTopLevelButton";

            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");
            var serviceRegistrantManager = new ServiceRegistrantHandler(_hpDeviceSetupDetails, _logger, methodName, isRegistration);

            // When the handler cannot initialize, its LastError and Exception are copied here and
            // the method returns true without further device calls.
            if (!serviceRegistrantManager.InitializeService())
            {
                this.LastError = serviceRegistrantManager.LastError;
                this.Exception = serviceRegistrantManager.Exception;
                return true;
            }

            bool isRegistered;

            var topLevelButtonRecord = new OxpdRecordProvider(_logger).GetDefaultTopLevelButtonRecord();

            // If the UI attributes cannot be read or come back null, the record keeps the default
            // icon from OxpdRecordProvider.
            var getUiResult = serviceRegistrantManager.DeviceManager.GetUiAttributes(out var uiAttributesRecord);
            if (getUiResult.Success && uiAttributesRecord != null)
            {
                Brand brand = Brand.HP;
                // The skin name is matched case-insensitively by lowering it first. A skin
                // containing "evritro" or "beacon" gets the Evritro icons; anything else,
                // including no skin, gets the HP icons.
                if (!string.IsNullOrEmpty(_webServiceEnvironment.BrandingSkin))
                {
                    string login = _webServiceEnvironment.BrandingSkin.ToLower();
                    if (login.Contains("evritro") || login.Contains("beacon"))
                    {
                        brand = Brand.Evritro;
                    }
                }

                // The image provider receives a logger only when EnableOxpdUtilsLogging is set;
                // otherwise null is passed.
                EvritroImageUtilsDeploymentLogger imageUtilsDeploymentLogger = null;
                var hpSettings = new HpSettings();
                hpSettings.InitializeHpSettings();
                if (hpSettings.EnableOxpdUtilsLogging)
                {
                    imageUtilsDeploymentLogger = new EvritroImageUtilsDeploymentLogger(_logger);
                }

                var base64EncodedImageProvider = new Base64EncodedImageProvider(imageUtilsDeploymentLogger, brand);
                var iconResult = base64EncodedImageProvider.GetHomeScreenIconByTypeAsByteArray(uiAttributesRecord.UiAttributesKvp, out byte[] icon);
                // An unsuccessful lookup or a null byte array keeps the default icon instead of
                // clearing it.
                if (iconResult.Success && icon != null)
                {                    
                    topLevelButtonRecord.icon = icon;
                }
            }

            // Overrides the title and description only when the setup details supply non-empty
            // texts.
            SetTopLevelButtonNameAndDescription(topLevelButtonRecord);

            // This is the same value IsPrintReleaseRegistered looks up.
            topLevelButtonRecord.id = "753cc4a6-6313-439d-912c-d5328b89f13b";   // statically define record id

            var initialPostQueryFormatString = this.GetInitialPostQueryFormatString(serviceRegistrantManager);
            // The button's page is the auth session address with IsButtonMode=true, while the
            // authentication prompt uses the same address with IsAuthMode=true.
            var authSessionUri = this.BuildAuthWebUri("?IsButtonMode=true");                                    

            this.SetupWebResource(topLevelButtonRecord.browserTarget.webApplication, authSessionUri);

            topLevelButtonRecord.browserTarget.initialPostQueryFormatString = initialPostQueryFormatString;
            
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "] Setting pull print app URL to: " + topLevelButtonRecord.browserTarget.webApplication.uri);
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "] Setting pull print IPQFS to: " + initialPostQueryFormatString);

            // The same prepared record is passed whether installing or uninstalling; only regFunc
            // differs.
            DeviceManagerResult result = regFunc(serviceRegistrantManager.DeviceManager, topLevelButtonRecord, out isRegistered);            
            this.LastError = result.Error;
            this.Exception = result.Exception;
            
            LogResult(serviceRegistrantManager.Device, result, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            return result.Success;
        }

        #region Statistics


        /// <summary>
        /// Looks up the statistics agent by the fixed id also used by HandleStatisticsService. This
        /// lookup record gets no serverContextId or service address.
        /// </summary>
        public DeviceManagerResult IsStatisticsRegistered(out bool isRegistered)
        {
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".IsStatisticsRegistered]");
            
            var device = new Device
                             {
                                 Address = _hpDeviceSetupDetails.DeviceAddress,
                                 Password = _hpDeviceSetupDetails.DevicePassword,
                                 Username = _hpDeviceSetupDetails.DeviceUsername
                             };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            var statisticsAgentRecord = new OxpdRecordProvider(_logger).GetDefaultStatisticsRecord();
            statisticsAgentRecord.id = "a4d0db94-23e4-43a1-a104-99eaafe06ef1";
            
            var result = deviceManager.IsStatisticsRegistered(statisticsAgentRecord, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            if (result.Success)
            {
                this.StatisticsServiceRegistered = isRegistered;
            }
            
            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + ".IsStatisticsRegistered]");

            return result;
        }

        public bool RegisterStatistics()
        {
            return HandleStatisticsService(true, (DeviceManager dm, StatisticsAgentRecord record, out bool isRegistered) => dm.RegisterStatisticsAgent(record, out isRegistered));
        }

        public bool UnregisterStatistics()
        {
            return HandleStatisticsService(false, (DeviceManager dm, StatisticsAgentRecord record, out bool isRegistered) => dm.UnregisterStatisticsAgent(record, out isRegistered));
        }

        /// <summary>
        /// Builds the statistics agent record from the fixed id, the handler's ServerContextId, and
        /// the statistics service address with optional credentials, then applies regFunc.
        /// StatisticsServiceRegistered is not updated here; only IsStatisticsRegistered sets it.
        /// </summary>
        private bool HandleStatisticsService(bool isRegistration, RegFunc<StatisticsAgentRecord> regFunc)
        {
            string methodName = isRegistration ? "RegisterStatistics" : "UnregisterStatistics";
            
            var serviceRegistrantManager = new ServiceRegistrantHandler(_hpDeviceSetupDetails, _logger, methodName, isRegistration);

            // Same early return as the other default-initialized handlers: the handler's error
            // details are copied and true is returned.
            if (!serviceRegistrantManager.InitializeService())
            {
                this.LastError = serviceRegistrantManager.LastError;
                this.Exception = serviceRegistrantManager.Exception;
                return true;
            }
            
            // Create the statistics record we want to register
            var statisticsAgentRecord = new OxpdRecordProvider(_logger).GetDefaultStatisticsRecord();
            statisticsAgentRecord.id = "a4d0db94-23e4-43a1-a104-99eaafe06ef1";
            statisticsAgentRecord.serverContextId = serviceRegistrantManager.ServerContextId;
            
            // Sets the agent URI and adds credentials only when both DeviceId and SecureAssetToken
            // are present.
            SetupWebResource(statisticsAgentRecord.statisticsAgent,_statisticsEnvironment.StatisticsServiceAddress);

            bool isRegistered;
            var result = regFunc(serviceRegistrantManager.DeviceManager, statisticsAgentRecord, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;
            
            LogResult(serviceRegistrantManager.Device, result, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            return result.Success;
        }

        #endregion

        #region Quota
        /// <summary>
        /// Registers the quota agent only on devices that report scan support and a UI class other
        /// than UI3. Otherwise it returns true without sending a record, and LastError and
        /// Exception stay as they were.
        /// </summary>
        public bool RegisterQuota()
        {
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".RegisterQuota]");
            var device = new Device
                             {
                                 Address = _hpDeviceSetupDetails.DeviceAddress, 
                                 Password = _hpDeviceSetupDetails.DevicePassword,
                                 Username = _hpDeviceSetupDetails.DeviceUsername
                             };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            DeviceUserInterface uiClass;
            deviceManager.GetDeviceUiClass(out uiClass);
            bool scanAvailable;
            deviceManager.DoesDeviceSupportScan(out scanAvailable);

            // Example: a UI3 device, or any device reporting no scan support, leaves here with
            // true before a quota record is built.
            if(uiClass == DeviceUserInterface.UI3 || !scanAvailable)
                return true;

            var quotaProxyConfiguration = new OxpdRecordProvider(_logger).GetDefaultQuotaProxyConfiguration();
            // Register and unregister both use this id, so they address the same quota record.
            quotaProxyConfiguration.id = "c4f4b3d6-bd62-490d-ab78-0aa699975dcc8";
            // Quota uses the device's DeviceId as server context, because this path never creates
            // a ServiceRegistrantHandler and so has no ServerContextId.
            quotaProxyConfiguration.serverContextId = _hpDeviceSetupDetails.DeviceId;

            bool isRegistered;
            var result = deviceManager.RegisterQuotaAgent(quotaProxyConfiguration, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;
                      

            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + ".RegisterQuota]");

            return result.Success;
        }

        /// <summary>
        /// Mirrors RegisterQuota with the same skip conditions, id and server context, so it
        /// removes the record RegisterQuota would have added.
        /// </summary>
        public bool UnregisterQuota()
        {
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".UnregisterQuota]");

            var device = new Device
                             {
                                 Address = _hpDeviceSetupDetails.DeviceAddress, 
                                 Password = _hpDeviceSetupDetails.DevicePassword,
                                 Username = _hpDeviceSetupDetails.DeviceUsername
                             };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            DeviceUserInterface uiClass;
            deviceManager.GetDeviceUiClass(out uiClass);
            bool scanAvailable;
            deviceManager.DoesDeviceSupportScan(out scanAvailable);

            if(uiClass == DeviceUserInterface.UI3 || !scanAvailable)
                return true;

            var quotaProxyConfiguration = new OxpdRecordProvider(_logger).GetDefaultQuotaProxyConfiguration();
            quotaProxyConfiguration.id = "c4f4b3d6-bd62-490d-ab78-0aa699975dcc8";
            quotaProxyConfiguration.serverContextId = _hpDeviceSetupDetails.DeviceId;
            
            bool isRegistered;
            var result = deviceManager.UnregisterQuotaAgent(quotaProxyConfiguration, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + ".UnregisterQuota]");

            return result.Success;
        }
        #endregion

        #region Authentication
        /// <summary>
        /// Reports whether the authentication agent is registered. The UI class is read first with
        /// up to five attempts. UI3 devices get a successful result carrying the not-supported
        /// message and isRegistered false, without an agent query.
        /// </summary>
        public DeviceManagerResult IsAuthenticationRegistered(out bool isRegistered)
        {
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".IsAuthenticationRegistered]");

            var device = new Device
                             {
                                 Address = _hpDeviceSetupDetails.DeviceAddress, 
                                 Password = _hpDeviceSetupDetails.DevicePassword,
                                 Username = _hpDeviceSetupDetails.DeviceUsername
                             };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            DeviceUserInterface uiClass;
            // try up to 5 times
            int count = 0;
            DeviceManagerResult result;
            // Trace: if attempt one fails and attempt two succeeds, the loop ends with count 2 and
            // the device's class. If all five attempts fail, count reaches 5, uiClass is set to
            // UI2 and the error is logged, so the agent query still runs.
            do
            {
                result = deviceManager.GetDeviceUiClass(out uiClass);
                count++;

                if (count == 5)
                {
                    _logger.Deployment.LogError(Vendor.HP, $"[{nameof(OxpdServiceRegistrant)}.IsAuthenticationRegistered] {_hpDeviceSetupDetails.DeviceAddress} error getting UI Class, setting default.");
                    uiClass = DeviceUserInterface.UI2;
                }
            }
            while (!result.Success && count < 5);

            bool scanAvailable;
            deviceManager.DoesDeviceSupportScan(out scanAvailable);
            // The UI3 early return leaves LastError, Exception and AuthenticationServiceRegistered
            // untouched; the not-supported text travels only in the returned result.
            if (uiClass == DeviceUserInterface.UI3)
            {
                isRegistered = false;
                return new DeviceManagerResult()
                {
                    Success = true,
                    Error = GlobalResource.AUTH_AGENT_NOT_SUPPORTED
                };
            }

            var authenticationAgentRecord = new OxpdRecordProvider(_logger).GetDefaultAuthenticationAgentRecord();
            // Same fixed id as HandleAuthenticationService uses, so the query and the registration
            // address one record.
            authenticationAgentRecord.id = "e3e11a81-1c4b-47f1-87f5-4195382694f8";

            result = deviceManager.IsAuthenticationAgentRegistered(authenticationAgentRecord, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            if (result.Success)
            {
                this.AuthenticationServiceRegistered = isRegistered;
            }
            
            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + ".IsAuthenticationRegistered]");

            return result;
        }

        public bool RegisterAuthentication()
        {
            return HandleAuthenticationService(true, (DeviceManager dm, AuthenticationAgentRecord record, out bool isRegistered) => dm.RegisterAuthenticationAgent(record, out isRegistered));
        }

        public bool UnregisterAuthentication()
        {
            return HandleAuthenticationService(false, (DeviceManager dm, AuthenticationAgentRecord record, out bool isRegistered) => dm.UnregisterAuthenticationAgent(record, out isRegistered));
        }
        
        /// <summary>
        /// Builds the authentication agent record, which carries two web resources. The first is
        /// the user prompt page: the auth session address with IsAuthMode=true plus the initial
        /// post query string. The second is the authentication agent service address. Both pass
        /// through SetupWebResource, so both receive the same DeviceId and SecureAssetToken
        /// credentials when present.
        /// </summary>
        private bool HandleAuthenticationService(bool isRegistration, RegFunc<AuthenticationAgentRecord> regFunc)
        {
            string methodName = isRegistration ? "RegisterAuthentication" : "UnregisterAuthentication";     

            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");
            var serviceRegistrantManager = new ServiceRegistrantHandler(_hpDeviceSetupDetails, _logger, methodName, isRegistration);

            if (!serviceRegistrantManager.InitializeService())
            {
                this.LastError = serviceRegistrantManager.LastError;
                this.Exception = serviceRegistrantManager.Exception;
                return true;
            }

            var authRecord = new OxpdRecordProvider(_logger).GetDefaultAuthenticationAgentRecord();
            authRecord.id = "e3e11a81-1c4b-47f1-87f5-4195382694f8";
            // This is the same ServerContextId that GetInitialPostQueryFormatString embeds in the
            // prompt's post query string.
            authRecord.serverContextId = serviceRegistrantManager.ServerContextId;

            var authSessionUri = this.BuildAuthWebUri("?IsAuthMode=true");
            
            this.SetupWebResource(authRecord.userPromptTarget.webApplication, authSessionUri);

            var initialPostQueryFormatString = this.GetInitialPostQueryFormatString(serviceRegistrantManager);
            
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "] Setting auth app URL to: " + authSessionUri);
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "] Setting auth app URL IPQFS to: " + initialPostQueryFormatString);

            authRecord.userPromptTarget.initialPostQueryFormatString = initialPostQueryFormatString;
            
            var authnAgentUri = this._authServiceEnvironment.AuthenticationServiceAddress;

            this.SetupWebResource(authRecord.authenticationAgent, authnAgentUri);

            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "] for device " + _hpDeviceSetupDetails.DeviceId + ", calling " + nameof(OxpdServiceRegistrant) + ".RegisterAuthenticationAgent()");

            bool isRegistered;
            var result = regFunc(serviceRegistrantManager.DeviceManager, authRecord, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;
            
            LogResult(serviceRegistrantManager.Device, result, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            return result.Success;
        }
        #endregion

        #region Authorization

        /// <summary>
        /// BEWARE - errors encountered during the Authorization retrieval will
        /// be reported back as "Registered = true"
        /// </summary>
        /// <param name="isRegistered"></param>
        /// <returns></returns>
        public DeviceManagerResult IsAuthorizationRegistered(out bool isRegistered)
        {
            // Uses the same UI class retry and UI3 early return as IsAuthenticationRegistered,
            // then queries the authorization proxy by the fixed id that HandleAuthorizationService
            // registers.
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".IsAuthorizationRegistered]");

            var device = new Device
                             {
                                 Address = _hpDeviceSetupDetails.DeviceAddress, 
                                 Password = _hpDeviceSetupDetails.DevicePassword,
                                 Username = _hpDeviceSetupDetails.DeviceUsername
                             };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }
            
            DeviceUserInterface uiClass;
            // try up to 5 times
            int count = 0;
            DeviceManagerResult result;
            do
            {
                result = deviceManager.GetDeviceUiClass(out uiClass);
                count++;
                
                if (count == 5)
                {
                    _logger.Deployment.LogError(Vendor.HP, $"[{nameof(OxpdServiceRegistrant)}.IsAuthorizationRegistered] {_hpDeviceSetupDetails.DeviceAddress} error getting UI Class, setting default.");
                    uiClass = DeviceUserInterface.UI2;
                }
            } while (!result.Success && count < 5);
            
            bool scanAvailable;
            deviceManager.DoesDeviceSupportScan(out scanAvailable);
            if (uiClass == DeviceUserInterface.UI3)
            {
                // authorization is not supported
                isRegistered = false;
                return new DeviceManagerResult()
                {
                    Success = true,
                    Error = GlobalResource.AUTHORIZATION_NOT_SUPPORTED
                };
            }

            var authorizationProxy = new OxpdRecordProvider(_logger).GetDefaultAuthorizationProxyConfiguration();
            authorizationProxy.id = "d4ef3769-912b-4f47-9e80-6f6c6843abff";

            result = deviceManager.IsAuthorizationAgentRegistered(authorizationProxy, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            // AuthorizationServiceRegistered is cached only when the query succeeds; the UI3
            // return above never reaches this.
            if (result.Success)
            {
                this.AuthorizationServiceRegistered = isRegistered;
            }
            
            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + ".IsAuthorizationRegistered]");

            return result;
        }

        public bool RegisterAuthorization()
        {
            return HandleAuthorizationService(true, (DeviceManager dm, ProxyConfiguration record, out bool isRegistered) => dm.RegisterAuthorizationAgent(record, out isRegistered));
        }

        public bool UnregisterAuthorization()
        {
            return HandleAuthorizationService(false, (DeviceManager dm, ProxyConfiguration record, out bool isRegistered) => dm.UnregisterAuthorizationAgent(record, out isRegistered));
        }

        /// <summary>
        /// Registers or unregisters the authorization proxy. Registration is skipped when
        /// secure-only printing is on, while unregistration always goes on to the device.
        /// </summary>
        private bool HandleAuthorizationService(bool isRegistration, RegFunc<ProxyConfiguration> regFunc)
        {
            string methodName = isRegistration ? "RegisterAuthorization" : "UnregisterAuthorization";
            
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            // The local SecureOnlyPrint value wins when it has one; only when it is null is the
            // customer setting fetched, blocking on Result. Because the setting is evaluated
            // before isRegistration, unregistration also fetches it. new Guid throws on a null or
            // badly formatted CustomerId, and nothing here catches that. Example: local null,
            // customer true and registering returns true; with isRegistration false the method
            // continues.
            if ((hpSettings.SecureOnlyPrint ?? _securePrinterSettings
                    .GetSecurePrintOnlyAsync(new Guid(_hpDeviceSetupDetails.CustomerId))
                    .Result) &&
                isRegistration)
            {
                _logger.Deployment.Log(Vendor.HP,
                    $"[{nameof(OxpdServiceRegistrant)}.{methodName}] SecureOnlyPrint: true. The device's authorization record will not be modified.");
                return true;
            }

            _logger.Deployment.Log(Vendor.HP,
                $"[{nameof(OxpdServiceRegistrant)}.{methodName}] SecureOnlyPrint: false. The device's authorization record will be modified.");

            var serviceRegistrantManager = new ServiceRegistrantHandler(_hpDeviceSetupDetails, _logger, methodName, isRegistration);

            if (!serviceRegistrantManager.InitializeService())
            {
                this.LastError = serviceRegistrantManager.LastError;
                this.Exception = serviceRegistrantManager.Exception;
                return true;
            }

            var authorizationProxy = new OxpdRecordProvider(_logger).GetDefaultAuthorizationProxyConfiguration();
            authorizationProxy.id = "d4ef3769-912b-4f47-9e80-6f6c6843abff";
            authorizationProxy.serverContextId = serviceRegistrantManager.ServerContextId;

            // Only the authorization agent resource is set; unlike authentication, this record
            // gets no prompt page or post query string.
            var authZAgentUri = this._authServiceEnvironment.AuthorizationServiceAddress;
            this.SetupWebResource(authorizationProxy.authorizationAgent, authZAgentUri);

            bool isRegistered;
            var result = regFunc(serviceRegistrantManager.DeviceManager, authorizationProxy, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            // Among the register/unregister handlers, only this one caches isRegistered into its
            // property after a successful call.
            if (result.Success)
            {
                this.AuthorizationServiceRegistered = isRegistered;
            }
            
            LogResult(serviceRegistrantManager.Device, result, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            return result.Success;
        }
        #endregion

        #region Card Reader

        /// <summary>
        /// Looks up the accessories registration for a card reader identified by vendor and product
        /// id. The ids come from the CardReaderSupported JSON, fall back to a fixed pair when that
        /// JSON is blank or unparsable, and are finally replaced by HpSettings values when
        /// CardReaderOverride is set.
        /// </summary>
        public DeviceManagerResult IsAccessoriesServiceRegistered(out bool isRegistered)
        {
            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".IsAccessoriesServiceRegistered]");

            var device = new Device
                             {
                                 Address = _hpDeviceSetupDetails.DeviceAddress, 
                                 Password = _hpDeviceSetupDetails.DevicePassword,
                                 Username = _hpDeviceSetupDetails.DeviceUsername
                             };

            var hpSettings = new HpSettings();
            hpSettings.InitializeHpSettings();

            var deviceManager = new DeviceManager(device);

            if (hpSettings.EnableOxpdUtilsLogging)
            {
                deviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            var ownedAccessoryRecord = new OxpdRecordProvider(_logger).GetDefaultOwnedAccessoryRecord();
            
            try
            {
                if (!string.IsNullOrWhiteSpace(_hpDeviceSetupDetails.CardReaderSupported))
                {
                    // Expects vid and pid properties holding decimal strings; for example
                    // {"vid":"1234","pid":"42"} gives vendorId 1234 and productId 42. A missing
                    // key yields a null string and UInt16.Parse throws, and a value above 65535
                    // throws OverflowException. Both cases land in the catch.
                    var cardReader = JObject.Parse(_hpDeviceSetupDetails.CardReaderSupported);

                    ownedAccessoryRecord.vendorId = UInt16.Parse((string)cardReader["vid"]);
                    ownedAccessoryRecord.productId = UInt16.Parse((string)cardReader["pid"]);
                }
                else
                {
                    // Blank or whitespace input takes this branch and is logged as an unexpected
                    // format before the fallback pair is used.
                    _logger.Deployment.Log(Vendor.HP, $"[{nameof(OxpdServiceRegistrant)}.IsAccessoriesServiceRegistered] Unexpected format in CardReaderSupported: {_hpDeviceSetupDetails.CardReaderSupported}");

                    ownedAccessoryRecord.vendorId = 0x0C27;
                    ownedAccessoryRecord.productId = 0x3BFA;
                }
            }
            catch(Exception e)
            {
                // Any parse failure replaces both ids with the fallback pair, even when vid was
                // parsed before pid failed.
                _logger.Deployment.LogError(Vendor.HP, $"[{nameof(OxpdServiceRegistrant)}.IsAccessoriesServiceRegistered] Error parsing CardReaderSupported: CardReaderSupported: {_hpDeviceSetupDetails.CardReaderSupported}, defaulting to MFP24", e);

                ownedAccessoryRecord.vendorId = 0x0C27;
                ownedAccessoryRecord.productId = 0x3BFA;
            }
                        
            // serialNumber is cleared after the ids are chosen, whichever branch ran.
            ownedAccessoryRecord.serialNumber = null;

            // The override is applied last, so it beats both the JSON values and the fallback
            // pair.
            if (hpSettings.CardReaderOverride)
            {
                ownedAccessoryRecord.vendorId = (ushort)hpSettings.CardReaderVid;
                ownedAccessoryRecord.productId = (ushort)hpSettings.CardReaderPid;
            }

            var result = deviceManager.IsAccessoriesServiceRegistered(ownedAccessoryRecord, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            if (result.Success)
            {
                this.AccessoriesServiceRegistered = isRegistered;
            }
            
            LogResult(device, result, "[" + nameof(OxpdServiceRegistrant) + ".IsAccessoriesServiceRegistered]");

            return result;
        }

        public bool RegisterAccessoriesService()
        {
            return HandleAccessoriesService(true, (DeviceManager dm, OwnedAccessoryRecord record, out bool isRegistered) => dm.RegisterAccessoriesService(record, out isRegistered));
        }

        public bool UnregisterAccessoriesService()
        {
            return HandleAccessoriesService(false, (DeviceManager dm, OwnedAccessoryRecord record, out bool isRegistered) => dm.UnregisterAccessoriesService(record, out isRegistered));
        }

        /// <summary>
        /// Unlike most handlers, this one calls InitializeService(true) and returns false when
        /// initialization fails. The record keeps its default id and gets the handler's
        /// ServerContextId and the accessories callback address. It then gets the same card reader
        /// id selection as IsAccessoriesServiceRegistered, except that the override reads the
        /// handler's HpSettings.
        /// </summary>
        private bool HandleAccessoriesService(bool isRegistration, RegFunc<OwnedAccessoryRecord> regFunc)
        {
            string methodName = isRegistration ? "RegisterAccessoriesService" : "UnregisterAccessoriesService";

            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");
            var serviceRegistration = new ServiceRegistrantHandler(_hpDeviceSetupDetails, _logger, methodName, isRegistration);

            if (!serviceRegistration.InitializeService(true))
            {
                this.LastError = serviceRegistration.LastError;
                this.Exception = serviceRegistration.Exception;
                return false;
            }

            ServiceRegistrantHandler serviceRegistrantManager = serviceRegistration;
            
            var ownedAccessoryRecord = new OxpdRecordProvider(_logger).GetDefaultOwnedAccessoryRecord();
            ownedAccessoryRecord.serverContextId = serviceRegistrantManager.ServerContextId;

            // The callback resource gets the same conditional credentials as every other web
            // resource in this class.
            SetupWebResource(ownedAccessoryRecord.callback, _accessoriesEnvironment.AccessoriesServiceAddress);

            try
            {
                if (!string.IsNullOrWhiteSpace(_hpDeviceSetupDetails.CardReaderSupported))
                {
                    var cardReader = JObject.Parse(_hpDeviceSetupDetails.CardReaderSupported);

                    ownedAccessoryRecord.vendorId = UInt16.Parse((string)cardReader["vid"]);
                    ownedAccessoryRecord.productId = UInt16.Parse((string)cardReader["pid"]);
                }
                else
                {
                    _logger.Deployment.Log(Vendor.HP, $"[{nameof(OxpdServiceRegistrant)}.HandleAccessoriesService] Unexpected format in CardReaderSupported: {_hpDeviceSetupDetails.CardReaderSupported}");

                    ownedAccessoryRecord.vendorId = 0x0C27;
                    ownedAccessoryRecord.productId = 0x3BFA;
                }
            }
            catch (Exception e)
            {
                _logger.Deployment.LogError(Vendor.HP, $"[{nameof(OxpdServiceRegistrant)}.HandleAccessoriesService] Error parsing CardReaderSupported: CardReaderSupported: {_hpDeviceSetupDetails.CardReaderSupported}, defaulting to MFP24", e);

                ownedAccessoryRecord.vendorId = 0x0C27;
                ownedAccessoryRecord.productId = 0x3BFA;
            }

            ownedAccessoryRecord.serialNumber = null;

            if (serviceRegistrantManager.HpSettings.CardReaderOverride)
            {
                _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + ".HandleAccessoriesService] Card Reader Override.");

                ownedAccessoryRecord.vendorId = (ushort) serviceRegistrantManager.HpSettings.CardReaderVid;
                ownedAccessoryRecord.productId = (ushort) serviceRegistrantManager.HpSettings.CardReaderPid;
            }

            bool isRegistered;
            var result = regFunc(serviceRegistrantManager.DeviceManager, ownedAccessoryRecord, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            LogResult(serviceRegistrantManager.Device, result, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            return result.Success;
        }
        #endregion


        #region Callback Agent

        public bool RegisterCallbackAgent()
        {
            // The lambdas reorder arguments, because the DeviceManager callback-agent calls take
            // the out flag before the configuration.
            return HandleCallbackService(true, (DeviceManager dm, CallbackAgentConfiguration record, out bool isRegistered) => dm.RegisterCallbackAgent(out isRegistered, record));
        }

        public bool UnregisterCallbackAgent()
        {
            return HandleCallbackService(false, (DeviceManager dm, CallbackAgentConfiguration record, out bool isRegistered) => dm.UnregisterCallbackAgent(out isRegistered, record));
        }

        /// <summary>
        /// Initializes with InitializeService(true) and returns false on failure. It then fills the
        /// default callback configuration through SetupCallbackAgentConfig and applies regFunc,
        /// without updating any cached property.
        /// </summary>
        private bool HandleCallbackService(bool isRegistration, RegFunc<CallbackAgentConfiguration> regFunc)
        {
            string methodName = isRegistration ? "RegisterCallbackAgentService" : "UnregisterCallbackAgentService";

            _logger.Deployment.Log(Vendor.HP, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");
            var serviceRegistration = new ServiceRegistrantHandler(_hpDeviceSetupDetails, _logger, methodName, isRegistration);

            if (!serviceRegistration.InitializeService(true))
            {
                this.LastError = serviceRegistration.LastError;
                this.Exception = serviceRegistration.Exception;
                return false;
            }

            var serviceRegistrantManager = serviceRegistration;

            var callbackAgentConfig = new OxpdRecordProvider(_logger).GetDefaultCallbackAgentConfiguration();
            SetupCallbackAgentConfig(callbackAgentConfig, serviceRegistrantManager);

            bool isRegistered;
            var result = regFunc(serviceRegistrantManager.DeviceManager, callbackAgentConfig, out isRegistered);

            this.LastError = result.Error;
            this.Exception = result.Exception;

            LogResult(serviceRegistrantManager.Device, result, "[" + nameof(OxpdServiceRegistrant) + "." + methodName + "]");

            return result.Success;
        }

        /// <summary>
        /// Fills the callback agent configuration with one HID report event trigger, the fixed
        /// agent id, the handler's ServerContextId as agent context, and request and response
        /// targets under DeviceAuthenticationBaseAddress.
        /// </summary>
        private void SetupCallbackAgentConfig(CallbackAgentConfiguration callbackAgentConfig, ServiceRegistrantHandler serviceRegistrantManager)
        {
            var trigger = new CallbackTrigger { triggerName = "OXPd.Service.CallbackOperation.HidReportEventTrigger" };
            var triggers = new[] { trigger };

            // A new Guid without hyphens (32 hex characters) is generated on every call, so each
            // registration and each unregistration sends a different token.
            string runtimeAuthorizationToken = Guid.NewGuid().ToString().Replace("-", "");

            callbackAgentConfig.agentId = "40546cf1-c1cc-4391-bd39-9bc527905b5a";
            callbackAgentConfig.agentContext = serviceRegistrantManager.ServerContextId;
            callbackAgentConfig.triggers = triggers;
            callbackAgentConfig.runtimeAuthorizationToken = runtimeAuthorizationToken;
            // Plain concatenation: a base address B gives B/api/callback-operation/request, so a
            // base ending in a slash yields a double slash.
            callbackAgentConfig.requestTarget.uri = _authServiceEnvironment.DeviceAuthenticationBaseAddress + "/api/callback-operation/request";
            callbackAgentConfig.responseTarget.uri = _authServiceEnvironment.DeviceAuthenticationBaseAddress + "/api/callback-operation/response";
        }
        #endregion

        /// <summary>
        /// On success, logs one completion line. On failure, logs the exception if there is one,
        /// then the device identity, then the error text.
        /// </summary>
        private void LogResult(Device device, DeviceManagerResult result, string method)
        {
            if (!result.Success)
            {
                if (result.Exception != null)
                {
                    _logger.Deployment.LogError(Vendor.HP, result.Exception, $"Exception caught in {method}");
                }

                // Falls back to Hostname when Address is null or empty; the Device objects built
                // directly in this class set only Address.
                string deviceRepresentation = String.IsNullOrEmpty(device.Address) ? device.Hostname : device.Address;
                _logger.Deployment.LogError(Vendor.HP, method + " An error occurred securing device " + deviceRepresentation);
                _logger.Deployment.LogError(Vendor.HP, result.Error);
            }
            else
            {
                _logger.Deployment.Log(Vendor.HP, method + " successfully completed");
            }
        }

        #region Helpers

        /// <summary>
        /// Builds the initial post query string. UN carries the $AUTHUSER_USERNAME$ token
        /// unencoded, the other values are URL-encoded, AW ends with its own semicolon, and
        /// version=2 is fixed. Example: address printer1, DeviceId d1, context c1 and workflow
        /// "Pull Print" give
        /// UN=$AUTHUSER_USERNAME$&amp;DeviceAddress=printer1&amp;DeviceId=d1&amp;ServerContextId=c1&amp;AW=Pull+Print;&amp;version=2.
        /// </summary>
        private string GetInitialPostQueryFormatString(ServiceRegistrantHandler serviceRegistrantManager)
        {
            var credsValue = "UN=$AUTHUSER_USERNAME$";
            var deviceAddressValue = "DeviceAddress="  +  HttpUtility.UrlEncode(serviceRegistrantManager.Device.Address);
            var deviceIdValue = "DeviceId=" + HttpUtility.UrlEncode(_hpDeviceSetupDetails.DeviceId);
            var serverContextValue = "ServerContextId=" + HttpUtility.UrlEncode(serviceRegistrantManager.ServerContextId);
            var workflowValue = "AW=" + HttpUtility.UrlEncode(_hpDeviceSetupDetails.Workflow) + ";";

            return credsValue + "&" + deviceAddressValue + "&" + deviceIdValue + "&" + serverContextValue + "&" + workflowValue + "&version=2";
        }

        /// <summary>
        /// Always sets the URI. Credentials are attached only when SecureAssetToken and DeviceId
        /// are both non-blank, with DeviceId as user name and the token as password; otherwise
        /// whatever credentials the default record carried stay in place.
        /// </summary>
        private void SetupWebResource(WebResource webResource, string uri)
        {
            webResource.uri = uri;

            if (!string.IsNullOrWhiteSpace(_hpDeviceSetupDetails.SecureAssetToken) && !string.IsNullOrWhiteSpace(_hpDeviceSetupDetails.DeviceId))
            {
                webResource.networkCredentials = new NetworkCredentials { userName = _hpDeviceSetupDetails.DeviceId, password = _hpDeviceSetupDetails.SecureAssetToken };
            }
        }

        /// <summary>
        /// Appends the query string exactly as given, so callers must include the leading question
        /// mark; for example, address S and ?IsAuthMode=true give S?IsAuthMode=true.
        /// </summary>
        private string BuildAuthWebUri(string queryString = "")
        {
            return this._authServiceEnvironment.AuthSessionAddress + queryString;
        }

        /// <summary>
        /// Save the home screen button names.
        /// </summary>
        /// <param name="topLevelButtonRecord">
        /// The top level button record.
        /// </param>
        private void SetTopLevelButtonNameAndDescription(TopLevelButtonRecord topLevelButtonRecord)
        {
            // An empty or null name leaves the record's default title. A non-empty name is copied
            // unchanged into all 13 locale entries, with no translation.
            if (!string.IsNullOrEmpty(_hpDeviceSetupDetails.HomeScreenButtonName))
            {
                topLevelButtonRecord.title = new[]
                {
                    new LocalizedString { code="en-US", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="fr-FR", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="it-IT", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="de-DE", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="es-ES", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="zh-CN", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="nl-NL", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="nb-NO", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="nn-NO", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="no-NO", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="pt-PT", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="pt-BR", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" },
                    new LocalizedString { code="sv-SE", value=_hpDeviceSetupDetails.HomeScreenButtonName ?? "" }
                };
            }

            // The description follows the same rule independently, so a name can be set without a
            // description and the other way round.
            if (!string.IsNullOrEmpty(_hpDeviceSetupDetails.HomeScreenButtonDescription))
            {
                topLevelButtonRecord.description = new[]
                {
                    new LocalizedString { code="en-US", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="fr-FR", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="it-IT", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="de-DE", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="es-ES", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="zh-CN", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="nl-NL", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="nb-NO", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="nn-NO", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="no-NO", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="pt-PT", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="pt-BR", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" },
                    new LocalizedString { code="sv-SE", value=_hpDeviceSetupDetails.HomeScreenButtonDescription ?? "" }
                };
            }
        }
        #endregion
    }
}
