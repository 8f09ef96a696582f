/*
 * Provisions a device with two browser applications, an authentication app and a pull-print app,
 * through the shared DeviceConfigurator and the environment settings. Initialize must run first:
 * it reads the device's function versions, fills the provisioning options of both apps and writes
 * a templated HTML start page to a temp file for each. Every install or uninstall step method
 * returns a failed "not initialized" result until the Initialized flag is set. InstallSolution
 * checks device prerequisites, removes any previous install, then installs pull print before
 * authentication and rolls back on failure, while UninstallSolution removes them in the same
 * pull-print-first order. The step methods catch their exceptions and report through GenericResult
 * objects, and PrerequisiteNotMet records which check failed last.
 */
using System;
using System.Text;
using Autofac;
using Mps.Client.Mfp.Km.Commons;
using Mps.Client.Mfp.Km.Commons.Constants;
using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.Deployment.App_GlobalResources;
using Mps.Client.Mfp.Km.Deployment.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using DRADEVIO.OpenAPISDK.PanelLibrary;
using DRADEVIO.OpenAPISDK.PanelLibrary.Facade;


using System.IO;
using System.Web;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;

namespace Mps.Client.Mfp.Km.Deployment.Implementation
{
	public class KmProvisioner : IKmProvisioner
	{
		#region fields

		private readonly ILogProvider _logger;
		/// <summary>
		/// Supplies certificate and key paths, service addresses, the configured minimum function
		/// versions and the RemoveExistingAuthApps switch, which changes both the install steps and
		/// the prerequisite checks.
		/// </summary>
		private readonly IKmEnvironment _kmEnvironment;
		/// <summary>
		/// Loads the raw HTML template whose placeholders SetLocalHtmlContent fills.
		/// </summary>
		private readonly IAwaStaticFileParser _awaStaticFileParser;
		/// <summary>
		/// Only its BaseUrl is used, to build the health-check URL embedded in each start page.
		/// </summary>
		private readonly IWebServiceEnvironment _webServiceEnvironment;
		/// <summary>
		/// Used after an install attempt to refresh the device's cached application list.
		/// </summary>
		private readonly IKmDeviceManager _kmDeviceManager;

		#endregion

		#region ctor

		/// <summary>
		/// Only stores its dependencies; no device call happens until Initialize or one of the
		/// install methods runs.
		/// </summary>
		public KmProvisioner(ILogProvider logger, IDeviceConfigurator deviceConfigurator, IKmEnvironment kmEnvironment,
			IAwaStaticFileParser awaStaticFileParser, 
			IWebServiceEnvironment webServiceEnvironment, 
			IKmDeviceManager kmDeviceManager, IHostIpAddressResolver ipAddressResolver)
		{
			_logger = logger;
			_kmEnvironment = kmEnvironment;
			_awaStaticFileParser = awaStaticFileParser;
			_webServiceEnvironment = webServiceEnvironment;
			_kmDeviceManager = kmDeviceManager;

			DeviceConfigurator = deviceConfigurator;
		}

		#endregion

		#region properties

		/// <summary>
		///     Used to configure authentication on a device
		/// </summary>
		public IDeviceConfigurator DeviceConfigurator { get; }

		/// <summary>
		/// Set by each failed prerequisite, login or function-version check and never cleared here,
		/// so after a successful call it may still hold a value from an earlier failure; read it
		/// only after a failed result.
		/// </summary>
		public ProvisioningPrerequisite PrerequisiteNotMet { get; private set; }

		/// <summary>
		/// Gates the four install and uninstall step methods; set only by a successful Initialize,
		/// though the public setter lets callers change it directly.
		/// </summary>
		public bool Initialized { get; set; }

		#endregion

		#region methods

