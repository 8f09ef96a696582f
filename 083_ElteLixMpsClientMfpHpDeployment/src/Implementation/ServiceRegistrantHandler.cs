/*
 * Sets up a connection to an HP device and derives the context id used for its registration.
 * InitializeService builds the Device from the setup details and wraps it in a DeviceManager. It
 * then detects the UI class with retries, loads HpSettings, and attaches the OXPd utilities logger
 * when logging is enabled. Next it calls DoesDeviceSupportScan and finally composes
 * ServerContextId. Results are left in public properties, so InitializeService must run before
 * Device, DeviceManager, HpSettings or ServerContextId are read.
 */
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mfp.Utils.Oxpd.Enum;
using ElteLix.Mfp.Utils.Oxpd.Implementation;
using ElteLix.Mfp.Utils.Oxpd.Interface;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    public class ServiceRegistrantHandler
    {
        public IDeviceSetupDetails HpDeviceSetupDetails { get; set; }
        public DeviceUserInterface Dui { get; set; }
        public string ServerContextId { get; set; }
        public string MethodName { get; set; }
        public Device Device { get; set; }
        public DeviceManager DeviceManager { get; set; }
        public HpSettings HpSettings { get; set; }
        /// <summary>
        /// In the shown code this is set only by DetectSfps, and only when the UI class is
        /// DeviceUiClassTouchScreen40.
        /// </summary>
        public string LastError { get; set; }
        public Exception Exception { get; set; }
        private readonly ILogProvider _logger;
        private readonly bool _isSecuring;

        public ServiceRegistrantHandler(IDeviceSetupDetails hpDeviceSetupDetails, ILogProvider logger, string methodName, bool isSecuring)
        {
            _logger = logger;
            _isSecuring = isSecuring;
            HpDeviceSetupDetails = hpDeviceSetupDetails;
            MethodName = methodName;
        }

        /// <summary>
        /// Pull the necessary data from the device setup details to initialize the device connection
        /// </summary>
        public bool InitializeService(bool allowSfps)
        {
            HpSettings = new HpSettings();

            Device = new Device
                         {
                             Address = HpDeviceSetupDetails.DeviceAddress,
                             Password = HpDeviceSetupDetails.DevicePassword,
                             Username = HpDeviceSetupDetails.DeviceUsername
                         };

            // DeviceManager has to exist before DetectDeviceUi runs, because that method queries
            // the device through it.
            DeviceManager = new DeviceManager(Device);

            DeviceUserInterface dui;
            if (!DetectDeviceUi(out dui))
            {
                return false;
            }
            _logger.Deployment.Log(Vendor.Hp, $"[OxpdServiceRegistrant.InitializeService]check device ui type : {dui} ");
            // Called before EnableOxpdUtilsLogging is checked below.
            HpSettings.InitializeHpSettings();

            if (HpSettings.EnableOxpdUtilsLogging)
            {
                DeviceManager.Logger = new OxpdUtilsDeploymentLogger(_logger);
            }

            bool hwOk;
            DeviceManager.DoesDeviceSupportScan(out hwOk);

            // Runs last because the id is built from the password and address of the Device
            // created above.
            GenerateServerContextId(dui);

            return true;
        }
        public bool InitializeService()
        {
            return InitializeService(false);
        }

        /// <summary>
        /// create a string that represents the wJ version of the device but isn't OXPd specific
        /// </summary>
        /// <param name="dui"></param>
        /// <returns></returns>
        private string DetectWJVersion(DeviceUserInterface dui)
        {
            // UI classes not listed in the switch leave this empty, which gives the context id an
            // empty segment, for example "12__...".
            string wJType = string.Empty;

            switch (dui)
            {
                case DeviceUserInterface.DeviceUiClassTouchScreen:
                    wJType = "WJ15";
                    break;
                case DeviceUserInterface.DeviceUiClassTouchScreen21:
                    wJType = "WJ21";
                    break;
                case DeviceUserInterface.DeviceUiClassTouchScreen26:
                    wJType = "WJ26";
                    break;
                case DeviceUserInterface.DeviceUiClassTouchScreen27:
                    wJType = "WJ27";
                    break;
                case DeviceUserInterface.DeviceUiClassTouchScreen40:
                    wJType = "WJ40";
                    break;
            }
            return wJType;
        }

        private bool DetectSfps(DeviceUserInterface dui, string error)
        {
            // True only for DeviceUiClassTouchScreen40; in that case the passed error text becomes
            // LastError, and otherwise LastError is left as it was.
            var isSfps = dui == DeviceUserInterface.DeviceUiClassTouchScreen40;
            if (dui == DeviceUserInterface.DeviceUiClassTouchScreen40)
            {
                LastError = error;
            }
            return isSfps;
        }

        /// <summary>
        /// Detect the device user interface of the selected device.
        /// </summary>
        /// <returns></returns>
        private bool DetectDeviceUi(out DeviceUserInterface dui)
        {
            // Calls GetDeviceUiClass up to five times and stops at the first success. If the fifth
            // attempt still fails, dui falls back to DeviceUiClassTouchScreen and Success is
            // forced true to end the loop, so the method returns true either way. Example:
            // attempts 1 through 5 all fail, so dui becomes DeviceUiClassTouchScreen, which
            // appears as WJ15 in the context id.
            var tryAttempts = 0;
            DeviceManagerResult dm;
            do
            {
                dm = DeviceManager.GetDeviceUiClass(out dui);
                tryAttempts++;
                if (tryAttempts == 5)
                {
                    if (dm.Success == false)
                    {
                        _logger.Deployment.Log(Vendor.Hp, "[OxpdServiceRegistrant." + MethodName + "] " + this.HpDeviceSetupDetails.DeviceAddress + " UI Class not found, setting default.");
                        dui = DeviceUserInterface.DeviceUiClassTouchScreen;
                        dm.Success = true;
                    }
                }
            } while (!dm.Success);
            return true;
        }

        /// <summary>
        /// Generate the “context-id”
        /// </summary>
        private void GenerateServerContextId(DeviceUserInterface dui)
        {
            var stringEncoder = new StringEncoder();
            var deviceWJType = DetectWJVersion(dui);
            // The password is passed through StringEncoder before it is embedded in the id.
            var encodedPassword = stringEncoder.EncodeString(Device.Password);
            // Fields are joined with underscores, and underscores in the address are replaced by
            // %5F so they do not read as separators. A null address gives an empty segment.
            // Example: DeviceId 12, UI class TouchScreen26, address host_a and customer 7 give
            // 12_WJ26_<encoded password>_host%5Fa_7.
            ServerContextId = HpDeviceSetupDetails.DeviceId + "_" +
                              deviceWJType + "_" +
                              encodedPassword + "_" +
                              Device.Address?.Replace("_", "%5F") + "_" +
                              HpDeviceSetupDetails.CustomerId;
        }
    }
}
