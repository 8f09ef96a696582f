/*
 * Loads the authentication-with-browser provisioning options from an XML file in the vendor's
 * application data folder, and does so once, from the constructor. If the file does not exist, a
 * full set of default options is built, serialized to that path, and then read back through the
 * same deserialization path. Any failure along the way is caught, logged when a logger was
 * supplied, and leaves Initialized false, so callers must check Initialized before trusting
 * AuthBrowserProvisioningOptions. No exception escapes construction.
 */
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.IO;
using System.Xml.Serialization;
using Mps.Client.Mfp.Km.Commons.App_GlobalResources;

namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    /// <summary>
    /// Exposes the loaded options and a success flag; both properties have public setters, so
    /// callers can also replace them after construction.
    /// </summary>
    public class AuthBrowserProvisioningOptionsProvider : IAuthBrowserProvisioningOptionsProvider
    {
        /// <summary>
        /// Optional; it may be null, so every use is guarded by a null check.
        /// </summary>
        private ILogProvider _logger;

        /// <summary>
        /// After construction this holds the deserialized options on success. If the file was
        /// missing and the defaults were built, it keeps those defaults even when the later read
        /// fails. If an existing file fails to load, it stays null.
        /// </summary>
        public AuthBrowserProvisioningOptions AuthBrowserProvisioningOptions { get; set; }

        /// <summary>
        /// Becomes true only after a successful deserialization in Initialize. Writing the default
        /// file sets it to false.
        /// </summary>
        public bool Initialized { get; set; }

        public AuthBrowserProvisioningOptionsProvider(ILogProvider logger = null)
        {
            _logger = logger;
            // Loading runs inside the constructor, so the object is fully loaded or marked failed
            // before the caller gets it.
            Initialize();
        }

        private void Initialize()
        {
            // Declared outside the try so that the finally block can dispose it. It stays null if
            // GetSettingsFile or the FileStream constructor throws.
            FileStream file = null;
            try
            {
                // FileMode.Open requires the file to exist. GetSettingsFile has already created
                // it, or thrown FileNotFoundException, which the catch below handles.
                file = new FileStream(GetSettingsFile(), FileMode.Open);
                var reader = new XmlSerializer(typeof(AuthBrowserProvisioningOptions));
                // Malformed or mismatched XML makes Deserialize throw. The catch then leaves the
                // property unchanged and the flag false.
                var ret = (AuthBrowserProvisioningOptions)reader.Deserialize(file);
                AuthBrowserProvisioningOptions = ret;
                // This is the only place the flag becomes true, and only after the property has
                // been assigned.
                Initialized = true;
            }
            catch (Exception ex)
            {
                // The logger is optional, so a failure without one is reported only through
                // Initialized being false.
                if (_logger != null)
                {
                    _logger.Deployment.LogError(Vendor.Km, ex, "[AuthBrowserProvisioningOptionsProvider].[Initialize] Exception caught.");
                }
                // Resets the flag even if an earlier step had set it.
                Initialized = false;
            }
            finally
            {
                // Runs on success and on failure, so the file handle is released in both cases.
                if (file != null)
                {
                    file.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns a path that exists, creating the default file first if needed. It throws
        /// FileNotFoundException if the file still cannot be found after that attempt.
        /// </summary>
        private string GetSettingsFile()
        {
            var fileName = GetSettingsPath();
            if (!File.Exists(fileName))
            {
                CreateDefaultAppConfigFile(fileName);
            }

            // Checked again after the attempted creation, so the caller never receives a path to a
            // file that does not exist.
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(GlobalResource.ERROR_GETTING_PROVISIONING_OPTIONS);
            }


            return fileName;
        }

        /// <summary>
        /// Builds a complete default options object, stores it in AuthBrowserProvisioningOptions,
        /// and writes it as XML to the given path, replacing any existing file.
        /// </summary>
        private void CreateDefaultAppConfigFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            // Every section object is created up front, so the property assignments below never
            // touch a null section.
            AuthBrowserProvisioningOptions = new AuthBrowserProvisioningOptions
            {
                AppConfig = new AuthBrowserProvisioningOptionsAppConfig(),
                ProvisioningOperations = new AuthBrowserProvisioningOptionsProvisioningOperations(),
                FunctionLimitations = new AuthBrowserProvisioningOptionsFunctionLimitations(),
                RegistrationSettings = new AuthBrowserProvisioningOptionsRegistrationSettings(),
                IconSettings = new AuthBrowserProvisioningOptionsIconSettings(),
                AccountMap = new AuthBrowserProvisioningOptionsAccountMap(),
                PriceTable = new AuthBrowserProvisioningOptionsPriceTable()
            };

            // Device-specific identity, server addresses, paths and credentials start empty. Every
            // function version number starts at zero and must be supplied later.
            AuthBrowserProvisioningOptions.AppConfig.Name = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.Id = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.MfpNode = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.PanelButtonText = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.PrimaryServerAddress = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.SecondaryServerAddress = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.InitialUrl = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.SolutionKeyFile = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.FunctionVersionMajor = 0;
            AuthBrowserProvisioningOptions.AppConfig.FunctionVersionMinor = 0;
            AuthBrowserProvisioningOptions.AppConfig.SetupFunctionVersionMajor = 0;
            AuthBrowserProvisioningOptions.AppConfig.SetupFunctionVersionMinor = 0;
            AuthBrowserProvisioningOptions.AppConfig.ClientCertificatePath = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.IndexDotHtmlPath = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.IndexDotHtmlPathModified = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.OpenApiUsername = string.Empty;
            AuthBrowserProvisioningOptions.AppConfig.OpenApiPassword = string.Empty;

            // Every provisioning operation is enabled except SetFunctionLimits, which matches
            // RegistrationSettings.EnableFunctionLimits being false further down.
            AuthBrowserProvisioningOptions.ProvisioningOperations.RegisterIcons = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetBrowserCertificate = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetAccountMap = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetAccountMapSettingsForSpecialUserAccount = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetLogoutConfirmationScreen = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetPrintWithoutAuthentication = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetCacheFunction = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetFunctionLimitsForPublicUse = true;
            AuthBrowserProvisioningOptions.ProvisioningOperations.SetFunctionLimits = false;
           
            // Every listed device function starts allowed, including colour use and USB access.
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowCopy = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowPrint = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowScan = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowFax = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowCopyPrintColour = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowScanFaxColour = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowUserBox = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowPrintSend = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowScanToUsb = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowUsbMemoryReading = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowWebBrowser = true;

            AuthBrowserProvisioningOptions.FunctionLimitations.ReferenceLevel = 5;
            AuthBrowserProvisioningOptions.FunctionLimitations.EnableColorPrintCopyDetail = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.EnableColorPrintPrintDetail = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.EnableColorPrintPrintSendDetail = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.EnableColorSendScanDetail = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.EnableColorSendFaxDetail = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowFileUpload = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowFileDownload = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.EnableAdminPrivilegeSetting = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowAddressManual = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowMobileReception = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowPublicUserColorPrint = true;
            AuthBrowserProvisioningOptions.FunctionLimitations.AllowPublicUserMonochromePrint = true;

            // The app is registered as the default authentication app and that choice cannot be
            // edited. Login and logout confirmation screens and MyPanel are off, while the public
            // user, printing without authentication and the cache function are on.
            AuthBrowserProvisioningOptions.RegistrationSettings.ShowLoginConfirmationScreen = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.ShowLogoutConfirmationScreen = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableMyPanel = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableMyPanelEdit = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableProgramMemoryEdit = true;
            AuthBrowserProvisioningOptions.RegistrationSettings.MakeDefaultAuthApp = true;
            AuthBrowserProvisioningOptions.RegistrationSettings.AllowDefaultAuthAppEdit = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableCounterNotifyEveryJob = true;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableCounterNotifyCumulative = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableOpenApiAuth = true;
            AuthBrowserProvisioningOptions.RegistrationSettings.AllowPrintWithoutAuth = true;
            AuthBrowserProvisioningOptions.RegistrationSettings.UseProxy = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.ProxyAddress = string.Empty;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnablePublicUser = true;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnablePublicUserLoggedOnByDefault = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableBoxAdmin = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableFunctionLimits = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.EnableCacheFunction = true;
            AuthBrowserProvisioningOptions.RegistrationSettings.SsoEnable = false;
            AuthBrowserProvisioningOptions.RegistrationSettings.DeleteTiming = "Never";

            // Only file names are stored here; they are not full paths.
            AuthBrowserProvisioningOptions.IconSettings.ApplicationIcon = "logo.dat";
            AuthBrowserProvisioningOptions.IconSettings.UserNameIcon = "UserNameIcon.dat";
            AuthBrowserProvisioningOptions.IconSettings.PasswordIcon = "PasswordIcon.dat";
            AuthBrowserProvisioningOptions.IconSettings.ArrowIcon = "arrow.dat";
            AuthBrowserProvisioningOptions.IconSettings.BlankSquareIcon = "blanksquare.dat";
            AuthBrowserProvisioningOptions.IconSettings.CheckIcon = "check.dat";
            AuthBrowserProvisioningOptions.IconSettings.InfoIcon = "information.dat";

            // Both the account map and the price table default to USD with two decimal places.
            AuthBrowserProvisioningOptions.AccountMap.Currency = "USD";
            AuthBrowserProvisioningOptions.AccountMap.DecimalPlaces = 2;
            AuthBrowserProvisioningOptions.AccountMap.Multiplier0 = 0.5M;
            AuthBrowserProvisioningOptions.AccountMap.Multiplier1 = 1.0M;
            AuthBrowserProvisioningOptions.AccountMap.Multiplier2 = 2.0M;
            AuthBrowserProvisioningOptions.AccountMap.Multiplier3 = 2.5M;
            AuthBrowserProvisioningOptions.AccountMap.CopyEnabled = true;
            AuthBrowserProvisioningOptions.AccountMap.PrintEnabled = true;
            AuthBrowserProvisioningOptions.AccountMap.ScanEnabled = true;
            AuthBrowserProvisioningOptions.AccountMap.FaxLine1Enabled = true;
            AuthBrowserProvisioningOptions.AccountMap.FaxLine2Enabled = true;
            AuthBrowserProvisioningOptions.AccountMap.FaxLine3Enabled = true;
            AuthBrowserProvisioningOptions.AccountMap.FaxLine4Enabled = true;

            AuthBrowserProvisioningOptions.PriceTable.Currency = "USD";
            AuthBrowserProvisioningOptions.PriceTable.DecimalPlaces = 2;
            // Each price table subsection gets a new object. Every copy, scan, fax and finishing
            // price, and every page-size multiplier, starts at zero.
            AuthBrowserProvisioningOptions.PriceTable.Copy = new AuthBrowserProvisioningOptionsPriceTableCopy
            {
                CopyBlackSimplex = 0M,
                CopyBlackDuplex = 0M,
                CopyFullSimplex = 0M,
                CopyFullDuplex = 0M,
                CopyMonoSimplex = 0M,
                CopyMonoDuplex = 0M,
                CopyNoImageSimplex = 0M,
                CopyNoImageDuplex = 0M
            };
            AuthBrowserProvisioningOptions.PriceTable.Scan = new AuthBrowserProvisioningOptionsPriceTableScan
            {
                ScanBlackNetworkFax = 0M,
                ScanBlackPull = 0M,
                ScanBlackPush = 0M,
                ScanGrayNetworkFax = 0M,
                ScanGrayPull = 0M,
                ScanGrayPush = 0M,
                ScanColourNetworkFax = 0M,
                ScanColourPull = 0M,
                ScanColourPush = 0M
            };
            AuthBrowserProvisioningOptions.PriceTable.Fax = new AuthBrowserProvisioningOptionsPriceTableFax
            {
                Standard = 0M,
                Fine = 0M,
                SuperFine = 0M,
                UltraFine = 0M
            };
            AuthBrowserProvisioningOptions.PriceTable.AdditionalCharges = new AuthBrowserProvisioningOptionsPriceTableAdditionalCharges
            {
                Booklet = 0M,
                Folding = 0M,
                HolePunching = 0M,
                StapleOnePoint = 0M,
                StapleMultiPoint = 0M
            };
            AuthBrowserProvisioningOptions.PriceTable.PageSizeMultipliers = new AuthBrowserProvisioningOptionsPriceTablePageSizeMultipliers
            {
                A5AndUnder = 0M,
                UpToA4 = 0M,
                UpToA3 = 0M,
                AboveA3 = 0M
            };

            // The defaults are not counted as loaded. Initialize sets the flag only after reading
            // the file back.
            Initialized = false;

            var writer = new XmlSerializer(typeof(AuthBrowserProvisioningOptions));

            var wri = new StringWriter();
            var settings = new System.Xml.XmlWriterSettings();
            // The XML declaration is left out, so the file starts directly with the root element.
            settings.OmitXmlDeclaration = true;

            var xmlWriter = System.Xml.XmlWriter.Create(wri, settings);
            // The whole object tree built above is serialized into the StringWriter through the
            // XmlWriter.
            writer.Serialize(xmlWriter, this.AuthBrowserProvisioningOptions);

            var myAppConfig = wri.ToString();

            // WriteAllText creates or overwrites the file. Any I/O exception propagates up to
            // Initialize's catch.
            File.WriteAllText(path, myAppConfig);
        }

        private string GetSettingsPath()
        {
            // The file name is resolved against the KM vendor's application data folder.
            return AppDataLocator.GetFile(Vendor.Km, "AuthBrowserProvisioningOptions.xml");
        }
    }
}
