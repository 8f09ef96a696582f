/*
 * Collects facts about one networked device and caches most of them on the shared IKmDevice
 * object, so later calls reuse them instead of querying the device again. The constructor picks a
 * setup function version and builds the setup-manager facade before any other call. That choice
 * reads the device description over the network, so it does not need the facade yet. Later methods
 * either call through the facade or read its DeviceInfo snapshot, while memory size is read over
 * SNMP under a lock. Failures caught in the try blocks are logged and reported through
 * DeviceInfoProviderResult, but GetSetupFunctionVersion throws a CommunicationException when it
 * cannot list versions.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Evritro.Mps.Client.Mfp.Common;
using Evritro.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using EvritroMpsMfpCommon;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface.AuthenticationConfigurationProvider;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.PanelInformationNS;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    using Resources = ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources.Resources;

    public class DeviceInfoProvider:IDeviceInfoProvider

    {
        /// <summary>
        /// Deployment messages go through _logger.Deployment; AttemptConnection also writes to
        /// _logger.Runtime.
        /// </summary>
        private ILogProvider _logger;
        /// <summary>
        /// Shared cache for everything this provider learns. Values written here, such as
        /// DeviceDescription, Model, SupportedFunctionVersions and InstalledApplications, decide
        /// whether later calls go back to the device.
        /// </summary>
        private IKmDevice _device;
        private readonly IKmEnvironment _kmEnvironment;
        /// <summary>
        /// Called once, from InitializeMainControlManagerFacad, with the chosen setup function
        /// version so the controller matches what the device supports.
        /// </summary>
        private readonly Func<IKmDevice, FunctionVersion, ISetupManagerController> _setupMgrControllerFactory;
        /// <summary>
        /// Assigned only in InitializeMainControlManagerFacad. It stays null if the version lookup
        /// or the factory throws there, and every method that uses it then fails inside its try
        /// block, or in AttemptConnection propagates unless it is an SDKLibraryException.
        /// </summary>
        private MainControlManagerFacade _setupManager;
        /// <summary>
        /// Static, so each new instance overwrites it and all instances then read the memory
        /// options passed to the most recent constructor.
        /// </summary>
        private static IMemoryOptionsProvider _memoryOptionsProvider;

        
        
        /// <summary>
        /// True only when the constructor's first GetDeviceInfo call returned Succeed; later calls
        /// do not update it.
        /// </summary>
        public bool Initialized { get; private set; }

        public IKmDevice Device => _device;

        /// <summary>
        /// Instance-level lock, so memory queries are serialized per provider, not across providers
        /// for different devices.
        /// </summary>
        private readonly object _snmpLock = new object();

        public DeviceInfoProvider(ILogProvider logger, IKmDevice device, 
            Func<IKmDevice, FunctionVersion,ISetupManagerController> setupMgrControllerFactory, 
            IKmEnvironment kmEnvironment, IMemoryOptionsProvider memoryOptionsProvider)
        {
            // The fields must be set before the next call, because
            // InitializeMainControlManagerFacad already reads _device, _kmEnvironment and
            // _setupMgrControllerFactory.
            _logger = logger;
            _device = device;
            _kmEnvironment = kmEnvironment;
            _memoryOptionsProvider = memoryOptionsProvider;
            _setupMgrControllerFactory = setupMgrControllerFactory;
            // Runs device I/O inside the constructor; it catches its own exceptions, so
            // construction still completes when the device is unreachable.
            InitializeMainControlManagerFacad();
        }


        public DeviceInfoProviderResult UpdateDeviceInfo()
        {
            var result = new DeviceInfoProviderResult();
            try
            {
                // Asks the facade to reload device data; only ConnectionResult.Succeed counts as
                // success, while any other result returns false without an ErrorMessage.
                result.Success = _setupManager.GetDeviceInfo() == ConnectionResult.Succeed;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
               result.ErrorMessage = ex.Message;
                
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in[DeviceInfoProvider.UpdateDeviceInfo]");
            }
            // Reached only after an exception, since the try block always returns.
            result.Success = false;
            return result;
        }


        public DeviceInfoProviderResult GetDeviceDescription(out DeviceDescription deviceDescription)
        {
            DeviceInfoProviderResult providerResult = new DeviceInfoProviderResult();
            try
            {

                // A description is fetched at most once per device object; after that it is
                // returned as is, so its data (model, SSL flag, function list) reflects the first
                // successful fetch.
                if (_device.DeviceDescription != null)
                {
                    deviceDescription = _device.DeviceDescription;
                    providerResult.Success = true;
                    return providerResult;
                }


                // Queries the device at its IP address directly, without the setup-manager facade,
                // which is why the constructor can use it before _setupManager exists.
                var deviceDescriptionMngr = new DeviceDescriptionManager();
                var desc = new DeviceDescription();
                var setting = new DeviceDescriptionSetting() { IPAddress = _device.IpAddress };
                var result = deviceDescriptionMngr.GetDeviceDescription(setting, ref desc);
                // Only the status string "1" is accepted; any other status falls through to the
                // failure path with no exception recorded and nothing logged.
                if (result.ResultStatusInfo == "1")
                {
                    _device.DeviceDescription = desc;
                    // Model is filled only here, on a fresh fetch, and DeviceHasExtendedMemory
                    // later matches memory options against it.
                    _device.Model = _device.DeviceDescription.Configuration.DeviceConfiguration.ProductName;
                    deviceDescription = _device.DeviceDescription;
                    providerResult.Success = true;
                    return providerResult;
                }
            }
            catch (Exception ex)
            {
                providerResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "[DeviceInfoProvider.GetDeviceDescription]" + ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources.Resources.ERROR_UNABLE_TO_GET_DEVICE_DESCRIPTION);
            }

            deviceDescription = null;
            providerResult.Success = false;
            return providerResult;
        }


        public DeviceInfoProviderResult GetSupportedMediaTypes(out Collection<PaperType> mediaTypes)
        {
            var providerResult = new DeviceInfoProviderResult();
            // An empty cached list counts as missing, so a device that reported no media types is
            // asked again on every call.
            if (_device.SupportedMediaTypes != null && _device.SupportedMediaTypes.Count > 0)
            {
                providerResult.Success = true;
                mediaTypes = _device.SupportedMediaTypes;
                return providerResult;
            }


            var resultMediaTypes = new Collection<PaperType>();
            try
            {
                // ArraySize arrives as text and is parsed; a non-numeric value throws and leads to
                // the failure path. Items are read by index from MediaInfo, so an array shorter
                // than ArraySize also throws there.
                var size = int.Parse(_setupManager.DeviceInfo.Capability.MediaInfoList.ArraySize);

                for (int i = 0; i < size; i++)
                {
                    var mediaType = _setupManager.DeviceInfo.Capability.MediaInfoList.MediaInfo[i];
                    resultMediaTypes.Add(new PaperType(mediaType.Type, mediaType.Weight, mediaType.Index, mediaType.Color, mediaType.Other));
                }
                providerResult.Success = true;
                _device.SupportedMediaTypes = resultMediaTypes; ; 
                mediaTypes = _device.SupportedMediaTypes;

                return providerResult;

            }
            catch (Exception ex)
            {
                providerResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.GetSupportedMediaTypes]");
            }

            // On failure the list built so far is still stored and returned. It is empty if
            // nothing was read, or partly filled if the exception came midway, and a non-empty
            // partial list satisfies the cache check above on later calls.
            _device.SupportedMediaTypes = resultMediaTypes;
            mediaTypes = _device.SupportedMediaTypes;

            providerResult.Success = false;
            return providerResult;
        }


        /// <summary>
        /// Reads installed memory over SNMP, then compares it with the configured threshold for the
        /// device's model. Success is true only when both steps give an answer; the out value is
        /// false in all other cases.
        /// </summary>
        public DeviceInfoProviderResult DeviceHasExtendedMemory(out bool hasExtendedMemory)
        {
            var result = new DeviceInfoProviderResult();
            hasExtendedMemory = false;

            lock (_snmpLock)
            {
                try
                {
                    int installedMemory;
                    if (!GetDeviceMemory(out installedMemory))
                    {
                        _logger.Deployment.LogError(Vendor.Km,
                            "[DeviceInfoProvider.DeviceHasExtendedMemory] " + Resources.ERROR_CANT_DETERMINE_EXTENDED_MEMORY);
                        result.Success = false;
                        result.ErrorMessage = Resources.ERROR_CANT_DETERMINE_EXTENDED_MEMORY;
                        return result;
                    }

                    // Relies on _device.Model, which GetDeviceDescription sets. If it is still
                    // null, ToLower throws, and the catch below reports failure.
                    var res = DeviceHasExtendedMemory(_device.Model, installedMemory);
                    if (res == null)
                    {
                        _logger.Deployment.LogError(Vendor.Km,
                            "[DeviceInfoProvider.DeviceHasExtendedMemory] " + Resources.ERROR_CANT_DETERMINE_EXTENDED_MEMORY);
                        result.Success = false;
                        result.ErrorMessage = Resources.ERROR_CANT_DETERMINE_EXTENDED_MEMORY;
                        return result;
                    }
                    hasExtendedMemory = (bool) res;
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Success = false;
                    result.ErrorMessage = Resources.ERROR_CANT_DETERMINE_EXTENDED_MEMORY;
                    result.Exception = ex;
                    _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.DeviceHasExtendedMemory]");
                }

                return result;
            }
        }


        /// <summary>
        /// Returns the answer for the first configured entry whose model text appears, ignoring
        /// case, anywhere in the device's model name, or null if no entry matches. For example, a
        /// device named "Model-X 300" with an entry "x 300" and IoptionMemory 2048 gives true for
        /// 4096 installed and false for 1024. List order matters when several entries match.
        /// </summary>
        private static bool? DeviceHasExtendedMemory(string modelName, int installedMemory)
        {
            foreach (var device in _memoryOptionsProvider.MemoryOptions.DeviceList)
            {
                if (modelName.ToLower().Contains(device.Model.ToLower()))
                {

                    // The comparison is inclusive, so memory exactly equal to the threshold counts
                    // as extended.
                    return installedMemory >= device.IoptionMemory;
                }
            }

            return null;
        }

        /// <summary>
        /// Makes up to three SNMP reads of a single integer, pausing 300 ms after each unsuccessful
        /// attempt, including the third. A read that returns false without throwing is retried
        /// silently; an exception is logged only on the last attempt. It returns false with res set
        /// to 0 when all three attempts fail.
        /// </summary>
        private bool GetDeviceMemory(out int res)
        {
            var counter = 0;

            // Built once outside the loop and reused for every attempt.
            var sapiLocal = new SnmpHelper(_device.IpAddress, 60, "public","public");
            do
            {
                counter++;
                try
                {
                    if (sapiLocal.GetConfigValueInt(".1.3.6.1.2.1.25.2.2.0", out res))
                    {
                        return true;
                    }

                }
                catch (Exception e)
                {
                    if (counter == 3)
                    {
                        _logger.Deployment.LogError(Vendor.Km, e, "Exception caught in [DeviceInfoProvider.GetDeviceMemory] " + _device.IpAddress);
                    }
                }
                Thread.Sleep(300);
            }

            while (counter < 3);

            res = 0;
            return false;
        }




        /// <summary>
        /// Builds the list of function name and major.minor pairs from the device description, with
        /// duplicates removed. It does not check whether SupportedFunctionVersions is null, and the
        /// failure path resets it to an empty list, so a later call after a failure queries the
        /// device again.
        /// </summary>
        public DeviceInfoProviderResult GetSupportedFunctionVersions(out Collection<FunctionVersion> functionVersions)
        {
            
            var result = new DeviceInfoProviderResult();

            // Outside the try block, so a null SupportedFunctionVersions throws to the caller
            // instead of being reported in the result.
            if (_device.SupportedFunctionVersions.Count > 0)
            {
                result.Success = true;
                functionVersions = _device.SupportedFunctionVersions;
                return result;
            }


            var resultFunctionVersions = new Collection<FunctionVersion>();
            try
            {
                DeviceDescription desc;

                // The result object is replaced by the description result, so any Exception
                // recorded there is what the caller sees on that failure.
                result = GetDeviceDescription(out desc);
                if (result.Success == false)
                {
                    functionVersions = resultFunctionVersions;
                    result.Success = false;
                    return result;
                }

                // A missing External section, or an ArraySize of zero, still counts as success
                // with an empty list; since an empty list fails the cache check above, later calls
                // rebuild it from the cached description.
                if (desc.External != null && int.Parse(desc.External.FunctionInfoList.ArraySize) > 0)
                {
                    foreach (var function in desc.External.FunctionInfoList.FunctionInfo)
                    {
                        // Major and minor are turned into text and parsed back to int; a value
                        // that does not parse throws, and the catch below treats the whole list as
                        // unavailable.
                        var major = int.Parse(function.FunctionVersion.Major.ToString());
                        var minor = int.Parse(function.FunctionVersion.Minor.ToString());
                        // Added to remove duplicate versions from device
                        var curVer = new FunctionVersion(function.FunctionName, major, minor);
                        // Contains relies on FunctionVersion's equality; a duplicate that compares
                        // equal is kept only once, in first-seen order.
                        if (!resultFunctionVersions.Contains(curVer))
                        {
                            resultFunctionVersions.Add(curVer);
                        }

                    }
                }

                result.Success = true;
                _device.SupportedFunctionVersions = resultFunctionVersions;
                functionVersions = _device.SupportedFunctionVersions;

                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.GetSupportedFunctionVersions]");
            }

            result.Success = false;
            functionVersions = null;
            // Clears the cache to an empty list, so callers that check
            // SupportedFunctionVersions.Count fetch the list again.
            _device.SupportedFunctionVersions = new Collection<FunctionVersion>();
            return result;
        }

        /// <summary>
        /// Returns the cached setup version if it is set and of a known type. Otherwise it chooses
        /// from the device's Setup-type versions using the configured priority list. It throws
        /// CommunicationException when the version list cannot be obtained and returns Undefined
        /// when nothing matches. The chosen version is not written back to
        /// _device.SetupFunctionVersion here.
        /// </summary>
        public FunctionVersion GetSetupFunctionVersion()
        {
            var undefined = SupportedFunctionVersion.Undefined;
            if (!_device.SetupFunctionVersion.Equals(SupportedFunctionVersion.Undefined))
            {
                if (!_device.SetupFunctionVersion.Type.Equals(FunctionVersionType.Unknown))
                {
                    return _device.SetupFunctionVersion;
                }
            }

            if (_device.SupportedFunctionVersions.Count == 0)
            {
                Collection<FunctionVersion> supportedFVersions;
                var devInfoResult = GetSupportedFunctionVersions(out supportedFVersions);
                if (!devInfoResult.Success)
                {
                    throw new CommunicationException(devInfoResult.ErrorMessage);
                }
                _device.SupportedFunctionVersions = supportedFVersions;
                
            }
            // Only versions typed as Setup are candidates; other function types in the same list
            // are ignored.
            var validSetupFunctionVersions = _device.SupportedFunctionVersions.Where(v => v.Type == FunctionVersionType.Setup).ToList();
            FunctionVersion setupFunctionVersionToUse = null;
            // The configured list's order, not the device's list, decides the winner. If the
            // configuration lists A then B and the device supports only B, B is chosen; if it
            // supports both, A is chosen.
            foreach (var version in _kmEnvironment.SetupFunctionVersions) //loop through config list, as it's prioritized.
            {                
                // Matching is by exact text from ToTextString. SingleOrDefault throws if two
                // candidates share the same text, and in the constructor that exception ends in
                // Initialized being false.
                setupFunctionVersionToUse = validSetupFunctionVersions.SingleOrDefault(v => v.ToTextString() == version);
                if (setupFunctionVersionToUse != null)
                {
                    break;
                }
            }

            if (setupFunctionVersionToUse != null)
            {
                _logger.Deployment.Log(Vendor.Km,
                    "[DeviceInfoProvider.GetSetupFunctionVersion] Using Setup Function Version " +
                    setupFunctionVersionToUse.ToTextString());
                return setupFunctionVersionToUse;
            }

            _logger.Deployment.LogError(Vendor.Km, "Unable to determine device setup function version [DeviceInfoProvider.GetSetupFunctionVersion]");
            return undefined;

        }



        /// <summary>
        /// Follows the same cache-then-priority rules as GetSetupFunctionVersion for the browser
        /// authentication type. When the version list cannot be obtained it returns null, not
        /// Undefined, so callers must handle both.
        /// </summary>
        public FunctionVersion GetAuthBrowserFunctionVersion()
        {
            var undefined = SupportedFunctionVersion.Undefined;
            if (!_device.AuthBrowserFunctionVersion.Equals(SupportedFunctionVersion.Undefined))
            {
                if (!_device.AuthBrowserFunctionVersion.Type.Equals(FunctionVersionType.Unknown))
                {
                    return _device.AuthBrowserFunctionVersion;
                }
            }


            if (_device.SupportedFunctionVersions.Count == 0)
            {
                Collection<FunctionVersion> supportedFVersions;
                if (!GetSupportedFunctionVersions(out supportedFVersions).Success)
                {
                    return null;
                }
                _device.SupportedFunctionVersions = supportedFVersions;

            }
            var validAuthBrowserFunctionVersions = _device.SupportedFunctionVersions.Where(v => v.Type == FunctionVersionType.AuthenticationWithBrowser).ToList();
            FunctionVersion authBrowserFunctionVersionToUse = null;
            // The configured list's order is the priority; the first entry matching a supported
            // version wins.
            foreach (var version in _kmEnvironment.AuthBrowserFunctionVersions) //loop through config list, as it's prioritized.
            {
                authBrowserFunctionVersionToUse = validAuthBrowserFunctionVersions.SingleOrDefault(v => v.ToTextString() == version);
                if (authBrowserFunctionVersionToUse != null)
                {
                    break;
                }
            }

            if (authBrowserFunctionVersionToUse != null)
            {
                _logger.Deployment.Log(Vendor.Km, "[DeviceInfoProvider.GetAuthBrowserFunctionVersion] Using Auth Browser Function Version " + authBrowserFunctionVersionToUse.ToTextString());
                return authBrowserFunctionVersionToUse;
            }

            _logger.Deployment.LogError(Vendor.Km, "Unable to determine device auth browser function version [DeviceInfoProvider.GetAuthBrowserFunctionVersion]");
            return undefined;

        }

        /// <summary>
        /// Same selection rules for the pull-print browser type, but a failed version lookup
        /// returns Undefined, as does the case where no configured entry matches.
        /// </summary>
        public FunctionVersion GetPullPrintBrowserFunctionVersion()
        {
            var undefined = SupportedFunctionVersion.Undefined;
            if (!_device.PullPrintBrowserFunctionVersion.Equals(SupportedFunctionVersion.Undefined))
            {
                if (!_device.PullPrintBrowserFunctionVersion.Type.Equals(FunctionVersionType.Unknown))
                {
                    return _device.PullPrintBrowserFunctionVersion;
                }
            }


            if (_device.SupportedFunctionVersions.Count == 0)
            {
                Collection<FunctionVersion> supportedFVersions;
                if(!GetSupportedFunctionVersions(out supportedFVersions).Success)
                {
                    return undefined;
                }
                _device.SupportedFunctionVersions = supportedFVersions;

            }
            var validPullPrintBrowserFunctionVersions = _device.SupportedFunctionVersions.Where(v => v.Type == FunctionVersionType.PullPrintBrowser).ToList();
            FunctionVersion pullPrintBrowserFunctionVersionToUse = null;
            // Reads _kmEnvironment.PullPrintFunctionVersions; the first entry matching a supported
            // version wins.
            foreach (var version in _kmEnvironment.PullPrintFunctionVersions) //loop through config list, as it's prioritized.
            {
                pullPrintBrowserFunctionVersionToUse = validPullPrintBrowserFunctionVersions.SingleOrDefault(v => v.ToTextString() == version);
                if (pullPrintBrowserFunctionVersionToUse != null)
                {
                    break;
                }
            }

            if (pullPrintBrowserFunctionVersionToUse != null)
            {
                _logger.Deployment.Log(Vendor.Km,
                    "[DeviceInfoProvider.GetPullPrintBrowserFunctionVersion] Using Pull Print Function Version " +
                    pullPrintBrowserFunctionVersionToUse.ToTextString());
                return pullPrintBrowserFunctionVersionToUse;
            }

            _logger.Deployment.LogError(Vendor.Km, "Unable to determine device pull print browser function version [DeviceInfoProvider.GetPullPrintBrowserFunctionVersion]");
            return undefined;

        }

        /// <summary>
        /// Probes the device through the facade and reports whether the call returned Succeed. The
        /// out flag and Success always agree.
        /// </summary>
        public DeviceInfoProviderResult AttemptConnection(out bool canConnectToOpenApiServer)
        {
            var result = new DeviceInfoProviderResult();
            // Starts as a non-success value, so a caught SDK exception falls through to the
            // failure branch.
            var connResult = ConnectionResult.BadParameter;
            try
            {
                connResult = _setupManager.GetDeviceInfo();
                
            }
            catch (SDKLibraryException ex)
            {
                result.Exception = ex;
                _logger.Runtime.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.AttemptConnection]");
            }

            if (connResult == ConnectionResult.Succeed)
            {
                result.Success = true;
                canConnectToOpenApiServer = true;
                return result;
            }

            // Logged on every non-success, including after an exception that was already logged to
            // the runtime log above.
            _logger.Deployment.LogError(Vendor.Km,
                "Unable to connect to " + _device.IpAddress + " in [DeviceInfoProvider.AttemptConnection]");
            result.Success = false;
            canConnectToOpenApiServer = false;
            return result;
        }

        /// <summary>
        /// With refresh false, it returns the cached list with Success true and no device call; the
        /// list may still be null if it was never fetched.
        /// </summary>
        public DeviceInfoProviderResult GetInstalledApps(bool refresh, out ApplicationInfoCollection applicationInfo)
        {
            var result = new DeviceInfoProviderResult();

            if (refresh == false)
            {
                result.Success = true;
                applicationInfo = _device.InstalledApplications;
                return result;
            }

            try
            {

                ApplicationInfoCollection resAppList;
                // Any result other than Succeed skips both branches and lands on the failure path,
                // which returns the previously cached list unchanged.
                if (_setupManager.GetApplicationList(out resAppList) == ConnectionResult.Succeed)
                {
                    // Both branches store the new list and succeed; they differ only in the log
                    // message.
                    if (resAppList.Count > 0)
                    {
                        _logger.Deployment.Log(Vendor.Km,
                            "[DeviceInfoProvider.GetInstalledApps] Device " + _device.IpAddress + " has " +
                            GetAppList(resAppList) + " installed.");
                        _device.InstalledApplications = resAppList;
                        result.Success = true;
                        applicationInfo = _device.InstalledApplications;
                        return result;
                    }
                    _logger.Deployment.Log(Vendor.Km,
                        "[DeviceInfoProvider.GetInstalledApps] Device " + _device.IpAddress + " has no apps installed.");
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
        /// appId is not read. With refresh false it returns the cached flag; with refresh true it
        /// reloads the application list and looks for an application named exactly
        /// "MpsAuthentication", with case-sensitive matching.
        /// </summary>
        public DeviceInfoProviderResult IsEvritroAuthInstalled(bool refresh, string appId, out bool isInstalled)
        {
            var result = new DeviceInfoProviderResult();

            if (refresh == false)
            {
                result.Success = true;
                isInstalled = _device.EvritroAuthInstalled;
                return result;
            }
            try
            {
                ApplicationInfoCollection appList;
                result = GetInstalledApps(true, out appList);
                // On a list failure the out value is false, but the cached flag on _device is left
                // as it was.
                if (result.Success == false)
                {
                    isInstalled = false;
                    return result;
                }

                // Any ApplicationInfo with a null Name makes Equals throw, which leads to the
                // catch below.
                _device.EvritroAuthInstalled = appList.Cast<ApplicationInfo>().Any(appInfo => appInfo.Name.Equals("MpsAuthentication"));
                
                isInstalled = _device.EvritroAuthInstalled;

                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsEvritroAuthInstalled]");
            }

            // After an exception the cached flag is reset to false.
            _device.EvritroAuthInstalled = false;
            isInstalled = _device.EvritroAuthInstalled;
            return result;
        }


        /// <summary>
        /// appId is not used. Detection is by the exact application name "Secure Print", with the
        /// same caching rules as IsEvritroAuthInstalled.
        /// </summary>
        public DeviceInfoProviderResult IsEvritroPrintInstalled(bool refresh, string appId, out bool isInstalled)
        {
            var result = new DeviceInfoProviderResult();

            if (refresh == false)
            {
                result.Success = true;
                isInstalled = _device.EvritroPrintInstalled;
                return result;
            }
            try
            {
                ApplicationInfoCollection appList;
                result = GetInstalledApps(true, out appList);
                if (result.Success == false)
                {
                    isInstalled = false;
                    return result;
                }
                // Exact, case-sensitive match; an application whose name only contains the text is
                // not counted.
                _device.EvritroPrintInstalled = appList.Cast<ApplicationInfo>().Any(appInfo => appInfo.Name.Equals("Secure Print"));
               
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
        /// A refresh re-reads _setupManager.DeviceInfo rather than calling GetDeviceInfo, so it
        /// reflects the data from the last GetDeviceInfo call (constructor, UpdateDeviceInfo or
        /// AttemptConnection). AuthSetting "4" gives On and any other value gives Off.
        /// </summary>
        public DeviceInfoProviderResult IsAuthenticationEnabled(bool refresh, out AuthStatusValue isAuthEnabled)
        {
            var result = new DeviceInfoProviderResult();

            if (refresh == false)
            {
                result.Success = true;
                isAuthEnabled = _device.AuthStatus;
                return result;
            }

            try
            {
                _device.AuthStatus = _setupManager.DeviceInfo.AuthenticationInformation.AuthSetting == "4" ? AuthStatusValue.On : AuthStatusValue.Off;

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
            // Reached only after an exception; the status becomes Unknown and Success stays false.
            _device.AuthStatus = AuthStatusValue.Unknown;
            isAuthEnabled = _device.AuthStatus;
            return result;

        }


        /// <summary>
        /// Reads the same AuthSetting field as IsAuthenticationEnabled but tests for "3", so for a
        /// given setting at most one of the two reports On.
        /// </summary>
        public DeviceInfoProviderResult IsInternalAuthenticationEnabled(bool refresh, out InternalAuthStatusValue isInternalAuthEnabled)
        {
            var result = new DeviceInfoProviderResult();
            
            if (refresh == false)
            {
                result.Success = true;
                isInternalAuthEnabled = _device.InternalAuthStatus;
                return result;
            }

            try
            {
                _device.InternalAuthStatus = _setupManager.DeviceInfo.AuthenticationInformation.AuthSetting == "3" ? InternalAuthStatusValue.On : InternalAuthStatusValue.Off;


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
        /// Gets the product name through GetDeviceDescription, which uses the cached description
        /// when present. On failure the model name becomes the UKNOWN_MODEL resource text and
        /// ErrorMessage is set.
        /// </summary>
        public DeviceInfoProviderResult GetModelName(out string modelName)
        {
            DeviceInfoProviderResult result = new DeviceInfoProviderResult();
            try
            {
                DeviceDescription devDesc;
                // The result object is replaced by the description result, so its Exception
                // carries through on that failure path.
                result = GetDeviceDescription(out devDesc);
                if (result.Success == false)
                {
                    modelName = Resources.UKNOWN_MODEL;
                    result.ErrorMessage = Resources.ERROR_CANT_GET_MODEL;
                    return result;
                }
                modelName = devDesc.Configuration.DeviceConfiguration.ProductName;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.IsAuthenticationEnabled]");
            }
            modelName = Resources.UKNOWN_MODEL;
            result.ErrorMessage = Resources.ERROR_CANT_GET_MODEL;
            result.Success = false;
            return result;
        }

        /// <summary>
        /// Takes the SSL flag from the cached device description, so it does not change until a new
        /// description object is assigned to the device.
        /// </summary>
        public DeviceInfoProviderResult IsSslEnabled(out bool isSslEnabled)
        {
            var result = new DeviceInfoProviderResult();
            try
            {
                DeviceDescription devDesc;
                result = GetDeviceDescription(out devDesc);
                if (result.Success == false)
                {
                    isSslEnabled = false;
                    result.ErrorMessage = Resources.ERROR_CANT_GET_SSL;
                    return result;
                }
                isSslEnabled = devDesc.Configuration.OpenApiConfiguration.Ssl;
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
        /// Classifies the panel by its height text: a parsed value strictly above 272 gives Large,
        /// and anything else gives Small. For example, "480" gives Large, "272" gives Small, and
        /// text that does not parse also gives Small.
        /// </summary>
        public DeviceInfoProviderResult GetScreenSize(PhysicalSize sizeInfo,out ScreenClass screenClass)
        {
            screenClass = ScreenClass.Unknown;
            var result = new DeviceInfoProviderResult();
            try
            {
                double screenHeight;
                // double.TryParse uses the current culture, so a decimal separator that differs
                // from the culture makes the parse fail and the panel be classed Small.
                screenClass = double.TryParse(sizeInfo.Y, out screenHeight) && screenHeight > 272
                    ? ScreenClass.Large
                    : ScreenClass.Small;
                _device.ScreenClass = screenClass;
                result.Success = true;
                return result;

            }
            catch (Exception ex)
            {
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "Exception caught in [DeviceInfoProvider.GetScreenSize]");
            }
            // Reached on an exception, for example a null sizeInfo; the out value is still Unknown
            // from the first line.
            _device.ScreenClass = ScreenClass.Unknown;
            result.Success = false;
            return result;
        }


        /// <summary>
        /// Reports whether the supported list contains any ScanToAppBrowser-type version and caches
        /// that flag. A failed list lookup returns false without touching the cached flag.
        /// </summary>
        public bool IsScanToAppBrowserFunctionVersionExists()
        {
            if (_device.SupportedFunctionVersions.Count == 0)
            {

                Collection<FunctionVersion> supportedFVersions;
                if (!GetSupportedFunctionVersions(out supportedFVersions).Success)
                {
                    return false;
                }
                _device.SupportedFunctionVersions = supportedFVersions;

              
            }

            var found = _device.SupportedFunctionVersions.Where(v => v.Type == FunctionVersionType.ScanToAppBrowser).ToList().Count() > 0;
            _device.ScanToAppBrowserFunctionVersionExists = found;

            return found;
        }

       

        /// <summary>
        /// Order matters: the setup function version must be known before the factory builds the
        /// controller, and DeviceInfo is valid only after GetDeviceInfo succeeds. Any exception,
        /// including the CommunicationException from the version lookup, leaves Initialized false.
        /// </summary>
        private void InitializeMainControlManagerFacad()
        {
            try
            {
                var prodVersion = GetSetupFunctionVersion();
                var setupManager = _setupMgrControllerFactory(_device, prodVersion);
                _setupManager = setupManager.CreateSetupManager();
                var connResult = _setupManager.GetDeviceInfo();
                Initialized = ConnectionResult.Succeed == connResult;
                if (Initialized)
                {
                    // The facade's DeviceID value is stored as the MAC address, and only after a
                    // successful load.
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
        /// Joins application names with ", " and no trailing separator; for example, names A, B and
        /// C give "A, B, C", and an empty collection gives an empty string.
        /// </summary>
        private string GetAppList(ApplicationInfoCollection resAppList)
        {
            var sb = new StringBuilder();

            var count = resAppList.Count;

            // Write out the name of any installed applications
            foreach (ApplicationInfo appInfo in resAppList)
            {
                sb.Append(appInfo.Name);

                // Counts down from the collection size so the separator is skipped after the last
                // name without needing an index.
                count--;

                // Check whether this is the last name in the list
                if (count > 0)
                {
                    // Add a separator
                    sb.Append(", ");
                }
            }

            return sb.ToString();
        }
    }
}