		/// <summary>
		///     Sets up the provisioning options for the authentication and pullprint browsers.
		/// </summary>
		public GenericResult Initialize(IKmDeviceSetupDetails setupDetails)
		{
			var result = new GenericResult();
			try
			{
				// Setup the configuration options for authentication.
				InitializeAuthBrowserProvisioningOptions(setupDetails);

				// Setup the configuration options for the secure pull print.
				InitializePullPrintBrowserProvisioningOptions(setupDetails);

				// Reached only when both option setups return without throwing; if the pull-print
				// setup throws, the authentication options already written stay in place and this
				// flag keeps its earlier value.
				Initialized = true;
				result.Success = true;
			}
			catch (Exception e)
			{
				result.Success = false;
				result.Exception = e;
				// These literal messages must match exactly the exceptions thrown by the
				// option-setup methods below; any other exception, such as a failed temp-file
				// write, leaves PrerequisiteNotMet unchanged and gets the generic message.
				if (e.Message.Equals("Unable to determine AuthBrowserFunctionVersion"))
				{
					PrerequisiteNotMet = ProvisioningPrerequisite.AuthBrowserFuctionVersion;
					result.Message = GlobalResource.ERROR_AUTH_BROWSER_FUNCT_VERSION_NOT_MIN;
				}
				else if (e.Message.Equals("Unable to determine SetupFunctionVersion"))
				{
					PrerequisiteNotMet = ProvisioningPrerequisite.SetupFunctionVersion;
					result.Message = GlobalResource.ERROR_SETUP_FUNCT_VERSION_NOT_MIN;
				}
				else if (e.Message.Equals("Unable to determine PullBrowserFunctionVersion"))
				{
					PrerequisiteNotMet = ProvisioningPrerequisite.PullPrintBrowserFuctionVersion;
					result.Message = GlobalResource.ERROR_PULL_BROWSER_FUNCT_VERSION_NOT_MIN;
				}
				else
				{
					result.Message = "Exception caught installing authentication.";
				}
				_logger.Deployment.LogError(Vendor.KM, e, "[KmProvisioner].[Initialize] exception caught");
			}
			return result;
		}

		public GenericResult InstallSolution(Guid assetID)
		{
			// The out flag and Success can differ: Success false means a check failed, was aborted
			// or threw, while prerequisitesMet is true only when every check passed.
			var prereqSuccess = ValidateInstallationPrerequisites(out bool prerequisitesMet);

			if (!prereqSuccess.Success)
			{
				// Keeps a message set by a specific check and falls back to a generic one only
				// when none was set.
				if (string.IsNullOrEmpty(prereqSuccess.Message))
				{
					prereqSuccess.Message = GlobalResource.ERROR_CHECKING_INSTALL_PREREQUISITES;
				}
				return prereqSuccess;
			}

			// Reached when the check returned Success true with prerequisites unmet, which happens
			// when the admin login reported success but its message matched the locked-device or
			// invalid-credential text; Success is forced false so the caller sees a failure.
			if (!prerequisitesMet)
			{
				prereqSuccess.Success = false;
				return prereqSuccess;
			}

			// Clears any previous installation first; this runs the uninstall prerequisite checks,
			// and so a second admin login, before touching the apps.
			var result = UninstallSolution(assetID);

			// attempt to restore an error state.
			DeviceConfigurator.DeviceInfoProvider.UpdateDeviceInfo();

			if (!result.Success)
			{
				result.Message = GlobalResource.ERROR_FAILED_TO_CLEAN;
				return result;
			}

			// Pull print goes in before authentication; if authentication then fails both are
			// removed, and if pull print fails authentication is removed too, so neither app
			// remains. Rollback results are ignored, so the returned result is always the failing
			// install step's.
			result = InstallSecurePullPrint(assetID);

			if (result.Success)
			{
				result = InstallAuthentication(assetID);
				if (!result.Success)
				{
					UninstallSecurePullPrint(assetID);
					UninstallAuthentication(assetID);
				}
			}
			else
			{
				UninstallAuthentication(assetID);
			}

			// Update the device's cached app list.
			_kmDeviceManager.UpdateCachedApplicationList(DeviceConfigurator.DeviceInfoProvider.Device);

			return result;
		}

		public GenericResult UninstallSolution(Guid assetID)
		{
			var prereqSuccess = ValidateUninstallationPrerequisites(out bool prerequisitesMet);

			if (!prereqSuccess.Success)
			{
				if (string.IsNullOrWhiteSpace(prereqSuccess.Message))
				{
					prereqSuccess.Message = GlobalResource.ERROR_CHECKING_UNINSTALL_PREREQUISITES;
				}
				return prereqSuccess;
			}

			// Same case as in InstallSolution: a login that reported success with a lock or
			// credential message arrives here and is turned into a failure.
			if (!prerequisitesMet)
			{
				prereqSuccess.Success = false;
				return prereqSuccess;
			}

			// Authentication is removed only after pull print was deleted; a failed pull-print
			// removal is returned as is and authentication stays installed.
			var resultPullPrint = UninstallSecurePullPrint(assetID);

			return resultPullPrint.Success ? UninstallAuthentication(assetID) : resultPullPrint;
		}

