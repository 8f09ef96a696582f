/*
 * Checks an OXPd device against what deployment needs: firmware level, admin password, installed
 * agents, the HTTPS certificate and reachability of the authentication service. Each public method
 * builds a fresh Device from the supplied details and calls a new DeviceManager. It copies the
 * call's Error and Exception into LastError and Exception, so after a method returns they hold the
 * outcome of its last device call. IsSolutionInstalled gets its expected registration records from
 * OxpdRecordProvider. IsDeviceFirmwareVersionOk reads the minimum version through HpSettings.
 */
using ElteLix.Mfp.Utils.Oxpd.Implementation;
using ElteLix.Mfp.Utils.Oxpd.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
	public class HpSettingsValidator : IHpSettingsValidator
	{
		/// <summary>
		/// Overwritten at the start of every public method, so it always reflects the most recent
		/// call's details rather than any fixed device.
		/// </summary>
		private IHpDeviceSetupDetails _hpDeviceSetupDetails;

		/// <summary>
		/// These flags are only ever set to true, by IsSolutionInstalled, so a true from an earlier
		/// call on this instance is kept even if a later check finds nothing.
		/// </summary>
		public bool IsTopLevelButtonInstalled { get; private set; }
		public bool IsStatisticsRegistered { get; private set; }
		public bool IsAuthenticationRegistered { get; private set; }
		public bool IsAuthorizationRegistered { get; private set; }

		public bool IsCallbackAgentRegistered { get; private set; }

		/// <summary>
		/// Replaced by each device call inside a method, not accumulated.
		/// </summary>
		public string LastError { get; set; }
		public Exception Exception { get; set; }

		private readonly ILogProvider _logger;
		private readonly IWebServiceEnvironment _webServiceEnvironment;
		private readonly IAuthServiceEnvironment _authServiceEnvironment;

		public HpSettingsValidator(ILogProvider logger, IWebServiceEnvironment webServiceEnvironment, IAuthServiceEnvironment authServiceEnvironment)
		{
			_logger = logger;
			_webServiceEnvironment = webServiceEnvironment;
			_authServiceEnvironment = authServiceEnvironment;
		}

		public bool IsDeviceFirmwareVersionOk(IHpDeviceSetupDetails details, out string minFirmwareRequired)
		{
			_hpDeviceSetupDetails = details;
			// Stays "Not_Set" whenever the method returns before the settings are read, for
			// example when the manufacturer info call fails.
			minFirmwareRequired = "Not_Set";

			var _device = new Device
			{
				Address = _hpDeviceSetupDetails.DeviceAddress,
				Password = _hpDeviceSetupDetails.DevicePassword,
				Username = _hpDeviceSetupDetails.DeviceUsername
			};

			try
			{
				// Used only to label log messages; falls back to the hostname when no address was
				// given.
				var address = string.IsNullOrEmpty(_device.Address) ? _device.Hostname : _device.Address;
				OXPd.Service.DeviceInfo.ManufacturerInfo manufacturerInfo;

				var result = new DeviceManager(_device).GetManufacturerInfo(out manufacturerInfo);

				LastError = result.Error;
				Exception = result.Exception;

				if (!result.Success)
				{
					_logger.Deployment.LogError(Vendor.HP, $"[HpSettingsValidator.IsDeviceFirmwareVersionOk] An error occurred when validating firmware version for {address}");
					_logger.Deployment.LogError(Vendor.HP, $"[HpSettingsValidator.IsDeviceFirmwareVersionOk] {address} {LastError}");

					if (result.Exception != null)
					{
						_logger.Deployment.LogError(Vendor.HP, result.Exception, $"[HpSettingsValidator.IsDeviceFirmwareVersionOk] An error occurred when validating firmware version for {address}");
					}

					// Returns false without reading settings, so minFirmwareRequired is still
					// "Not_Set" here.
					return false;
				}
                var hpsettings = new HpSettings();
                // Reads the settings file, creating a default one if it is missing and rewriting
                // it when it lacks a minimum version, so this check can write to disk.
                hpsettings.InitializeHpSettings();

				// Only the text before the first underscore is compared. For example, device
				// "5000_12" against minimum "4000_00" compares 5000 with 4000 and returns true.
				string[] parts = manufacturerInfo.firmwareVersion.Split('_');
				string[] parts2 = hpsettings.MinFirmwareVersion.Split('_');

                // With a minimum of "4000_00" the caller receives "4000_######", which hides the
                // suffix that is not compared.
                minFirmwareRequired = parts2[0] + "_######";

				_logger.Deployment.Log(Vendor.HP, $"[HpSettingsValidator.IsDeviceFirmwareVersionOk] Validating firmware version for {address}.");
				_logger.Deployment.Log(Vendor.HP, $"[HpSettingsValidator.IsDeviceFirmwareVersionOk] Device firmware version: {parts[0]}. Minimum required: {parts2[0]}");

				// A non-numeric leading part makes Convert throw, which the catch below turns into
				// false.
				return  Convert.ToInt64(parts[0]) >= Convert.ToInt64(parts2[0]);
			}
			catch (Exception e)
			{
				var address = string.IsNullOrEmpty(_device.Address) ? _device.Hostname : _device.Address;

				_logger.Deployment.LogError(Vendor.HP, e, $"Exception caught in [HpSettingsValidator.IsDeviceFirmwareVersionOk] while validating firmware version for {address}");
				return false;
			}
		}

		/// <summary>
		/// True only when the device call succeeds and the admin credentials in the details are
		/// accepted.
		/// </summary>
		public bool ValidateDeviceSettings(IHpDeviceSetupDetails details)
		{
			_hpDeviceSetupDetails = details;

			var device = new Device()
			{
				Address = _hpDeviceSetupDetails.DeviceAddress,
				Password = _hpDeviceSetupDetails.DevicePassword,
				Username = _hpDeviceSetupDetails.DeviceUsername
			};

			bool adminPasswordIsCorrect;
			// True only when the call succeeded and the device accepted the admin password.
			var result = new DeviceManager(device).IsDeviceAdminPasswordCorrect(out adminPasswordIsCorrect);
			LastError = result.Error;
			Exception = result.Exception;

			return result.Success && adminPasswordIsCorrect;
		}

		public bool IsSolutionInstalled(IHpDeviceSetupDetails details)
		{
			_hpDeviceSetupDetails = details;

			bool toplevelbuttonfound = false;
			bool statisticsFound = false;
			bool quotaFound = false;
			bool acaFound = false;
			bool aaFound = false;
			bool callbackagentfound = false;

			var device = new Device()
			{
				Address = _hpDeviceSetupDetails.DeviceAddress,
				Password = _hpDeviceSetupDetails.DevicePassword,
				Username = _hpDeviceSetupDetails.DeviceUsername
			};
			IDeviceManager di = new DeviceManager(device);

			// The starting value is replaced through the out parameter; only the class the device
			// reports matters.
			var uiclass = ElteLix.Mfp.Utils.Oxpd.Enum.DeviceUserInterface.UI0_ADVANCED_TOUCH_PANEL;
			var resultuiclass = di.GetDeviceUiClass(out uiclass);
			// Returns false before any registration check, leaving every Is…Registered flag as it
			// was.
			if (!resultuiclass.Success)
			{
				LastError = resultuiclass.Error;
				Exception = resultuiclass.Exception;
				return resultuiclass.Success;
			}

			IOxpdRecordProvider recordProvider = new OxpdRecordProvider(_logger);

			// The UI5_TOUCH_CLASSIC_740T class skips all six checks below, so every found flag
			// stays false and the method returns false for it.
			if (uiclass != ElteLix.Mfp.Utils.Oxpd.Enum.DeviceUserInterface.UI5_TOUCH_CLASSIC_740T)        //UI5 S72*50 MFP has top level button but doesn't support installing it
			{
				// Check if top level button is registered
				var toplevelbutton = recordProvider.GetDefaultTopLevelButtonRecord();
				var result1 = di.IsApplicationInstalled(toplevelbutton, out toplevelbuttonfound);
				LastError = result1.Error;
				Exception = result1.Exception;
			}

			// Check if the statistics agent is registered
			if (uiclass != ElteLix.Mfp.Utils.Oxpd.Enum.DeviceUserInterface.UI5_TOUCH_CLASSIC_740T)        //UI5 S72*50 MFP has no statistics
			{
				recordProvider = new OxpdRecordProvider(_logger);
				var stat = recordProvider.GetDefaultStatisticsRecord();
				var result2 = di.IsStatisticsRegistered(stat, out statisticsFound);
				LastError = result2.Error;
				Exception = result2.Exception;
			}

			// Check if the quota agent is registered
			if (uiclass != ElteLix.Mfp.Utils.Oxpd.Enum.DeviceUserInterface.UI5_TOUCH_CLASSIC_740T)        //UI5 S72*50 MFP has no quota
			{
				bool supportsScan;
				var result2a = di.DoesDeviceSupportScan(out supportsScan);
				// The quota check runs only when the device reports scan support; otherwise
				// quotaFound stays false.
				if (supportsScan)
				{
					recordProvider = new OxpdRecordProvider(_logger);
					var proxyconfiguration = recordProvider.GetDefaultQuotaProxyConfiguration();
					var result4 = di.IsQuotaRegistered(proxyconfiguration, out quotaFound);
					LastError = result4.Error;
					Exception = result4.Exception;
				}
			}

			// Check if the authentication agent is registered
			if (uiclass != ElteLix.Mfp.Utils.Oxpd.Enum.DeviceUserInterface.UI5_TOUCH_CLASSIC_740T)        //UI5 S72*50 MFP has no authentication
			{
				recordProvider = new OxpdRecordProvider(_logger);
				var authenticationAgentRecord = recordProvider.GetDefaultAuthenticationAgentRecord();
				var result6 = di.IsAuthenticationAgentRegistered(authenticationAgentRecord, out aaFound);
				LastError = result6.Error;
				Exception = result6.Exception;
			}

			// Check if the authorization agent is registered
			if (uiclass != ElteLix.Mfp.Utils.Oxpd.Enum.DeviceUserInterface.UI5_TOUCH_CLASSIC_740T)        //UI5 S72*50 MFP has no authentication
			{
				recordProvider = new OxpdRecordProvider(_logger);
				var proxyconfiguration = recordProvider.GetDefaultAuthorizationProxyConfiguration();
				var result7 = di.IsAuthorizationAgentRegistered(proxyconfiguration, out acaFound);
				LastError = result7.Error;
				Exception = result7.Exception;
			}

			if (uiclass != ElteLix.Mfp.Utils.Oxpd.Enum.DeviceUserInterface.UI5_TOUCH_CLASSIC_740T)        //UI5 S72*50 MFP has no callback
			{
				recordProvider = new OxpdRecordProvider(_logger);
				var callbackagent = recordProvider.GetDefaultCallbackAgentConfiguration();
				// The found flag is the first argument here, unlike the other registration calls.
				var result9 = di.IsCallbackAgentRegistered(out callbackagentfound, callbackagent);
				LastError = result9.Error;
				Exception = result9.Exception;
			}

			// Quota has no property of its own, and the callback result only sets
			// IsCallbackAgentRegistered.
			if (toplevelbuttonfound)
			{
				IsTopLevelButtonInstalled = toplevelbuttonfound;
			}

			if (statisticsFound)
			{
				IsStatisticsRegistered = statisticsFound;
			}

			if (aaFound)
			{
				IsAuthenticationRegistered = aaFound;
			}

			if (acaFound)
			{
				IsAuthorizationRegistered = acaFound;
			}

			if (callbackagentfound)
			{
				IsCallbackAgentRegistered = callbackagentfound;
			}

			// True if any one of the top-level button, statistics, authentication or authorization
			// records is found; quota and callback results do not count.
			return toplevelbuttonfound || statisticsFound
				|| aaFound || acaFound ;
		}

		/// <summary>
		/// Fetches the certificate that the web service base URL presents, through the device
		/// manager, then asks whether the device has that certificate installed.
		/// </summary>
		public bool ValidateDeviceHasNeededCertificates(IHpDeviceSetupDetails details)
		{
			_hpDeviceSetupDetails = details;

			var device = new Device
			{
				Address = _hpDeviceSetupDetails.DeviceAddress,
				Password = _hpDeviceSetupDetails.DevicePassword,
				Username = _hpDeviceSetupDetails.DeviceUsername
			};

			var serverToCheck = new ApplicationServer
			{
				Address = _webServiceEnvironment.BaseUrl
			};

			IDeviceManager deviceMgr = new DeviceManager(device);
			System.Security.Cryptography.X509Certificates.X509Certificate2 httpsCert;
			var result1 = deviceMgr.GetX509CertificateForSite(serverToCheck.Address, out httpsCert);
			LastError = result1.Error;
			Exception = result1.Exception;
			// A missing certificate ends the check with false even when the call itself reported
			// success.
			if (httpsCert == null || !result1.Success)
			{
				return false;
			}


			bool validateDeviceHasNeededCertificates;
			var result2 = deviceMgr.IsHttpsCertificateInstalled(httpsCert, out validateDeviceHasNeededCertificates);
			LastError = result2.Error;
			Exception = result2.Exception;

			// False both when the lookup fails and when it succeeds but the certificate is not
			// installed.
			return result2.Success && validateDeviceHasNeededCertificates;
		}

		public bool ValidateServerSettings(IHpDeviceSetupDetails details)
		{
			_hpDeviceSetupDetails = details;
			var device = new Device
			{
				Address = _hpDeviceSetupDetails.DeviceAddress,
				Password = _hpDeviceSetupDetails.DevicePassword,
				Username = _hpDeviceSetupDetails.DeviceUsername
			};

			// Only the authentication service address is checked; the web service base URL is
			// handled by the certificate check.
			var address = _authServiceEnvironment.AuthenticationServiceAddress;

			bool isAvailable;
			// True only when the call succeeded and the service answered as available.
			var result = new DeviceManager(device).IsServiceAvailable(address, out isAvailable);

			LastError = result.Error;
			Exception = result.Exception;
			return result.Success && isAvailable;
		}
	}
}
