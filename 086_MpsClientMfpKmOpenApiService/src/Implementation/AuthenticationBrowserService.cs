/*
 * Hosts an authentication browser server for devices and answers the requests it raises. The
 * constructor builds the server from environment settings and binds one handler per request type;
 * user authentication goes to a separate card authentication service. Start and Stop wrap
 * StartService and StopService, which turn exceptions into a false result and a message that the
 * wrappers log. Most handlers just answer success and log: function limitations come from the
 * provisioning options, charge settings come from the account map, and credit and logout requests
 * update the session keyed by the GUID in MfpNode. Charge notifications with a known user and
 * parameters are queued on the job processor, and a nested formatter cuts or pads a number's
 * decimal digits to a fixed count.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Interface;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    /*
     * Framework for authenticating with
     * authbrowser to display card auth and pin popups
     */
    public class AuthenticationBrowserService : IAuthenticationBrowserService, IDisposable
    {
        /// <summary>
        /// Writes every handler's runtime trace and error lines; all entries are tagged with the
        /// same vendor constant.
        /// </summary>
        private readonly ILogProvider _logger;
        /// <summary>
        /// Holds per-asset sessions; credit requests mark a session unlocked and logout requests
        /// clear its user data, both keyed by the asset GUID.
        /// </summary>
        private readonly ISessionService _sessionService;
        private readonly ISppJobsService _sppJobsService;
        /// <summary>
        /// Supplies the charge setting returned to devices, but only once its Initialized flag is
        /// true.
        /// </summary>
        private readonly IAccountMapProvider _accountMapProvider;
        /// <summary>
        /// Receives whole ChargeNotify event args for later processing; nothing else in this class
        /// calls it.
        /// </summary>
        private readonly IJobProcessor _jobProcessor;

        /// <summary>
        /// Created once in the constructor and never replaced, so the handlers bound there stay
        /// attached for the life of this object.
        /// </summary>
        public AuthBrowserServer AuthenticationBrowserServer { get; }

        /// <summary>
        /// Read again on every function limitation request, so assigning a new provider takes
        /// effect from the next request without restarting the server.
        /// </summary>
        public IAuthBrowserProvisioningOptionsProvider OptionsProvider { get; set; }

        public AuthenticationBrowserService(
            ILogProvider logger,
            ISessionService sessionContainer,
            ISppJobsService sppJobsService,
            IKmEnvironment kmEnvironment,
            IAuthBrowserProvisioningOptionsProvider optionsProvider,
            IAccountMapProvider accountMapProvider,
            IJobProcessor jobProcessor,
            ICardAuthenticationService cardAuthenticationService
            )
        {
            // The kmEnvironment values are read only once, below, so later changes to the
            // environment do not reach the running server.
            _logger = logger;
            _sessionService = sessionContainer;
            _sppJobsService = sppJobsService;
            _accountMapProvider = accountMapProvider;
            _jobProcessor = jobProcessor;

            //INITIALIZE
            AuthenticationBrowserServer = new AuthBrowserServer
            {
                Ssl = kmEnvironment.UseSsl,
                Port = kmEnvironment.AuthListeningPort,
                CertificateFilePath = kmEnvironment.OpenApiCertificateFilePath
            };

            // Auth options settings
            OptionsProvider = optionsProvider;

            // Bind events
            AuthenticationBrowserServer.DeviceConnectConfirm += OnDeviceConnectConfirm;
            // The server must exist before these bindings, which is why it is built first. Each
            // request type gets exactly one handler here; a request type without a handler is not
            // answered by this class.
            AuthenticationBrowserServer.FunctionLimitationRequest += OnFunctionLimitationRequest;
            AuthenticationBrowserServer.ChargeSettingRequest += OnChargeSettingRequest;
            AuthenticationBrowserServer.CreditRequest += OnCreditRequest;
            AuthenticationBrowserServer.CreditReturn += OnCreditReturn;
            AuthenticationBrowserServer.LogoutNotify += OnLogoutNotify;
            AuthenticationBrowserServer.StartupRequest += OnStartupRequest;
            AuthenticationBrowserServer.CounterNotify += OnCounterNotify;
            AuthenticationBrowserServer.ChargeNotify += OnChargeNotify;
            AuthenticationBrowserServer.SpecialUserChargeNotify += SpecialUserChargeNotify;
            // Login itself is not handled in this class: the server raises UserAuthenticate
            // straight into the card authentication service.
            AuthenticationBrowserServer.UserAuthenticate += cardAuthenticationService.OnUserAuthenticate;
        }

        /*
         * Starts the AuthBrowserService and Events
         */
        public bool StartService(out string errorMsg)
        {
            // Starts empty so callers can log the message without a null check whether or not the
            // start succeeds.
            errorMsg = string.Empty;

            // The certificate file must exist even when Ssl is false. A missing file refuses the
            // start before the server is touched.
            if (!File.Exists(AuthenticationBrowserServer.CertificateFilePath))
            {
                errorMsg = "[AuthBrowserService.StartService] AuthBrowserService server certificate file not found.";
                return false;
            }

            try
            {
                // Any exception here becomes a false result whose message carries the exception
                // text, so callers never see the exception itself.
                AuthenticationBrowserServer.StartService();
            }
            catch (Exception ex)
            {
                errorMsg = "[AuthBrowserService.StartService] Failed to start AuthenticationBrowser service. Error: " + ex.Message;
                return false;
            }

            return true;
        }

        /*
         * Stops the AuthBrowserService and Events
         */
        public bool StopService(out string errorMsg)
        {
            // Unlike StartService, no file check is made; only an exception from the server makes
            // this return false.
            errorMsg = string.Empty;
            try
            {
                AuthenticationBrowserServer.StopService();
            }
            catch (Exception ex)
            {
                errorMsg = "[AuthBrowserService.StopService] Failed to stop Authentication Browser service. Error: " + ex.Message;
                return false;
            }
            return true;
        }

        public bool IsServiceStarted()
        {
            // Reports the server's own flag; a failed StartService leaves whatever state the
            // server had.
            return AuthenticationBrowserServer.IsStarted;
        }

        #region Event Handlers

        /*
         * Initial request that verifies authenticationbrowser functionality.
         * wont get called on some device models.
         */
        private void OnDeviceConnectConfirm(object sender, DeviceConnectConfirmEventArgs e)
        {
            // Always confirms the connection; no check is made on the caller's address.
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnDeviceConnectConfirm] from {e.IPAddress}");
            e.Response.Result = true;
        }

        /*
         * Request allows admin colour/monochrome restrictions per user function
         * looks like machines cache this for about 5 minutes.
         */
        private void OnFunctionLimitationRequest(object sender, FunctionLimitationRequestEventArgs e)
        {
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnFunctionLimitationRequest] from {e.IPAddress}");
            // Fetched fresh for each request, so the response reflects the options at the moment
            // of the request.
            var limitations = OptionsProvider.AuthBrowserProvisioningOptions.FunctionLimitations;

            //always return true, return false can cause issues if the tcpipchallengetoken is invalid
            e.Response.Result = true;
            // Manual address input is never limited to fax only, whatever the options say.
            e.Response.FunctionLimitation.AddressManualInput.FaxOnly = false;
            e.Response.FunctionLimitation.AllowAddressManualInput = limitations.AllowAddressManual;
            e.Response.FunctionLimitation.AllowBox = limitations.AllowUserBox;
            e.Response.FunctionLimitation.AllowColorPrint = limitations.AllowPublicUserColorPrint;
            // One option can drive several fields. AllowScanFaxColour, for example, sets
            // AllowColorSend and the colour limits for both scan and fax, so these three always
            // match.
            e.Response.FunctionLimitation.AllowColorSend = limitations.AllowScanFaxColour;
            // AllowCopyPrintColour controls both colour copy and colour print, which cannot be set
            // apart through these options.
            e.Response.FunctionLimitation.ColorLimitation.AllowCopy = limitations.AllowCopyPrintColour;
            e.Response.FunctionLimitation.ColorLimitation.AllowPrint = limitations.AllowCopyPrintColour;
            e.Response.FunctionLimitation.ColorLimitation.AllowPrintSend = limitations.AllowPrintSend;
            e.Response.FunctionLimitation.ColorLimitation.AllowScan = limitations.AllowScanFaxColour;
            e.Response.FunctionLimitation.ColorLimitation.AllowFax = limitations.AllowScanFaxColour;
            e.Response.FunctionLimitation.AllowCopy = limitations.AllowCopy;
            e.Response.FunctionLimitation.AllowFax = limitations.AllowFax;
            e.Response.FunctionLimitation.AllowMobileReception = limitations.AllowMobileReception;
            e.Response.FunctionLimitation.AllowMonochromePrint = limitations.AllowPublicUserMonochromePrint;
            e.Response.FunctionLimitation.AllowPrint = limitations.AllowPrint;
            e.Response.FunctionLimitation.AllowColorPrint = limitations.AllowPublicUserColorPrint;
            e.Response.FunctionLimitation.AllowPrintSend = limitations.AllowPrintSend;
            e.Response.FunctionLimitation.AllowScan = limitations.AllowScan;
            e.Response.FunctionLimitation.AllowScanToUsb = limitations.AllowScanToUsb;
            e.Response.FunctionLimitation.AllowUsbMemoryReading = limitations.AllowUsbMemoryReading;
            e.Response.FunctionLimitation.AllowWebBrowser = limitations.AllowWebBrowser;
            e.Response.FunctionLimitation.AllowFileDownload = limitations.AllowFileDownload;
            e.Response.FunctionLimitation.AllowFileUpload = limitations.AllowFileUpload;
            e.Response.FunctionLimitation.ReferenceLevel = limitations.ReferenceLevel;
            // The same option sets both the admin and the box admin privilege.
            e.Response.FunctionLimitation.PrivilegeSetting.AdminPrivilege = limitations.EnableAdminPrivilegeSetting;
            e.Response.FunctionLimitation.PrivilegeSetting.BoxAdminPrivilege = limitations.EnableAdminPrivilegeSetting;
        }

        /*
         * Charge allocation request for user functions. Get accountid/projectids/etc
         * rarely seems to be cached.
         */
        private void OnChargeSettingRequest(object sender, ChargeSettingRequestEventArgs e)
        {
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnChargeSettingRequest] from {e.IPAddress}");
            // Success is reported even when the account map is not ready; in that case
            // ChargeSetting keeps whatever default the response object holds.
            e.Response.Result = true;
            if (_accountMapProvider.Initialized)
            {
                // The provider's charge setting is passed through unchanged, so every device gets
                // the same map.
                e.Response.ChargeSetting = _accountMapProvider.AccountMap.ChargeSetting;
                _logger.Runtime.Log(Vendor.Konica,
                    $"[AuthBrowserService.OnChargeSettingRequest] AccountMap returned to {e.IPAddress}");
            }
            else
            {
                _logger.Runtime.LogError(Vendor.Konica,
                    $"[AuthBrowserService.OnChargeSettingRequest] Unable to return AccountMap to {e.IPAddress}");
            }
        }

        private void OnStartupRequest(object sender, StartupRequestEventArgs e)
        {
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnStartupRequest] from {e.IPAddress}");
            e.Response.Result = true;
            // Success is reported with the default application switched off, whatever the
            // provisioning options contain.
            e.Response.DefaultApplication.Enabled = false;
        }

        /*
        * when a user logs in credit is requested first before loggedin before any internal requests
        * are sent to authbrowser
        */
        private void OnCreditRequest(object sender, CreditRequestEventArgs e)
        {
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnCreditRequest] from {e.IPAddress}");
            // MfpNode must be a GUID naming the asset. If it is not, no session is changed but the
            // request still succeeds.
            if (Guid.TryParse(e.Request.MfpNode, out var assetId))
            {
                // Blocks on the async lookup with .Result, so this handler waits for the session
                // store.
                var sessionContainer = KmSession.Convert(_sessionService.GetSessionAsync(assetId).Result);
                sessionContainer.IsUnlocked = true;
                // The returned task is not awaited, so the response can be sent before the save
                // finishes, and a failed save is not seen here.
                _sessionService.SaveSessionAsync(sessionContainer);
            }
            e.Response.Result = true;
        }

        /*
         * when a user logs out this request is sent.
         */
        private void OnCreditReturn(object sender, CreditReturnEventArgs e)
        {
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnCreditReturn] from {e.IPAddress}");
            // Only acknowledged; the session is cleared on the logout notification instead.
            e.Response.Result = true;
        }

        /*
        * Request sent every time activity counters are updated.
        * Counters synced mainly when job is finished or when user logs out.
        * Logout request always sent after any updated counters.
        */
        private void OnCounterNotify(object sender, CounterNotifyEvetArgs e)
        {
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnCounterNotify] from {e.IPAddress}");
            // Counters are acknowledged but not stored; job tracking comes from the charge
            // notification.
            e.Response.Result = true;
        }

        /*
        * A job has ended and charge information is ready.
        * Currently used for tracking scans, faxes, and prints.
        * Not used for events that only increment copy counters.
        */
        private void OnChargeNotify(object sender, ChargeNotifyEventArgs e)
        {
            // Result is set first, so the device gets success even on the early returns below.
            e.Response.Result = true;
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnChargeNotify] A device application was used on {e.IPAddress}");
            var userID = e.Request.UserID;
            // An empty user ID ends handling with a normal log line rather than an error, and the
            // job is not queued.
            if (userID.Equals(string.Empty))
            {
                _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnChargeNotify] Unknown user. Job will not be tracked.");
                return;
            }

            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnChargeNotify] User: {userID}");

            // A null or empty parameter array is logged as an error and the job is dropped before
            // queuing.
            if (e.Request.AuthenticationParameters == null || e.Request.AuthenticationParameters.Length == 0)
            {
                _logger.Runtime.LogError(Vendor.Konica, $"[AuthBrowserService.OnChargeNotify] Request.AuthenticationParameters are invalid.");
                return;
            }
            // Builds one log line from the parameters. With two parameters A and B the seed grows
            // to "Authentication Parameters: A, B, ". The check above ensures at least one
            // trailing ", " exists for the next line to cut, giving "...A, B".
            var authParameters = e.Request.AuthenticationParameters.Aggregate("Authentication Parameters: ",
                (current, authParameter) => current + authParameter.ToString() + ", ");
            authParameters = authParameters.Substring(0, authParameters.Length - 2);
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnChargeNotify] {authParameters}");

            // Only requests with a user and parameters reach the job processor, which gets the
            // whole event args.
            _jobProcessor.QueueJob(e);
        }

        private void SpecialUserChargeNotify(object sender, SpecialUserChargeNotifyEventArgs e)
        {
            // As in OnChargeNotify, success is reported before any check, so no path below answers
            // false.
            e.Response.Result = true;
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.SpecialUserChargeNotify] A device application was used on {e.IPAddress}");
            var userID = e.Request.UserID;
            if (userID.Equals(string.Empty))
            {
                _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.SpecialUserChargeNotify] Unknown user. Job will not be tracked.");
                return;
            }

            // Used only to build log text; nothing below branches on it.
            var jobType = string.Empty;
            switch (e.Request.Charge.JobType)
            {
                // Duplicate case labels would not compile, so Undefined is not zero. A raw zero is
                // given the same "Undefined" text, and so is any value not listed.
                case (NotifyJobType)0:
                case NotifyJobType.Undefined:
                    jobType = "Undefined";
                    break;
                case NotifyJobType.Copy:
                    jobType = "Copy";
                    break;
                case NotifyJobType.Print:
                    jobType = "Print";
                    break;
                case NotifyJobType.Scan:
                    jobType = "Scan";
                    break;
                case NotifyJobType.Fax:
                    jobType = "Fax";
                    break;
                case NotifyJobType.SpecialUserCumulate:
                    jobType = "SpecialUserCumulate";
                    break;
                default:
                    jobType = "Undefined";
                    break;
            }
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnChargeNotify] Job type: {jobType}");

            // Each counter is written as its own log line with no further use. This handler never
            // queues a job, unlike OnChargeNotify.
            _logger.Runtime.Log(Vendor.Konica, $"           Counters: ");
            _logger.Runtime.Log(Vendor.Konica, $"                Copy Counters: ");
            _logger.Runtime.Log(Vendor.Konica, $"                        Copy Total: " + e.Request.Counter.CopyTotal.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                      Black Copies: " + e.Request.Counter.CopyBlack.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                   1 Colour Copies: " + e.Request.Counter.CopySingleColor.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                   2 Colour Copies: " + e.Request.Counter.CopyBiColor.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                     Colour Copies: " + e.Request.Counter.CopyFullColor.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                      Large Copies: " + e.Request.Counter.CopyTotalLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                Large Black Copies: " + e.Request.Counter.CopyBlackLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"             Large 1 Colour Copies: " + e.Request.Counter.CopySingleColorLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"             Large 2 Colour Copies: " + e.Request.Counter.CopyBiColorLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"               Large Colour Copies: " + e.Request.Counter.CopyFullColorLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"               Print Counters: ");
            _logger.Runtime.Log(Vendor.Konica, $"                       Print Total: " + e.Request.Counter.PrintTotal.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                            Prints: " + e.Request.Counter.Prints.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                      Black Prints: " + e.Request.Counter.PrintBlack.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                   2 Colour Prints: " + e.Request.Counter.PrintBiColor.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                Full Colour Prints: " + e.Request.Counter.PrintFullColor.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                      Large Prints: " + e.Request.Counter.PrintTotalLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                Large Black Prints: " + e.Request.Counter.PrintBlackLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"             Large 2 Colour Prints: " + e.Request.Counter.PrintBiColorLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"               Large Colour Prints: " + e.Request.Counter.PrintFullColorLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"            Fax/Scan Counters: ");
            _logger.Runtime.Log(Vendor.Konica, $"                            Prints: " + e.Request.Counter.ScanFaxPrint.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                      Black Prints: " + e.Request.Counter.ScanFaxPrintBlack.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                     Colour Prints: " + e.Request.Counter.ScanFaxPrintFullColor.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                      Large Prints: " + e.Request.Counter.ScanFaxPrintLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                Large Black Prints: " + e.Request.Counter.ScanFaxPrintBlackLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"               Large Colour Prints: " + e.Request.Counter.ScanFaxPrintFullColorLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                             Scans: " + e.Request.Counter.ScanFaxScans.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                       Large Scans: " + e.Request.Counter.ScanFaxScansLarge.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                      Fax Transmit: " + e.Request.Counter.FaxTx.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                       Fax Receive: " + e.Request.Counter.FaxRx.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"               Total Counters: ");
            _logger.Runtime.Log(Vendor.Konica, $"                         Originals: " + e.Request.Counter.Originals.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                        Monochrome: " + e.Request.Counter.MonochromeTotal.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                            Colour: " + e.Request.Counter.ColorTotal.ToString());
            _logger.Runtime.Log(Vendor.Konica, $"                             Total: " + e.Request.Counter.Total.ToString());

            try
            {
                // When the user ID is one of these three values, only a log line is written; for
                // any other user nothing more happens either.
                if (userID.Equals("32001") || userID.Equals("32002") || userID.Equals("32003"))
                {
                    _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.SpecialUserChargeNotify] Public user actions are not tracked.");
                }
            }
            catch (Exception)
            {
                // The response is already true from the start of the method, so this path does not
                // change the answer.
                e.Response.Result = true;
                _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.SpecialUserChargeNotify] Error. Transaction may not have been recorded.");
            }

            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.SpecialUserChargeNotify] Exit from {e.IPAddress}");
        }

        private string ToCurrencyString(object value)
        {
            // Formats through CurrencyFormat with format "2", giving exactly two decimal digits.
            // For example, "3" becomes "3.00" under a culture whose decimal separator is a dot.
            return string.Format(new CurrencyFormat(), "{0:2}", value.ToString());
        }

        // Handles currency formatting for cost/amountpaid passed back to authbrowser
        public class CurrencyFormat : IFormatProvider, ICustomFormatter
        {
            /// <summary>
            /// Static, so every instance shares it. It is reset from the current culture at the
            /// start of each Format call, before any use.
            /// </summary>
            static string m_Seperator;
            public object GetFormat(Type formatType)
            {
                // Returning itself for ICustomFormatter makes string.Format send each format item
                // to Format below; any other type request gets null.
                if (formatType == typeof(ICustomFormatter))
                    return this;
                return null;
            }

            public string Format(string fmt, object arg, IFormatProvider formatProvider)
            {
                m_Seperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                // Works on the text of the value rather than the number, so digits are cut, not
                // rounded.
                string strArg = arg.ToString();

                try
                {
                    // The parsed value is thrown away; parsing only checks that the text is
                    // numeric, first in the current culture and then in the invariant culture.
                    decimal.Parse(strArg);
                }
                catch
                {
                    try
                    {
                        decimal.Parse(strArg, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        throw new FormatException(String.Format("{0} can not be formatted.", strArg));
                    }
                }

                // Check that format string is an integer
                int n = 0;
                try
                {
                    n = int.Parse(fmt);
                }
                catch
                {
                    throw new FormatException(String.Format("{0} is not a valid format string (integer required).", fmt));
                }

                // Warning currency seperator's must match, cannot yet handle change, have to check using english culture if
                // invariant fails
                if (!strArg.Contains(m_Seperator))
                    strArg = strArg + m_Seperator;

                // Cuts extra digits. With n = 2, "12.345" keeps the first 2 + 1 + 2 = 5
                // characters, "12.34", with no rounding.
                if (strArg.Substring(strArg.IndexOf(m_Seperator) + 1).Length > n)
                    strArg = strArg.Substring(0, strArg.IndexOf(m_Seperator) + n + 1); // cut

                // Pads short fractions with zeros. With n = 2, "7." becomes "7." plus "00", which
                // is "7.00".
                if (strArg.Substring(strArg.IndexOf(m_Seperator) + 1).Length < n)
                    strArg = strArg.Substring(0, strArg.IndexOf(m_Seperator) + 1) + strArg.Substring(strArg.IndexOf(m_Seperator) + 1).PadRight(n, '0'); // padright

                // With n = 0 only the separator is left after the cut, so it is removed. For
                // example, "5.9" becomes "5." and then "5".
                if (n == 0 && strArg.EndsWith(m_Seperator))
                    strArg = strArg.Substring(0, strArg.Length - 1); // strip seperator

                return strArg;
            }
        }

        /*
         * Request sent when authbrowser session ends such as inactivity or when user clicks logout.
         * Used to remove from the session service
         */
        void OnLogoutNotify(object sender, LogoutNotifyEventArgs e)
        {
            _logger.Runtime.Log(Vendor.Konica, $"[AuthBrowserService.OnLogoutNotify] Logout Notification from {e.IPAddress}");
            // Read from the request but not used later in this method.
            var deviceId = e.Request.BaseObject.DeviceInformation.DeviceID;
            // The session to clear is found from MfpNode, not from the device ID read above.
            if (Guid.TryParse(e.Request.MfpNode, out Guid assetId))
            {
                // Blocks until the session service finishes. The device gets true only when the
                // service returns a non-null result, so a missing session gives false.
                e.Response.Result = _sessionService.RemoveUserDataAndSaveSessionAsync(assetId).Result != null;
            }
            else
            {
                _logger.Runtime.LogError(Vendor.Konica,
                    $"[AuthBrowserService.OnLogoutNotify] MfpNode value is not valid assetId.");
                // A non-GUID MfpNode is logged as an error and answered false, unlike the credit
                // request, which still succeeds.
                e.Response.Result = false;
            }

        }
        #endregion

        public void Start()
        {
            // Failures are only logged, so callers of Start cannot tell from the call whether the
            // server is listening; IsServiceStarted reports that.
            if (!StartService(out var error))
            {
                _logger.Runtime.LogError(Vendor.Konica, "Failed to Start KM AuthenticationBrowserService: {0}", error);
            }
        }

        public void Stop()
        {
            // Like Start, a failed stop is only logged and not thrown.
            if (!StopService(out var error))
            {
                _logger.Runtime.LogError(Vendor.Konica, "Failed to Stop KM AuthenticationBrowserService: {0}", error);
            }
        }

        /// <summary>
        /// Does nothing: the server is not stopped here and the event bindings stay in place, so
        /// Stop must be called to end the server.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