		public GenericResult InstallAuthentication(Guid assetId)
		{
			var result = new GenericResult();
			try
			{
				// Every step method starts with this gate, so calling any of them before
				// Initialize returns a failed result instead of throwing.
				if (!Initialized)
				{
					result.Success = false;
					result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
					return result;
				}

				// First disable authentication.
				var disableAuthenticationResult = DeviceConfigurator.SetAuthenticationMode(false);
				if (!disableAuthenticationResult.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_DISABLE_AUTH;
					return result;
				}

				// Attempt to remove any existing auth apps.  This should only be done for initial install
				if (_kmEnvironment.RemoveExistingAuthApps)
				{
					// Deletes auth apps already on the device; when the switch is off,
					// ValidateInstallationPrerequisites instead refuses to install while another
					// auth app has authentication on.
					var deleteDeviceResult = DeviceConfigurator.DeleteAnyAuthApps();
					if (!deleteDeviceResult.Success)
					{
						result.Success = false;
						result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_AUTH_APPS;
						return result;
					}
				}

				AuthenticationBrowserApplicationInfo context;
				// Builds the application descriptor from the configurator and OpenApiHost;
				// UninstallAuthentication repeats this call with the same inputs so deletion
				// addresses the app built for this asset.
				var resultApplicationInfo = AuthBrowserSetupHelper.CreateAuthBrowserAppInfo(DeviceConfigurator,
					_kmEnvironment.OpenApiHost, out context, assetId);
				if (!resultApplicationInfo.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_ABAI;
					return result;
				}

				var resultRegister = DeviceConfigurator.RegisterAuthentication(context);
				if (!resultRegister.Success)
				{
					result.Success = false;
					result.Message = resultRegister.Message;

					// Keeps the device's own failure text when it has one.
					if (string.IsNullOrEmpty(resultRegister.Message))
					{
						result.Message = GlobalResource.ERROR_FAILED_TO_REGISTER_AUTHENTICATION;
					}

					return result;
				}

				result.Success = true;
			}
			catch (Exception e)
			{
				result.Success = false;
				result.Message = "Exception caught installing authentication.";
				result.Exception = e;
				_logger.Deployment.LogError(Vendor.KM, e, "[KmProvisioner].[InstallAuthentication] exception caught");
			}
			return result;
		}


		public GenericResult UninstallAuthentication(Guid assetId)
		{
			var result = new GenericResult();
			try
			{
				if (!Initialized)
				{
					result.Success = false;
					result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
					return result;
				}

				bool sslEnabled;
				// Removal requires SSL on the device; without it the method stops before disabling
				// anything, so the cleanup inside InstallSolution fails too.
				var resultSslEnabled = DeviceConfigurator.DeviceInfoProvider.IsSslEnabled(out sslEnabled);

				if (!resultSslEnabled.Success || !sslEnabled)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_NO_DEVICE_SSL;
					return result;
				}

				AuthenticationBrowserApplicationInfo context;
				var resultApplicationInfo = AuthBrowserSetupHelper.CreateAuthBrowserAppInfo(DeviceConfigurator,
					_kmEnvironment.OpenApiHost, out context, assetId);
				if (!resultApplicationInfo.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_ABAI;
					return result;
				}

				// Authentication is disabled before its app is deleted, and certificates are
				// removed last.
				var resultDisable = DeviceConfigurator.DisableAuthentication();

				if (!resultDisable.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_DISABLE_AUTH;
					return result;
				}

				var resultDelete = DeviceConfigurator.DeleteAuthentication(context);
				if (!resultDelete.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_AUTH_APPS;
					return result;
				}

				var resultRemoveCerts = DeviceConfigurator.RemoveCertificates();

				if (!resultRemoveCerts.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_CERTS;
				}

				result.Success = true;
			}
			catch (Exception e)
			{
				_logger.Deployment.LogError(Vendor.KM, e, "[KmProvisioner].[UninstallAuthentication] exception caught");
				result.Success = false;
				result.Message = "Exception caught while uninstalling authentication.";
				result.Exception = e;
			}
			return result;
		}

