/*
 * Reads and caches facts about one networked device: its description, function versions, media
 * types, installed apps, authentication and SSL settings, screen class and memory size. Results go
 * into the shared IKmDevice, so a later call without a refresh returns the cached value instead of
 * asking the device again. The constructor picks the setup function version, builds the setup
 * manager facade for it and loads device info once. Most later queries read that loaded snapshot.
 * Each public query returns a DeviceInfoProviderResult carrying a success flag and any caught
 * exception, with the value in an out parameter.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.MediaInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.PanelInformationNS;
using Mps.Client.Mfp.Km.Commons.App_GlobalResources;
using Mps.Client.Mfp.Km.Commons.Constants;
using Mps.Client.Mfp.Km.Commons.Device;
using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;

namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    public class DeviceInfoProvider : IDeviceInfoProvider
    {
        #region private members

        /// <summary>
        /// Deployment-channel errors go here for most failures; AttemptConnection also writes to
        /// the Runtime channel.
        /// </summary>
        private ILogProvider _logger;
        /// <summary>
        /// Serves as the cache: every public query reads from or writes back into this object's
        /// properties.
        /// </summary>
        private IKmDevice _device;
        private readonly IKmEnvironment _kmEnvironment;
        /// <summary>
        /// Builds a setup manager controller for a device and a chosen setup function version; it
        /// is called once, from the constructor.
        /// </summary>
        private readonly Func<IKmDevice, FunctionVersion, ISetupManagerController> _setupMgrControllerFactory;
        /// <summary>
        /// Stays null until InitializeMainControlManagerFacad builds it. If that setup fails before
        /// the assignment, later calls that use it raise NullReferenceException, which most of
        /// those methods catch and report as failure.
        /// </summary>
        private MainControlManagerFacade _setupManager;
        /// <summary>
        /// Static, so every instance reads whichever provider was passed to the most recently
        /// constructed DeviceInfoProvider; the static DeviceHasExtendedMemory helper depends on
        /// this.
        /// </summary>
        private static IMemoryOptionsProvider _memoryOptionsProvider;
        /// <summary>
        /// True only if the constructor built the facade and its first GetDeviceInfo call returned
        /// ConnectionResult.Success.
        /// </summary>
        public bool Initialized { get; private set; }
        /// <summary>
        /// Serializes DeviceHasExtendedMemory calls on one instance, so SNMP memory reads for this
        /// device never overlap.
        /// </summary>
        private readonly object _snmpLock = new object();

        #endregion

        #region public methods
        public IKmDevice Device { get { return _device; } }

        /// <summary>
        /// Stores the dependencies before initializing the facade, because that step needs _device,
        /// _kmEnvironment and the factory. Errors are caught there, so construction itself does not
        /// throw; check Initialized afterwards.
        /// </summary>
        public DeviceInfoProvider(ILogProvider logger, IKmDevice device, Func<IKmDevice, FunctionVersion, ISetupManagerController> setupMgrControllerFactory, IKmEnvironment kmEnvironment,
            IMemoryOptionsProvider memoryOptionsProvider)
        {
            _logger = logger;
            _device = device;
            _kmEnvironment = kmEnvironment;
            _memoryOptionsProvider = memoryOptionsProvider;
            _setupMgrControllerFactory = setupMgrControllerFactory;
            InitializeMainControlManagerFacad();
        }
        
        #region no device facade required

        /// <summary>
        /// Reloads the facade's DeviceInfo snapshot. The methods that read _setupManager.DeviceInfo
        /// (media types, authentication status) see new data only after this or AttemptConnection
        /// has run.
        /// </summary>
        public DeviceInfoProviderResult UpdateDeviceInfo()
        {
            var result = new DeviceInfoProviderResult();
            try
            {
                result.Success = _setupManager.GetDeviceInfo() == ConnectionResult.Success;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                result.ErrorMessage = ex.Message;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in[DeviceInfoProvider.UpdateDeviceInfo]");
            }
            result.Success = false;
            return result;
        }

        /// <summary>
        /// Returns the cached description if one is present. Otherwise it queries the device by IP
        /// address, and a ResultStatusInfo of "1" counts as success. On success the description and
        /// its product name are stored on the device, which is what later fills Model for the
        /// memory check.
        /// </summary>
        public DeviceInfoProviderResult GetDeviceDescription(out DeviceDescription deviceDescription)
        {
            var result = new DeviceInfoProviderResult();
            try
            {
                if (_device.DeviceDescription != null)
                {
                    deviceDescription = _device.DeviceDescription;
                    result.Success = true;
                    return result;
                }
                var deviceDescriptionMangaer = new DeviceDescriptionManager();
                var ds = new DeviceDescriptionSetting { IPAddress = _device.IpAddress };

                var dev = new DeviceDescription();

                // Any status other than "1" falls through to the failure path without a log entry;
                // only exceptions are logged.
                if (deviceDescriptionMangaer.GetDeviceDescription(ds, ref dev).ResultStatusInfo == "1")
                {
                    _device.DeviceDescription = dev;
                    _device.Model = _device.DeviceDescription.Configuration.DeviceConfiguration.ProductName;
                    deviceDescription = _device.DeviceDescription;
                    result.Success = true;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "[DeviceInfoProvider.GetDeviceDescription]" + GlobalResource.ERROR_UNABLE_TO_GET_DEVICE_DESCRIPTION);
            }
            deviceDescription = null;
            result.Success = false;
            return result;
        }

        /// <summary>
        /// A non-empty cached list is returned as is. Otherwise ArraySize is parsed as the entry
        /// count and that many MediaInfo entries are copied out of the current DeviceInfo snapshot.
        /// </summary>
        public DeviceInfoProviderResult GetSupportedMediaTypes(out Collection<PaperType> mediaTypes)
        {
            var result = new DeviceInfoProviderResult();
            if (_device.SupportedMediaTypes != null && _device.SupportedMediaTypes.Count > 0)
            {
                result.Success = true;
                mediaTypes = _device.SupportedMediaTypes;
                return result;
            }

            Collection<PaperType> temp = new Collection<PaperType>();
            try
            {
                // Throws if ArraySize does not parse or if the facade or its snapshot is missing;
                // the catch turns that into a failure result.
                var itemsPerTray = int.Parse(_setupManager.DeviceInfo.Capability.MediaInfoList.ArraySize);

                for (var i = 0; i < itemsPerTray; ++i)
                {
                    MediaInfo mediaInfo = _setupManager.DeviceInfo.Capability.MediaInfoList.MediaInfo[i];
                    temp.Add(new PaperType(mediaInfo.Type, mediaInfo.Weight, mediaInfo.Index, mediaInfo.Color, mediaInfo.Other));
                }

                result.Success = true;
                _device.SupportedMediaTypes = temp;
                mediaTypes = _device.SupportedMediaTypes;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.GetSupportedMediaTypes]");
            }
            // On failure the list collected so far, possibly empty, is still stored. A later call
            // with a non-empty partial list takes the cached branch and reports success.
            _device.SupportedMediaTypes = temp;
            mediaTypes = _device.SupportedMediaTypes;
            result.Success = false;
            return result;
        }

        /// <summary>
        /// Fetches installed memory over SNMP, then compares it with the configured threshold for
        /// the device's model. The out value stays false on every failure path, and ErrorMessage is
        /// set to the same resource text in each of them.
        /// </summary>
        public DeviceInfoProviderResult DeviceHasExtendedMemory(out bool hasExtendedMemory)
        {
            var result = new DeviceInfoProviderResult();
            hasExtendedMemory = false;
            lock (_snmpLock)
            {
                try
                {
                    int mem;
                    if (!GetDeviceMemory(out mem))
                    {
                        _logger.Deployment.LogError(Vendor.Km, ("[DeviceInfoProvider.DeviceHasExtendedMemory] " + GlobalResource.ERROR_CANT_DETERMINE_EXTENDED_MEMORY));
                        result.Success = false;
                        result.ErrorMessage = GlobalResource.ERROR_CANT_DETERMINE_EXTENDED_MEMORY;
                        return result;
                    }

                    // Uses _device.Model, which is only filled by a successful
                    // GetDeviceDescription. If Model is null, ToLower throws and the catch reports
                    // failure.
                    var hasIoptMem = DeviceHasExtendedMemory(_device.Model, mem);

                    // Null means no configured entry matched the model, so no threshold is known.
                    if (!hasIoptMem.HasValue)
                    {
                        
                        _logger.Deployment.LogError(Vendor.Km, "[DeviceInfoProvider.DeviceHasExtendedMemory] " + GlobalResource.ERROR_CANT_DETERMINE_EXTENDED_MEMORY);
                        result.Success = false;
                        result.ErrorMessage = GlobalResource.ERROR_CANT_DETERMINE_EXTENDED_MEMORY;
                        return result;
                    }

                    hasExtendedMemory = hasIoptMem.Value;
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Success = false;
                    result.ErrorMessage = GlobalResource.ERROR_CANT_DETERMINE_EXTENDED_MEMORY;
                    result.Exception = ex;
                    _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.DeviceHasExtendedMemory]");
                }
                return result;
            }
        }

        /// <summary>
        /// The first configured entry whose model text appears anywhere in the device model,
        /// ignoring case, decides the answer. For example, model "ABC 300 Series" matches an entry
        /// "abc 300"; with IoptionMemory 2048 and 4096 installed, the answer is true. Null is
        /// returned when nothing matches.
        /// </summary>
        private static bool? DeviceHasExtendedMemory(string modelName, int installedMemory)
        {
            foreach (var t in from t in _memoryOptionsProvider.MemoryOptions.DeviceList where modelName.ToLower().Contains(t.Model.ToLower()) select t)
            {
                return (installedMemory >= t.IoptionMemory);
            }
            return null;
        }
        
        /// <summary>
        /// Makes up to three SNMP reads of an integer value, sleeping 300 ms after each failed
        /// attempt, including the last. A complete failure therefore takes at least about 900 ms.
        /// An exception is logged only on the third attempt, and res is zero whenever false is
        /// returned.
        /// </summary>
        private bool GetDeviceMemory(out int res)
        {
            const int trys = 3;
            int attempts = 0;
            
            var snmpHelper = new SnmpHelper(_device.IpAddress, 60, "public", "public");
            do
            {
                attempts++;
                try
                {
                    // A false return without an exception also counts as a failed attempt and
                    // leads to another try.
                    if (snmpHelper.GetConfigValueInt(".1.3.6.1.2.1.25.2.2.0", out res))
                        return true;
                }
                catch (Exception ex)
                {
                    if (attempts == trys)
                        _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.GetDeviceMemory] " + _device.IpAddress);
                }
                Thread.Sleep(300);
            } while (attempts < trys);
            res = 0;
            return false;
        }

        /// <summary>
        /// Requires _device.SupportedFunctionVersions to be non-null, because Count is read first.
        /// When the list is empty, it is built from the device description's external function
        /// list, skipping entries that Contains already reports as present. Major and minor are
        /// converted through their string form before parsing.
        /// </summary>
        public DeviceInfoProviderResult GetSupportedFunctionVersions(out Collection<FunctionVersion> functionVersions)
        {
            var result = new DeviceInfoProviderResult();
            if (_device.SupportedFunctionVersions.Count > 0)
            {
                result.Success = true;
                functionVersions = _device.SupportedFunctionVersions;
                return result;
            }

            Collection<FunctionVersion> temp = new Collection<FunctionVersion>();
            try
            {
                // May perform the network description lookup and fill Model as a side effect; a
                // failure here returns that lookup's result with an empty list.
                result = GetDeviceDescription(out DeviceDescription dd);
                if (!result.Success)
                {
                    functionVersions = temp;
                    result.Success = false;
                    return result;
                }
                // A description with no External section or an ArraySize of zero yields an empty
                // list that still counts as success. Since the list is empty, the next caller will
                // look it up again.
                if (dd.External != null && (int.Parse(dd.External.FunctionInfoList.ArraySize) > 0))
                {
                    foreach (FunctionInfo i in dd.External.FunctionInfoList.FunctionInfo)
                    {
                        int major = int.Parse(i.FunctionVersion.Major.ToString());
                        int minor = int.Parse(i.FunctionVersion.Minor.ToString());
                        var fv = new FunctionVersion(i.FunctionName, major, minor);
                        if (!temp.Contains(fv))
                        {
                            temp.Add(fv);
                        }
                    }
                }
                result.Success = true;
                _device.SupportedFunctionVersions = temp;
                functionVersions = _device.SupportedFunctionVersions;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex,"Exception caught in [DeviceInfoProvider.GetSupportedFunctionVersions]");
            }
            result.Success = false;
            functionVersions = null;
            // After an exception the device's list is emptied, so later Count checks on
            // _device.SupportedFunctionVersions trigger a fresh lookup.
            _device.SupportedFunctionVersions = new Collection<FunctionVersion>();
            return result;
        }

        /// <summary>
        /// Returns the stored setup version if it is set and of known type. Otherwise it makes sure
        /// the supported list is loaded and walks _kmEnvironment.SetupFunctionVersions in order,
        /// returning the first one the device offers. For example, with a preference list [A, B]
        /// and a device offering only B, B is returned. If none match, Undefined is returned; this
        /// method throws CommunicationException when the lookup fails.
        /// </summary>
        public FunctionVersion GetSetupFunctionVersion()
        {
            FunctionVersion functionVersion = SupportedFunctionVersion.Undefined;

            if (!_device.SetupFunctionVersion.Equals(SupportedFunctionVersion.Undefined) && !(_device.SetupFunctionVersion.Type.Equals(FunctionVersionType.Unknown)))
            {
                return _device.SetupFunctionVersion;
            }

            if (_device.SupportedFunctionVersions.Count == 0)
            {
                // This is the path taken from the constructor on first use, before _setupManager
                // exists; it only needs the description lookup, not the facade.
                var result = GetSupportedFunctionVersions(out var temp);
                if (!result.Success)
                {
                    throw new CommunicationException(result.ErrorMessage);
                }
                _device.SupportedFunctionVersions = temp;
            }

            var functionVersions = _device.SupportedFunctionVersions.Where(v => v.Type == FunctionVersionType.Setup).ToList();

            FunctionVersion versionExistsOnDevice = null;
            foreach (var version in _kmEnvironment.SetupFunctionVersions)
            {
                // SingleOrDefault throws InvalidOperationException if two setup entries on the
                // device share the same text form.
                versionExistsOnDevice =
                    functionVersions.SingleOrDefault(v => v.ToTextString() == version);
                if (versionExistsOnDevice != null)
                {
                    break;
                }
            }

            if (versionExistsOnDevice != null)
            {
                _logger.Deployment.Log(Vendor.Km, "[DeviceInfoProvider.GetSetupFunctionVersion] Using Setup Function Version " + versionExistsOnDevice.ToTextString());
                return versionExistsOnDevice;
            }
            
            _logger.Deployment.LogError(Vendor.Km, "Unable to determine device setup function version [DeviceInfoProvider.GetSetupFunctionVersion]");
            return functionVersion;
        }

        /// <summary>
        /// Same selection as GetSetupFunctionVersion, but for browser authentication versions. A
        /// failed lookup returns null instead of throwing, while no match returns Undefined.
        /// </summary>
        public FunctionVersion GetAuthBrowserFunctionVersion()
        {
            FunctionVersion functionVersion = SupportedFunctionVersion.Undefined;

            if (!_device.AuthBrowserFunctionVersion.Equals(SupportedFunctionVersion.Undefined) && 
                !(_device.AuthBrowserFunctionVersion.Type.Equals(FunctionVersionType.Unknown)))
            {
                return _device.AuthBrowserFunctionVersion;
            }

            if (_device.SupportedFunctionVersions.Count == 0)
            {
                var result = GetSupportedFunctionVersions(out var temp);
                if (!result.Success)
                {
                    return null;
                }
                _device.SupportedFunctionVersions = temp;
            }

            var functionVersions = _device.SupportedFunctionVersions.Where(v => v.Type == FunctionVersionType.AuthenticationWithBrowser).ToList();

            FunctionVersion versionExistsOnDevice = null;
            foreach (var version in _kmEnvironment.AuthBrowserFunctionVersions)
            {
                versionExistsOnDevice =
                    functionVersions.SingleOrDefault(v => v.ToTextString() == version);
                if (versionExistsOnDevice != null)
                {
                    break;
                }
            }

            if (versionExistsOnDevice != null)
            {
                _logger.Deployment.Log(Vendor.Km, "[DeviceInfoProvider.GetAuthBrowserFunctionVersion] Using Auth Browser Function Version " + versionExistsOnDevice.ToTextString());
                return versionExistsOnDevice;
            }

            _logger.Deployment.LogError(Vendor.Km, "Unable to determine device auth browser function version [DeviceInfoProvider.GetAuthBrowserFunctionVersion]");
            return functionVersion;
        }

        /// <summary>
        /// Same selection again for pull print browser versions. Here both a failed lookup and no
        /// match return Undefined.
        /// </summary>
        public FunctionVersion GetPullPrintBrowserFunctionVersion()
        {
            FunctionVersion functionVersion = SupportedFunctionVersion.Undefined;

            if (!_device.PullPrintBrowserFunctionVersion.Equals(SupportedFunctionVersion.Undefined) && !(_device.PullPrintBrowserFunctionVersion.Type.Equals(FunctionVersionType.Unknown)))
            {
                return _device.PullPrintBrowserFunctionVersion;
            }

            if (_device.SupportedFunctionVersions.Count == 0)
            {
                var result = GetSupportedFunctionVersions(out Collection<FunctionVersion> temp);
                if (!result.Success)
                {
                    return functionVersion;
                }
                _device.SupportedFunctionVersions = temp;
            }

            var functionVersions = _device.SupportedFunctionVersions.Where(v => v.Type == FunctionVersionType.PullPrintBrowser).ToList();

            FunctionVersion versionExistsOnDevice = null;
            foreach (var version in _kmEnvironment.PullPrintFunctionVersions)
            {
                versionExistsOnDevice =
                    functionVersions.SingleOrDefault(v => v.ToTextString() == version);
                if (versionExistsOnDevice != null)
                {
                    break;
                }
            }

            if (versionExistsOnDevice != null)
            {
                _logger.Deployment.Log(Vendor.Km, "[DeviceInfoProvider.GetPullPrintBrowserFunctionVersion] Using Pull Print Function Version " + versionExistsOnDevice.ToTextString());
                return versionExistsOnDevice;
            }

            _logger.Deployment.LogError(Vendor.Km, "Unable to determine device pull print browser function version [DeviceInfoProvider.GetPullPrintBrowserFunctionVersion]");
            return functionVersion;
        }

        /// <summary>
        /// Calls GetDeviceInfo on the facade, which also refreshes the snapshot. Only
        /// SDKLibraryException is caught; any other exception, including a NullReferenceException
        /// when the facade was never built, reaches the caller.
        /// </summary>
        public DeviceInfoProviderResult AttemptConnection(out bool canConnectToOpenApiServer)
        {
            var result = new DeviceInfoProviderResult();
            ConnectionResult success = ConnectionResult.Error;
            try
            {
                success = _setupManager.GetDeviceInfo();
            }
            catch (SDKLibraryException ex)
            {
                result.Exception = ex;
                _logger.Runtime.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.AttemptConnection]");
            }
            // return true when we can connect and get device info
            if (success == ConnectionResult.Success)
            {
                result.Success = true;
                canConnectToOpenApiServer = true;
                return result;
            }

            _logger.Deployment.LogError(Vendor.Km, "Unable to connect to " + _device.IpAddress + " in [DeviceInfoProvider.AttemptConnection]");
            result.Success = false;
            canConnectToOpenApiServer = false;
            return result;
        }

        /// <summary>
        /// Without refresh, returns the cached collection, which may be null if never loaded. With
        /// refresh, a Success result from the facade replaces the cache, even when the list is
        /// empty. Any other result or an exception keeps the old cache and reports failure.
        /// </summary>
        public DeviceInfoProviderResult GetInstalledApps(bool refresh, out ApplicationInfoCollection applicationInfo)
        {
            var result = new DeviceInfoProviderResult();
            if (!refresh)
            {
                result.Success = true;
                applicationInfo = _device.InstalledApplications;
                return result;
            }

            try
            {
                if (_setupManager.GetApplicationList(out ApplicationInfoCollection resAppList) == ConnectionResult.Success)
                {
                    if (resAppList.Count > 0)
                    {
                        _logger.Deployment.Log(Vendor.Km, "[DeviceInfoProvider.GetInstalledApps] Device " + _device.IpAddress + " has " + GetAppList(resAppList) + " installed.");
                        _device.InstalledApplications = resAppList;
                        result.Success = true;
                        applicationInfo = _device.InstalledApplications;
                        return result;
                    }
                    _logger.Deployment.Log(Vendor.Km, "[DeviceInfoProvider.GetInstalledApps] Device " + _device.IpAddress + " has no apps installed.");
                    _device.InstalledApplications = resAppList;
                    result.Success = true;
                    applicationInfo = _device.InstalledApplications;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.GetInstalledApps]");
            }
            result.Success = false;
            applicationInfo = _device.InstalledApplications;
            return result;
        }

        /// <summary>
        /// Refreshing always re-reads the full app list from the device, then looks for an app
        /// named exactly "MpsAuthentication", case-sensitive. If the list read fails, the old
        /// cached flag is left unchanged; only an exception resets it to false.
        /// </summary>
        public DeviceInfoProviderResult IsEvritroAuthInstalled(bool refresh, string appId, out bool isInstalled)
        {
            var result = new DeviceInfoProviderResult();
            if (!refresh)
            {
                result.Success = true;
                isInstalled = _device.EvritroAuthInstalled;
                return result;
            }

            try
            {
                result = GetInstalledApps(true, out ApplicationInfoCollection intApps);
                if (!result.Success)
                {
                    isInstalled = false;
                    return result;
                }
                _device.EvritroAuthInstalled = intApps.Cast<ApplicationInfo>().Any(appInfo => appInfo.Name.Equals("MpsAuthentication"));
                isInstalled = _device.EvritroAuthInstalled;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsEvritroAuthInstalled]");
            }
            _device.EvritroAuthInstalled = false;
            isInstalled = _device.EvritroAuthInstalled;
            return result;
        }

        /// <summary>
        /// Works like IsEvritroAuthInstalled, but matches the app name "Secure Print" and updates
        /// EvritroPrintInstalled.
        /// </summary>
        public DeviceInfoProviderResult IsEvritroPrintInstalled(bool refresh, string appId, out bool isInstalled)
        {
            var result = new DeviceInfoProviderResult();
            if (!refresh)
            {
                result.Success = true;
                isInstalled = _device.EvritroPrintInstalled;
                return result;
            }

            try
            {
                result = GetInstalledApps(true, out ApplicationInfoCollection intApps);
                if (!result.Success)
                {
                    isInstalled = false;
                    return result;
                }
                _device.EvritroPrintInstalled = intApps.Cast<ApplicationInfo>().Any(appInfo => appInfo.Name.Equals("Secure Print"));
                isInstalled = _device.EvritroPrintInstalled;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsEvritroPrintInstalled]");
            }
            _device.EvritroPrintInstalled = false;
            isInstalled = _device.EvritroPrintInstalled;
            return result;
        }

        /// <summary>
        /// A refresh re-derives the status from the facade's current DeviceInfo snapshot without
        /// contacting the device, so call UpdateDeviceInfo first to get fresh data. An AuthSetting
        /// of "4" maps to On and any other value to Off. An exception, such as a missing snapshot,
        /// sets Unknown.
        /// </summary>
        public DeviceInfoProviderResult IsAuthenticationEnabled(bool refresh, out AuthStatusValue isAuthEnabled)
        {
            var result = new DeviceInfoProviderResult();
            if (!refresh)
            {
                result.Success = true;
                isAuthEnabled = _device.AuthStatus;
                return result;
            }
            try
            {
                _device.AuthStatus = (_setupManager.DeviceInfo.AuthenticationInformation.AuthSetting == "4") ? AuthStatusValue.On : AuthStatusValue.Off;
                result.Success = true;
                isAuthEnabled = _device.AuthStatus;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _device.AuthStatus = AuthStatusValue.Unknown;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsAuthenticationEnabled]");
            }
            _device.AuthStatus = AuthStatusValue.Unknown;
            isAuthEnabled = _device.AuthStatus;
            return result;
        }

        /// <summary>
        /// Same approach as IsAuthenticationEnabled, but an AuthSetting of "3" maps to On. A single
        /// AuthSetting value therefore never turns both statuses On.
        /// </summary>
        public DeviceInfoProviderResult IsInternalAuthenticationEnabled(bool refresh, out InternalAuthStatusValue isInternalAuthEnabled)
        {
            var result = new DeviceInfoProviderResult();
            if (!refresh)
            {
                result.Success = true;
                isInternalAuthEnabled = _device.InternalAuthStatus;
                return result;
            }
            try
            {
                _device.InternalAuthStatus = (_setupManager.DeviceInfo.AuthenticationInformation.AuthSetting == "3") ? InternalAuthStatusValue.On : InternalAuthStatusValue.Off;
                result.Success = true;
                isInternalAuthEnabled = _device.InternalAuthStatus;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _device.InternalAuthStatus = InternalAuthStatusValue.Unknown;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsInternalAuthenticationEnabled]");
            }
            _device.InternalAuthStatus = InternalAuthStatusValue.Unknown;
            isInternalAuthEnabled = _device.InternalAuthStatus;
            return result;
        }

        /// <summary>
        /// Reads the product name from the device description, so it can trigger that network
        /// lookup if no description is cached yet. On failure it returns the unknown-model resource
        /// text, not null.
        /// </summary>
        public DeviceInfoProviderResult GetModelName(out string modelName)
        {
            var result = new DeviceInfoProviderResult();
            try
            {
                result = GetDeviceDescription(out DeviceDescription deviceDescription);
                if (!result.Success)
                {
                    modelName = GlobalResource.UKNOWN_MODEL;
                    result.ErrorMessage = GlobalResource.ERROR_CANT_GET_MODEL;
                    return result;
                }
                modelName = deviceDescription.Configuration.DeviceConfiguration.ProductName;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsAuthenticationEnabled]");
            }
            modelName = GlobalResource.UKNOWN_MODEL;
            result.ErrorMessage = GlobalResource.ERROR_CANT_GET_MODEL;
            result.Success = false;
            return result;
        }

        /// <summary>
        /// Reads the SSL flag from the description's OpenAPI configuration; the out value is false
        /// whenever the description is unavailable.
        /// </summary>
        public DeviceInfoProviderResult IsSslEnabled(out bool isSslEnabled)
        {
            var result = new DeviceInfoProviderResult();
            try
            {
                result = GetDeviceDescription(out DeviceDescription deviceDescription);
                if (!result.Success)
                {
                    isSslEnabled = false;
                    result.ErrorMessage = GlobalResource.ERROR_CANT_GET_SSL;
                    return result;
                }
                isSslEnabled = deviceDescription.Configuration.OpenApiConfiguration.Ssl;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsSslEnabled]");
            }
            isSslEnabled = false;
            result.Success = false;
            return result;
        }

        /// <summary>
        /// Classifies the screen by its height. The Y text is parsed with the current culture, and
        /// values above 272 give Large, so "480" is Large. Both "272" and text that does not parse
        /// give Small rather than Unknown. Only an exception, such as a null sizeInfo, leaves
        /// Unknown.
        /// </summary>
        public DeviceInfoProviderResult GetScreenSize(PhysicalSize sizeInfo, out ScreenClass screenClass)
        {
            screenClass = ScreenClass.Unknown;
            var result = new DeviceInfoProviderResult();
            try
            {
                screenClass = (double.TryParse(sizeInfo.Y, out double screenYSize) && screenYSize > 272) ? ScreenClass.Large : ScreenClass.Small;
                _device.ScreenClass = screenClass;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.GetScreenSize]");
            }
            _device.ScreenClass = ScreenClass.Unknown;
            result.Success = false;
            return result;
        }
        #endregion
        #endregion

        #region private methods

        /// <summary>
        /// The steps run in a fixed order: pick the setup version, create the controller and
        /// manager for it, then load device info. A CommunicationException from the version lookup
        /// lands in the catch, leaving _setupManager null and Initialized false.
        /// </summary>
        private void InitializeMainControlManagerFacad()
        {
            try
            {
                FunctionVersion curFuncVersion = GetSetupFunctionVersion();
                // An Undefined version from GetSetupFunctionVersion is still passed to the
                // factory; what the factory does with it is up to that factory.
                var setupManagerController = _setupMgrControllerFactory(_device, curFuncVersion);
                _setupManager = setupManagerController.CreateSetupManager();
                var success = _setupManager.GetDeviceInfo();
                Initialized = (success == ConnectionResult.Success);
                if (Initialized)
                {
                    // The DeviceID from the freshly loaded snapshot is stored as the device's
                    // MacAddress, and only after a successful load.
                    _device.MacAddress = _setupManager.DeviceInfo.DeviceInformation.DeviceID;
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.InitializeMainControlManagerFacad]");
                Initialized = false;
            }
        }

        /// <summary>
        /// Joins application names with ", ", with no separator after the last one. For example,
        /// three apps A, B and C give "A, B, C".
        /// </summary>
        private string GetAppList(ApplicationInfoCollection resAppList)
        {
            StringBuilder afterMsg = new StringBuilder();
            int count = resAppList.Count;

            foreach (ApplicationInfo appInfo in resAppList)
            {
                afterMsg.Append(appInfo.Name);
                --count;
                if (count > 0)
                {
                    afterMsg.Append(", ");
                }
            }
            return afterMsg.ToString();
        }
        #endregion
    }
}