		public GenericResult InstallSecurePullPrint(Guid assetId)
		{
			var result = new GenericResult();
			try
			{
				if (!Initialized)
				{
					result.Success = false;
					result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
					return result;
				}

				// Setup the information to install pullprint.
				GeneralBrowserApplicationInfo context;
				// The helper's result replaces the method's result object, so on success the
				// returned object is whatever RegisterPullPrint returns.
				result = PullPrintSetupHelper.CreatePullPrintAppInfo(DeviceConfigurator, out context, assetId);
				if (!result.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_PPBI;
					return result;
				}

				// Register the pull print application on the device.
				result = DeviceConfigurator.RegisterPullPrint(context);

				if (!result.Success)
				{
					result.Success = false;
					if (string.IsNullOrEmpty(result.Message))
					{
						result.Message = GlobalResource.ERROR_FAILED_TO_REGISTER_PULL_PRINT;
					}

					return result;
				}
			}
			catch (Exception e)
			{
				_logger.Deployment.LogError(Vendor.KM, e, "[KmProvisioner].[InstallSecurePullPrint] exception caught");
				result.Success = false;
				result.Message = "Exception caught while installing pull print.";
				result.Exception = e;
			}
			return result;
		}

		public GenericResult UninstallSecurePullPrint(Guid assetId)
		{
			var result = new GenericResult();

			try
			{
				if (!Initialized)
				{
					result.Success = false;
					result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
					return result;
				}

				GeneralBrowserApplicationInfo context;
				// Rebuilds the descriptor with the same inputs used for registration, so deletion
				// addresses the pull-print app for this asset.
				result = PullPrintSetupHelper.CreatePullPrintAppInfo(DeviceConfigurator, out context, assetId);
				if (!result.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_PPBI;
					return result;
				}

				// Delete the pull print.
				result = DeviceConfigurator.DeletePullPrint(context);

				if (!result.Success)
				{
					result.Success = false;
					result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_PULL_PRINT;
					return result;
				}
			}
			catch (Exception e)
			{
				_logger.Deployment.LogError(Vendor.KM, e, "[KmProvisioner].[UninstallSecurePullPrint] exception caught");
				result.Success = false;
				result.Message = "Exception caught while uninstalling pull print.";
				result.Exception = e;
			}

			return result;
		}

		#region provisioning options

		/// <summary>
		///     Sets the authentications options required to run the authentication browser this app.
		/// </summary>
		private bool InitializeAuthBrowserProvisioningOptions(IKmDeviceSetupDetails kmDeviceSetupDetails)
		{
			// Mutates the options object held by the configurator's OptionsProvider in place; the
			// same object is read later, for example for the app Id in the install prerequisite
			// check.
			var authBrowserProvisioningOptions = DeviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions;

			authBrowserProvisioningOptions.AppConfig.ClientCertificatePath = _kmEnvironment.ClientCertificateFilePath;
			authBrowserProvisioningOptions.AppConfig.SolutionKeyFile = _kmEnvironment.SolutionKeyFilePath;

			// false marks this as the authentication page, which puts unlocked=False in its start
			// URL.
			var localHtmlLocation = SetLocalHtmlContent(kmDeviceSetupDetails, false);

			authBrowserProvisioningOptions.AppConfig.IndexDotHtmlPathModified = localHtmlLocation;

			// get and set function versions
			var authBrowserFunVersion = DeviceConfigurator.DeviceInfoProvider.GetAuthBrowserFunctionVersion();
			// An Undefined version aborts Initialize through an exception whose exact text
			// Initialize maps to a prerequisite.
			if (authBrowserFunVersion.Equals(SupportedFunctionVersion.Undefined))
			{
				throw new Exception("Unable to determine AuthBrowserFunctionVersion");
			}
			// Stores the version on the shared device model as well as in the app config.
			DeviceConfigurator.DeviceInfoProvider.Device.AuthBrowserFunctionVersion = authBrowserFunVersion;
			authBrowserProvisioningOptions.AppConfig.FunctionVersionMajor = authBrowserFunVersion.MajorFunctionVersion;
			authBrowserProvisioningOptions.AppConfig.FunctionVersionMinor = authBrowserFunVersion.MinorFunctionVersion;

			// The setup function version is queried and stored again by the pull-print setup.
			var setupFunVersion = DeviceConfigurator.DeviceInfoProvider.GetSetupFunctionVersion();
			if (setupFunVersion.Equals(SupportedFunctionVersion.Undefined))
			{
				throw new Exception("Unable to determine SetupFunctionVersion");
			}
			DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion = setupFunVersion;
			authBrowserProvisioningOptions.AppConfig.SetupFunctionVersionMajor = setupFunVersion.MajorFunctionVersion;
			authBrowserProvisioningOptions.AppConfig.SetupFunctionVersionMinor = setupFunVersion.MinorFunctionVersion;

			return true;
		}

		private string SetLocalHtmlContent(IKmDeviceSetupDetails kmDeviceSetupDetails, bool isPullprint)
		{
			// The address is concatenated directly, so it needs a trailing slash; a base of "h/"
			// gives "h/api/AuthSession".
			var authAppUri = _kmEnvironment.AuthenticationWebApiAddress + "api" + "/AuthSession";

			// Get the device configuration parms.

			string encryptedKey;
			// The encrypted form of the device password becomes the key parameter of the start
			// URL.
			SimpleAesEncryptor.FipsEncrypt(DeviceConfigurator.DeviceInfoProvider.Device.Password, out encryptedKey);

			// A null MAC address falls back to the literal "00" for the device parameter.
			var security = DeviceConfigurator.DeviceInfoProvider.Device.MacAddress ?? "00";
			var device = "device=" + HttpUtility.UrlEncode(security);
			var beaconDeviceId = "beaconDeviceId=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.DeviceId);
			var key = "key=" + HttpUtility.UrlEncode(encryptedKey);
			var workflow = "workflow=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.Workflow);
			// bool.ToString gives "True" or "False", so the auth page gets unlocked=False and the
			// pull-print page unlocked=True.
			var unlocked = "unlocked=" + HttpUtility.UrlEncode(isPullprint.ToString());
			var token = "token=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.SecureAssetToken);
			// The @ prefixes only mark verbatim identifiers for the same locals; the query order
			// is device, key, beaconDeviceId, workflow, unlocked, token.
			var startUrlParms = $"{authAppUri}?{@device}&{key}&{beaconDeviceId}&{@workflow}&{@unlocked}&{@token}";

			var healthCheckurl = _webServiceEnvironment.BaseUrl + @"api/healthcheck/";

			_logger.Deployment.Log(Vendor.KM, "[KmProvisioner.SetLocalHtmlContent] Setting app url to: " + authAppUri);

			// Both placeholders are replaced wherever they appear in the template; an absent
			// placeholder leaves the text unchanged.
			var awaContent = _awaStaticFileParser.LoadHtmlContent()
				.Replace("~~authAppUrl~~", startUrlParms)
				.Replace("~~healthCheckUrl~~", healthCheckurl);

			var path = System.IO.Path.GetTempPath();
			// Each call writes a new file named like "<guid>.km_flex1.html" in the temp folder, so
			// the auth and pull-print pages never overwrite each other.
			var tempFilename = string.Format("{0}{1}.html", Guid.NewGuid(), ".km_flex1");
			var fullTempFilePath = System.IO.Path.Combine(path, tempFilename);
			
			// StreamWriter creates or overwrites the file with UTF-8 by default; disposing it
			// flushes the content before the path is returned.
			using (var outfile = new StreamWriter(fullTempFilePath))
			{
				outfile.Write(awaContent);
			}
			return fullTempFilePath;
		}

		/// <summary>
		///     Sets the authentications options required to run the pullprint browser in this app.
		/// </summary>
		private bool InitializePullPrintBrowserProvisioningOptions(IKmDeviceSetupDetails kmDeviceSetupDetails)
		{
			// Same pattern as the auth setup, but the versions are checked before the HTML page is
			// written, so an Undefined version here leaves no pull-print temp file.
			var pullPrintProvisioningOptions = DeviceConfigurator.PullPrintOptionsProvider.PullPrintProvisioningOptions;

			var pullPrintBrowserFunVersion = DeviceConfigurator.DeviceInfoProvider.GetPullPrintBrowserFunctionVersion();
			if (pullPrintBrowserFunVersion.Equals(SupportedFunctionVersion.Undefined))
			{
				throw new Exception("Unable to determine PullBrowserFunctionVersion");
			}
			DeviceConfigurator.DeviceInfoProvider.Device.PullPrintBrowserFunctionVersion = pullPrintBrowserFunVersion;
			pullPrintProvisioningOptions.AppConfig.FunctionVersionMajor = DeviceConfigurator.DeviceInfoProvider.Device.PullPrintBrowserFunctionVersion.MajorFunctionVersion;
			pullPrintProvisioningOptions.AppConfig.FunctionVersionMinor = DeviceConfigurator.DeviceInfoProvider.Device.PullPrintBrowserFunctionVersion.MinorFunctionVersion;

			var setupFunVersion = DeviceConfigurator.DeviceInfoProvider.GetSetupFunctionVersion();
			if (setupFunVersion.Equals(SupportedFunctionVersion.Undefined))
			{
				throw new Exception("Unable to determine SetupFunctionVersion");
			}
			DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion = setupFunVersion;
			pullPrintProvisioningOptions.AppConfig.SetupFunctionVersionMajor = DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion.MajorFunctionVersion;
			pullPrintProvisioningOptions.AppConfig.SetupFunctionVersionMinor = DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion.MinorFunctionVersion;

			// Pull print gets the client certificate path but, unlike the auth app, no solution
			// key file.
			pullPrintProvisioningOptions.AppConfig.ClientCertificatePath = _kmEnvironment.ClientCertificateFilePath;

			var localHtmlLocation = SetLocalHtmlContent(kmDeviceSetupDetails, true);

			pullPrintProvisioningOptions.AppConfig.IndexDotHtmlPathModified = localHtmlLocation;
			// The registration URL points at the secure-print endpoint, separate from the start
			// URL embedded in the HTML page.
			pullPrintProvisioningOptions.RegistrationSettings.Url = SetPullPrintUrl(kmDeviceSetupDetails);

			return true;
		}

		private string SetPullPrintUrl(mps.client.mfp.deployment.common.Interface.IDeviceSetupDetails kmDeviceSetupDetails)
		{
			// base 64 encode the url since the querystring can't handle the special characters.
			var bytes = Encoding.UTF8.GetBytes($"{kmDeviceSetupDetails.PullPrintAppUri}/");

			// For a PullPrintAppUri of "x", the bytes of "x/" encode to "eC8="; the trailing slash
			// is always added before encoding.
			var base64Url = Convert.ToBase64String(bytes);

			var endpoint = _kmEnvironment.AuthenticationWebApiAddress + "api/secureprint/";
			// The device MAC address serves as the session id; UrlEncode returns null for null
			// input and interpolation renders null as empty, so a missing MAC address gives
			// "sessionId=".
			var sessionId = $"sessionId={HttpUtility.UrlEncode(DeviceConfigurator.DeviceInfoProvider.Device.MacAddress)}";
			var beaconDeviceId = $"beaconDeviceId={HttpUtility.UrlEncode(kmDeviceSetupDetails.DeviceId)}";

			var securePrintUrl = $"securePrintUrl={base64Url}";

			// Result shape: endpoint?sessionId=...&beaconDeviceId=...&securePrintUrl=<base64
			// text>.
			var finalUrl = $"{endpoint}?{sessionId}&{beaconDeviceId}&{securePrintUrl}";

			_logger.Deployment.Log(Vendor.KM, "[KmProvisioner.SetPullPrintUrl] Setting pull print app url to: " + finalUrl);
			return finalUrl;
		}

		#endregion

		/// <summary>
		///     Queries this device for the prerequisites for sucessful installation of this app.
		/// </summary>
		private GenericResult ValidateInstallationPrerequisites(out bool prerequisitesMet)
		{
			// Starts false so every early return and the catch report unmet prerequisites.
			prerequisitesMet = false;
			var result = new GenericResult();
			try
			{
				// Check Login Success
				bool loginSuccess;
				// A failed login returns the login result itself, which may still have Success
				// true when only its message matched a lock or credential error.
				var loginResult = TryAuthSuccess(out loginSuccess);
				if (!loginSuccess)
				{
					return loginResult;
				}

				//  1) Check for device ssl
				bool sslEnabled;
				// An SSL query that fails counts the same as SSL being off.
				if (!DeviceConfigurator.DeviceInfoProvider.IsSslEnabled(out sslEnabled).Success ||
					!sslEnabled)
				{
					PrerequisiteNotMet = ProvisioningPrerequisite.Ssl;
					result.Success = false;
					result.Message = GlobalResource.ERROR_NO_DEVICE_SSL;
					return result;
				}

				// Setup function must be high enough.
				var setupFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetSetupFunctionVersion();

				// Fails when the version is below every configured entry (major lower, or major
				// equal and minor lower); for the default "5.1,4.1", 5.1 and 4.1 pass, 4.0 and 3.5 fail.
				if (IsBelowEvery(setupFunctionVersion.MajorFunctionVersion, setupFunctionVersion.MinorFunctionVersion, _kmEnvironment.SetupFunctionVersions))
				{
					PrerequisiteNotMet = ProvisioningPrerequisite.SetupFunctionVersion;
					result.Success = false;
					result.Message = GlobalResource.ERROR_SETUP_FUNCT_VERSION_NOT_MIN;
					return result;
				}


				// AuthBrowser function must be high enough.
				var authBrowserFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetAuthBrowserFunctionVersion();
	
				
				// Same rule as the setup check; each entry is split on '.' and needs at least major
				// and minor parts or Convert.ToInt16 and indexing throw, landing in the catch below.
				if (IsBelowEvery(authBrowserFunctionVersion.MajorFunctionVersion, authBrowserFunctionVersion.MinorFunctionVersion, _kmEnvironment.AuthBrowserFunctionVersions))
				{
					PrerequisiteNotMet = ProvisioningPrerequisite.AuthBrowserFuctionVersion;
					result.Success = false;
					result.Message = GlobalResource.ERROR_AUTH_BROWSER_FUNCT_VERSION_NOT_MIN;
					return result;
				}

				// Pullprint function must be high enough.
				var pullPrintBrowserFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetPullPrintBrowserFunctionVersion();
				if (IsBelowEvery(pullPrintBrowserFunctionVersion.MajorFunctionVersion, pullPrintBrowserFunctionVersion.MinorFunctionVersion, _kmEnvironment.PullPrintFunctionVersions))
				{
					PrerequisiteNotMet = ProvisioningPrerequisite.PullPrintBrowserFuctionVersion;
					result.Success = false;
					result.Message = GlobalResource.ERROR_PULL_BROWSER_FUNCT_VERSION_NOT_MIN;
					return result;
				}

				// With the removal switch on, other auth apps are deleted during install, so these
				// two checks apply only when it is off.
				if (!_kmEnvironment.RemoveExistingAuthApps)
				{
					// Check to see that auth isn't enabled by another Auth app (not us)
					AuthStatusValue currentAuthStatus = default(AuthStatusValue);
					var resultCurrentAuthStatus = DeviceConfigurator.DeviceInfoProvider.IsAuthenticationEnabled(true, out currentAuthStatus);

					// Our app's Id, read from the authentication options, lets an auth app
					// installed earlier by this class pass the check below.
					var mpsAppId = DeviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Id;

					bool alreadyInstalled;
					var resultInstalled = DeviceConfigurator.DeviceInfoProvider.IsEvritroAuthInstalled(true, mpsAppId,
						out alreadyInstalled);
					// A failed query only logs; the check below still runs with whatever the call
					// assigned to alreadyInstalled.
					if (!resultInstalled.Success)
					{
						_logger.Deployment.LogError(Vendor.KM,
							"[KmProvisioner].[ValidatePrerequisites] Unable to query device to see if MPS Auth is installed.");
					}

					// Install is blocked only when authentication is on and the installed auth app
					// is not ours.
					if (currentAuthStatus == AuthStatusValue.On && !alreadyInstalled)
					{
						PrerequisiteNotMet = ProvisioningPrerequisite.ExistingAuthAppInstalled;
						result.Success = false;
						result.Message = GlobalResource.ERROR_EXISTING_AUTH_APP;
						return result;
					}

					InternalAuthStatusValue currentInternalAuthStatus = default(InternalAuthStatusValue);
					DeviceConfigurator.DeviceInfoProvider.IsInternalAuthenticationEnabled(true, out currentInternalAuthStatus);

					// Install is refused while the device's internal authentication is on, whether
					// or not an auth app exists.
					if (currentInternalAuthStatus == InternalAuthStatusValue.On)
					{
						PrerequisiteNotMet = ProvisioningPrerequisite.InternalAuthEnabled;
						result.Success = false;
						result.Message = GlobalResource.ERROR_INSTALL_INTERNAL_AUTH_ENABLED;
						return result;
					}
				}

				prerequisitesMet = true;
				result.Success = true;
			}
			catch (Exception e)
			{
				_logger.Deployment.LogError(Vendor.KM, e,
					"[KmProvisioner].[ValidateInstallationPrerequisites] exception caught");
				result.Success = false;
				result.Message = "Exception caught while checking device installation prerequisites.";
				result.Exception = e;
			}
			return result;
		}

		/// <summary>
		///     Queries this device for the prerequisites for sucessful uninstallation of this app.
		/// </summary>
		private GenericResult ValidateUninstallationPrerequisites(out bool prerequisitesMet)
		{
			prerequisitesMet = false;
			var result = new GenericResult();
			try
			{
				// Check Login Success
				bool loginSuccess;
				var loginResult = TryAuthSuccess(out loginSuccess);
				if (!loginSuccess)
				{
					return loginResult;
				}

				// Beyond the login, uninstall has just this one device check, and only when the
				// removal switch is off; SSL is checked later inside UninstallAuthentication.
				if (!_kmEnvironment.RemoveExistingAuthApps)
				{
					InternalAuthStatusValue currentInternalAuthStatus = default(InternalAuthStatusValue);
					DeviceConfigurator.DeviceInfoProvider.IsInternalAuthenticationEnabled(true, out currentInternalAuthStatus);

					if (currentInternalAuthStatus == InternalAuthStatusValue.On)
					{
						PrerequisiteNotMet = ProvisioningPrerequisite.InternalAuthEnabled;
						result.Success = false;
						result.Message = GlobalResource.ERROR_UNINSTALL_INTERNAL_AUTH_ENABLED;
						return result;
					}
				}

				prerequisitesMet = true;
				result.Success = true;
			}
			catch (Exception e)
			{
				_logger.Deployment.LogError(Vendor.KM, e,
					"[KmProvisioner].[ValidateUninstallationPrerequisites] exception caught");
				result.Success = false;
				result.Message = "Exception caught while checking device uninstallation prerequisites.";
				result.Exception = e;
			}
			return result;
		}

		/// <summary>
		///     Attempts to log into the device.  Will set the result if unsuccessful
		/// </summary>
		/// <param name="loginSuccess">Was the login a success?</param>
		/// <returns>The result of the login attempt</returns>
		private GenericResult TryAuthSuccess(out bool loginSuccess)
		{
			var result = new GenericResult();
			result = DeviceConfigurator.AdminLogin();
			var abort = false;

			// Conditionally reset the result messages using our custom resources.
			if (result.Message == GlobalResource.ERROR_DEVICE_IS_LOCKED)
			{
				PrerequisiteNotMet = ProvisioningPrerequisite.DeviceIsLocked;
				result.Message = GlobalResource.ERROR_DEVICE_IS_LOCKED1;
				abort = true;
			}

			if (result.Message == GlobalResource.ERROR_INVALID_CREDENTIALS)
			{
				PrerequisiteNotMet = ProvisioningPrerequisite.Credentials;
				result.Message = GlobalResource.ERROR_INVALID_CREDENTIALS1;
				abort = true;
			}

			loginSuccess = result.Success && !abort;

			// Log out again once the login has succeeded.
			if (loginSuccess)
			{
				// The session is closed right away, so later device calls do not rely on this
				// login; after a failed login no logout is attempted.
				DeviceConfigurator.AdminLogout();
			}

			return result;
		}

		/// <summary>
		///     True when the version is below every configured "major.minor" entry. The entries are
		///     versions in order of preference, so meeting any one of them is enough.
		/// </summary>
		private static bool IsBelowEvery(int major, int minor, System.Collections.Generic.List<string> configured)
		{
			// An empty list never returns false, so the version counts as below every entry and
			// the prerequisite fails. Example: 5.0 against "5.1,4.1": 5.1 does not match (same
			// major, minor 0 < 1), then 4.1 matches since 5 > 4, returning false.
			foreach (var entry in configured)
			{
				var parts = entry.Split('.');
				// Convert.ToInt16 limits entries to the Int16 range, and parts beyond the second,
				// as in "5.1.2", are ignored.
				var entryMajor = Convert.ToInt16(parts[0]);
				if (major > entryMajor || (major == entryMajor && minor >= Convert.ToInt16(parts[1])))
				{
					return false;
				}
			}
			return true;
		}

		#endregion
	}
}
