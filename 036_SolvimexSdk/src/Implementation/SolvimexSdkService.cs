/*
 * Wraps one multifunction device behind two separate channels: an HTTPS SOAP client to its
 * output-management service, and a set of WCF scan clients built on a custom MTOM binding.
 * OpenSession must run first on the management side. Most methods there log in with the supplied
 * admin credentials, pass the session token and the shared client to one helper service, and log
 * out in a finally block, so the device session ends even when the call throws. The scan side has
 * its own order: SetPrinterConfig builds the scanner parameters, binding and endpoint; the
 * Open*Client methods create clients from that shared state; the scan methods hand those clients
 * to the scan service; the Close*Client methods release them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Solvimex.Sdk.Interfaces;
using Solvimex.Sdk.Model;
using Solvimex.Sdk.OmService;
using Solvimex.Sdk.Scan;
using Solvimex.Sdk.ScanEventService;
using Solvimex.Sdk.ScanService;

namespace Solvimex.Sdk.Implementation
{
    /// <summary>
    /// All connection state lives in instance fields, so one instance drives one device at a time
    /// and every method on it shares the same clients and scanner settings.
    /// </summary>
    public class SolvimexSdkService : ISolvimexSdkService
    {
        #region Constants

        /// <summary>
        /// Reader quotas applied to the MTOM encoder in GetMessageElement; an incoming message that
        /// exceeds any of these array, chunk, nesting, name-table or string limits fails to
        /// deserialize.
        /// </summary>
        private const int MaxArrayLength = 16384;
        private const int MaxBytesPerRead = 4096;
        private const int MaxDepth = 32;
        private const int MaxNameTableCharCount = 16384;
        private const int MaxStringContentLength = 8192;
        /// <summary>
        /// Pool sizes for the MTOM encoder's cached XML readers and writers, set in
        /// GetMessageElement.
        /// </summary>
        private const int MaxReadPoolSize = 64;
        private const int MaxWritePoolSize = 16;
        /// <summary>
        /// 262144000 bytes is 250 MiB (250 × 1,048,576). GetTransportElement uses it for the buffer
        /// pool, the buffer size and the maximum received message size, so a single buffered scan
        /// response of up to this size can be read.
        /// </summary>
        private const int MaxSizeInBytes = 262144000;
        /// <summary>
        /// Applies only to the scan binding; the output-management client keeps the
        /// BasicHttpsBinding defaults.
        /// </summary>
        private const int SendTimeoutDurationInMinutes = 5;
        private const string ClientEndpoint = "https://{0}:49630/OutputManagementService/";
        /// <summary>
        /// Category name passed to GetHomeScreenFileList when the home-screen button icons are
        /// listed.
        /// </summary>
        private const string Icon = "icon";
        /// <summary>
        /// Setting name sent to getNetworkSetting; when the name list contains it,
        /// GetNetworkSetting searches the result for an oDCAServiceType item.
        /// </summary>
        private const string OdcaTag = "ODCA";

        #endregion Constants

        #region Private Members

        /// <summary>
        /// Helper services are created once in the constructor. Each call hands them _client and,
        /// where needed, a fresh session token; they hold no session of their own here.
        /// </summary>
        private IMdsAuthService _mdsAuthSerivce;
        private INavigationSerivce _navigationSerivce;
        private ISubscriptionService _subscriptionService;
        private IDeviceService _deviceSerivce;
        private IRegistrationService _registrationSerivce;
        private ICertificateManagementService _certificateManagementService;
        private IScanService _scanService;
        /// <summary>
        /// Scan binding state written only by CreateScanServiceBinding and shared by all four scan
        /// clients, so every client opened after SetPrinterConfig uses the same binding and
        /// endpoint.
        /// </summary>
        private TransportBindingElement _transportElement;
        private CustomBinding _binding;
        private MtomMessageEncodingBindingElement _messageElement;
        private EndpointAddress _endpoint;
        /// <summary>
        /// Null until SetPrinterConfig runs; the scan methods pass it to the scan service
        /// unchanged.
        /// </summary>
        private ScannerUnitParameter _scannerUnitParam;
        private string _scannerURL;

        #endregion

        #region Public Members

        /// <summary>
        /// Set by OpenSession. GetSessionToken and ClearSessionToken call login and logout on it
        /// directly, so every token-based method depends on an open session.
        /// </summary>
        public OutputManagementServicePortTypeClient _client;
        /// <summary>
        /// Scan-side clients. Each stays null until its Open*Client method runs and is closed by
        /// the matching Close*Client method; the scan methods read whatever these fields hold at
        /// call time.
        /// </summary>
        public SubscriptionManagerClient _subscriptionManagerClient;
        public ScannerServiceTypeClient _scannerServiceTypeClient;
        public ScannerServiceTypeClient _scannerServiceImageClient;
        public EventSourceClient _eventSourceClient;

        #endregion Public Members

        #region Constructor

        /// <summary>
        /// Only the helper services are built here; no network work happens until OpenSession or
        /// the scan setup methods are called.
        /// </summary>
        public SolvimexSdkService()
        {
            _mdsAuthSerivce = new MdsAuthService();
            _navigationSerivce = new NavigationSerivce();
            _subscriptionService = new SubscriptionService();
            _deviceSerivce = new DeviceService();
            _registrationSerivce = new RegistrationService();
            _certificateManagementService = new CertificateManagementService();
            _scanService = new ScanService();
        }

        #endregion Constructor

        #region Public Methods

        public void OpenSession(string ipAddress)
        {
            // Overwrites _client with a newly opened client for this address; any earlier client
            // in the field is replaced without being closed here.
            _client = OpenClient(ipAddress);
        }

        public void CloseSession()
        {
            // The field still holds the closed instance afterwards; OpenSession assigns a fresh
            // one.
            CloseClient(_client);
        }

        public void MdsLogin(string username, string[] permissionList)
        {
            // Uses the session client alone: no admin token is acquired or released for this call.
            _mdsAuthSerivce.MdsLogin(_client, username, permissionList);
        }

        public void MdsTokenLogin(string username, string emailId, string[] permissionList, string adminName, string adminPassword)
        {
            // Placeholder so the finally block always has an object to pass to ClearSessionToken,
            // even when GetSessionToken throws before assignment.
            var token = new sessionTokenType();
            try
            {
                // This admin token serves only the single call below and is logged out right
                // after, separately from the user being signed in.
                token = GetSessionToken(adminName, adminPassword);
                _mdsAuthSerivce.MdsTokenLogin(_client, token, username, emailId, permissionList);
            }
            finally
            {
                // Runs after success and after an exception alike; ClearSessionToken decides
                // whether a logout is actually sent.
                ClearSessionToken(token);
            }
        }

        public void MdsLogout()
        {
            // Like MdsLogin, this works with the session client alone and involves no admin token.
            _mdsAuthSerivce.MdsLogout(_client);
        }

        public void NavigateToScreen(string screen, string adminName, string adminPassword)
        {
            // Same login, call, logout-in-finally pattern as the other admin operations; each call
            // opens and closes its own device session.
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _navigationSerivce.NavigateToScreen(_client, token, screen);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void SubscribeUserEvent(string adminName, string adminPassword, userEventNameType[] eventNameList, string[] eventReceiverUrlList)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _subscriptionService.SubscribeUserEvent(_client, token, eventNameList, eventReceiverUrlList);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void UnSubscribeUserEvent(string adminName, string adminPassword, userEventNameType[] eventNameList, string[] eventReceiverUrlList)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _subscriptionService.UnSubscribeUserEvent(_client, token, eventNameList, eventReceiverUrlList);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void SubscribeLogEvent(string adminName, string adminPassword, string[] eventNameList, string[] eventReceiverUrlList)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _subscriptionService.SubscribeLogEvent(_client, token, eventNameList, eventReceiverUrlList);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void UnSubscribeLogEvent(string adminName, string adminPassword, string[] eventNameList, string[] eventReceiverUrlList)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _subscriptionService.UnSubscribeLogEvent(_client, token, eventNameList, eventReceiverUrlList);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public string GetEwbUrl(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // The return value is computed first, and then the finally block logs out before
                // the caller receives it.
                return _navigationSerivce.GetEwbUrl(_client, token);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void ChangeEwbUrl(string newUrl, string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _navigationSerivce.ChangeEwbUrl(_client, token, newUrl);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public string GetSerialNumber(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                return _deviceSerivce.GetSerialNumber(_client, token);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        /// <summary>
        /// Returns the URL setting object produced by the registration service for urlName.
        /// </summary>
        public uRLSettingType AddUrl(string adminName, string adminPassword, string urlName, string url)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                return _registrationSerivce.AddUrl(_client, token, urlName, url);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public bool RemoveSiteServiceUrl(string adminName, string adminPassword, string urlName, string errorPageUrl)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // Delegates to UpdateUrl, passing errorPageUrl as the new value for urlName, and
                // returns that call's boolean result.
                return _registrationSerivce.UpdateUrl(_client, token, urlName, errorPageUrl);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public bool IsUrlRegistered(string adminName, string adminPassword, string urlName)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                return _registrationSerivce.IsUrlRegistered(_client, token, urlName);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void AwakePrinter(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _deviceSerivce.AwakePrinter(_client, token);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        /// <summary>
        /// The certificate bytes, type, item and file name are forwarded to the certificate service
        /// as received.
        /// </summary>
        public void ImportCertificate(string adminName, string adminPassword, string certificateType, string item, string fileName, byte[] certificateBytes)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _certificateManagementService.ImportCertificate(_client, token, certificateType, item, fileName, certificateBytes);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void DeleteCertificate(string adminName, string adminPassword, string certificateType, string fileName)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _certificateManagementService.DeleteCertificate(_client, token, certificateType, fileName);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public string[] GetCaCertificatesOnDevice(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                return _certificateManagementService.GetCaCertificatesOnDevice(_client, token);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public string[] GetAllUserEventSubscriptionAddresses(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // Returns the array from the subscription service unchanged; the log-event variant
                // below follows the same path.
                return _subscriptionService.GetAllUserEventSubscriptionAddresses(_client, token);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public string[] GetAllLogEventSubscriptionAddresses(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                return _subscriptionService.GetAllLogEventSubscriptionAddresses(_client, token);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        #endregion Public Methods

        #region Private Methods

        private OutputManagementServicePortTypeClient OpenClient(string ipAddress)
        {
            string endpointURL = string.Format(ClientEndpoint, ipAddress);
            BasicHttpsBinding eventServiceHttpsBinding = new BasicHttpsBinding();
            // Transport mode means TLS protects the channel and no SOAP message security is added.
            eventServiceHttpsBinding.Security.Mode = BasicHttpsSecurityMode.Transport;

            EndpointAddress eventReceiverEndpoint = new EndpointAddress(endpointURL);
            var client = new OutputManagementServicePortTypeClient(eventServiceHttpsBinding, eventReceiverEndpoint);
            // Opened before it is returned, so callers of OpenSession get a client that is already
            // in the Opened state.
            client.Open();

            return client;
        }

        private void CloseClient(OutputManagementServicePortTypeClient client)
        {
            client.Close();
        }

        /// <summary>
        /// Builds a login request holding the admin name and password, sends it through _client and
        /// returns the token from the response. Every call starts a new device session, which the
        /// caller must end with ClearSessionToken.
        /// </summary>
        private sessionTokenType GetSessionToken(string adminName, string adminPassword)
        {
            var request = new login();
            var response = new loginResponse();
            request.Authentication = new userAuthenticationType();
            var authType = new userAuthenticationType
            {
                LoginName = adminName,
                Password = adminPassword
            };

            request.Authentication = authType;
            // Requires OpenSession first, since _client is used directly here.
            response = _client.login(request);
            return response.Token;
        }

        /// <summary>
        /// Logout is sent only when token.Token is non-null. Callers reach this from finally blocks
        /// holding either the login result or their initial placeholder.
        /// </summary>
        private void ClearSessionToken(sessionTokenType token)
        {
            if (token.Token != null)
            {
                var request = new logout();
                _client.logout(token, request);
            }
        }

        /// <summary>
        /// Works as an upsert keyed on buttonName1. If a button with that Name1 exists, its URL and
        /// icon are updated; otherwise a new button is added with both names, the URL and the icon
        /// id.
        /// </summary>
        public void AddButton(string adminName, string adminPassword, string btnTarget, int iconImageId, string buttonName1, string buttonName2, string buttonUrl)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // The match uses the first name only; buttonName2 is never compared.
                var button = GetButtonByName(token, btnTarget, buttonName1);
                if (button != null)
                {
                    // On this branch only the URL and the icon id reach UpdateButton; buttonName2
                    // is not passed.
                    _registrationSerivce.UpdateButton(_client, token, btnTarget, button, buttonUrl, iconImageId);
                }
                else
                {
                    _registrationSerivce.AddButton(_client, token, btnTarget, iconImageId, buttonName1, buttonName2, buttonUrl);
                }
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public bool UpdateButtonUrl(string adminName, string adminPassword, string btnTarget,  string buttonName, string newUrl)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                var button = GetButtonByName(token, btnTarget, buttonName);
                // Passes 0 as the icon id. The button is null when no Name1 matches, and it is
                // handed to UpdateButton as is, so the result depends on how UpdateButton treats
                // that case.
                return _registrationSerivce.UpdateButton(_client, token, btnTarget, button, newUrl, 0);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public bool IsButtonRegistered(string adminName, string adminPassword, string btnTarget, string buttonName)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                var button = GetButtonByName(token, btnTarget, buttonName);
                // True exactly when GetButtonByName found a button whose Name1 equals buttonName.
                return button != null;
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public void SetMdsMode(string adminName, string adminPassword, bool isEnable)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                _mdsAuthSerivce.SetMdsMode(_client, token, isEnable);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        /// <summary>
        /// Returns the existing entry when an icon with the same file name is already listed.
        /// Otherwise it uploads the icon and lists again, returning the new entry, or null if the
        /// device still does not list it.
        /// </summary>
        public imageFileType AddButtonIcon(string adminName, string adminPassword, string fileName, byte[] iconImage)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // GetHomeScreenButtonIconList performs its own login and logout, so this method
                // can hold up to three admin sessions: its own plus one for each listing call.
                var iconFile = GetHomeScreenButtonIconList(adminName, adminPassword)
                    .FirstOrDefault(icon => icon.FileName == fileName);
                if (iconFile == null)
                {
                    _registrationSerivce.AddButtonIcon(_client, token, fileName, iconImage);

                    return GetHomeScreenButtonIconList(adminName, adminPassword)
                        .FirstOrDefault(icon => icon.FileName == fileName);
                }

                return iconFile;
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public bool RemoveButtonIcon(string adminName, string adminPassword, string fileName)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // The null-conditional means a null icon list also leads to false below.
                var icon = GetHomeScreenButtonIconList(adminName, adminPassword)?
                    .FirstOrDefault(button => button.FileName == fileName);
                if (icon != null)
                {
                    // The device removes icons by ImageID, so the file name is first resolved to
                    // that id through the listing.
                    return _registrationSerivce.RemoveButtonIcon(_client, token, icon.ImageID);
                }

                return false;
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public bool SetBootupUrl(string adminName, string adminPassword, string url)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                return _registrationSerivce.SetBootupUrl(_client, token, url);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public bool IsBootupUrlAdded(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                var url = _registrationSerivce.GetBootupUrl(_client, token);
                // Null or an empty string from the device counts as no boot-up URL.
                return !string.IsNullOrEmpty(url);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public imageFileType[] GetHomeScreenButtonIconList(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // Lists the home-screen files filtered by the icon category constant.
                return _deviceSerivce.GetHomeScreenFileList(_client, token, Icon);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        /// <summary>
        /// Returns the first button from GetUrlTypeButtonList whose Name1 equals buttonName under
        /// case-sensitive ordinal string comparison, or null when none does. It reuses the caller's
        /// token instead of logging in again.
        /// </summary>
        private uRLHomeButtonType GetButtonByName(sessionTokenType token, string btnTarget, string buttonName)
        {
            return _deviceSerivce.GetUrlTypeButtonList(_client, token, btnTarget)
                .FirstOrDefault(btn => btn.Name1 == buttonName);
        }

        private void CreateScanServiceBinding()
        {
            var scheme = string.Empty;

            if (_scannerUnitParam.SslEnable)
                scheme = "https://";
            else
                scheme = "http://";

            _scannerURL = scheme + _scannerUnitParam.IpAddress + ":" + _scannerUnitParam.PortNo;
            var endpointURL = _scannerURL + "/ScannerService/";
            _endpoint = new EndpointAddress(endpointURL);
            _transportElement = GetTransportElement();
            _messageElement = GetMessageElement();
            // Encoder first and transport last, because a CustomBinding requires the transport
            // element at the bottom of its stack.
            _binding = new CustomBinding(_messageElement, _transportElement);
            _binding.SendTimeout = TimeSpan.FromMinutes(SendTimeoutDurationInMinutes);
        }

        /// <summary>
        /// This method is used to set printer configuration.
        /// </summary>
        public void SetPrinterConfig(string address, string url)
        {
            // Must run before any Open*Client method, because those read _binding, _endpoint and
            // _scannerURL, which are built here.
            _scannerUnitParam = CreateScannerUnitParameter(address, url);
            CreateScanServiceBinding();
        }

        /// <summary>
        /// This method is used to get scan capabilities
        /// </summary>
        public ScannerConfigurationType GetScanCapabilities()
        {
            // Needs OpenScannerServiceTypeClient and OpenEventSourceClient to have run first,
            // because the fields are passed as they currently stand.
            return _scanService.GetScanCapabilities(_scannerUnitParam, _scannerServiceTypeClient, _eventSourceClient);
        }

        /// <summary>
        /// This method is used to open scanner serviceType client.
        /// </summary>

        public void OpenScannerServiceTypeClient()
        {
            _scannerServiceTypeClient = new ScannerServiceTypeClient(_binding, _endpoint);
            _scannerServiceTypeClient.Endpoint.Address = new EndpointAddress(_scannerURL);
            _scannerServiceTypeClient.Open();
        }

        /// <summary>
        /// This method is used to open scanner event services client.
        /// </summary>
        public void OpenEventSourceClient()
        {
            // Same construction as the scanner client: the shared binding, then the address reset
            // to _scannerURL.
            _eventSourceClient = new EventSourceClient(_binding, _endpoint);
            _eventSourceClient.Endpoint.Address = new EndpointAddress(_scannerURL);
            _eventSourceClient.Open();
        }

        /// <summary>
        /// This method is used to open scanner subscription manager client.
        /// </summary>
        public void OpenSubscriptionManagerClient()
        {
            _subscriptionManagerClient = new SubscriptionManagerClient(_binding, _endpoint);
            _subscriptionManagerClient.Endpoint.Address = new EndpointAddress(_scannerURL);
            _subscriptionManagerClient.Open();
        }

        /// <summary>
        /// This method is used to open scanner image service client.
        /// </summary>
        public void OpenScannerServiceImageClient()
        {
            // This is a second ScannerServiceTypeClient with identical settings, kept in its own
            // field and closed separately.
            _scannerServiceImageClient = new ScannerServiceTypeClient(_binding, _endpoint);
            _scannerServiceImageClient.Endpoint.Address = new EndpointAddress(_scannerURL);
            _scannerServiceImageClient.Open();
        }

        /// <summary>
        /// This method is used to close event source client.
        /// </summary>

        public void CloseEventSourceClient()
        {
            // The field is null until OpenEventSourceClient runs, so that method must be called
            // first.
            _eventSourceClient.Close();
        }

        /// <summary>
        /// This method is used to close scanner image service client.
        /// </summary>

        public void CloseScannerServiceImageClient()
        {
            _scannerServiceImageClient.Close();
        }

        /// <summary>
        /// This method is used to close scanner service client.
        /// </summary>

        public void CloseScannerServiceTypeClient()
        {
            _scannerServiceTypeClient.Close();
        }

        /// <summary>
        /// This method to close subscription manager client.
        /// </summary>

        public void CloseSubscriptionManagerClient()
        {
            _subscriptionManagerClient.Close();
        }

        private HttpsTransportBindingElement GetTransportElement()
        {
            // A new element is built on every call. It uses anonymous HTTP authentication, no
            // cookies, no default proxy and buffered transfer, with 250 MiB limits.
            var httpsTransportBindingElement = new HttpsTransportBindingElement();
            {
                httpsTransportBindingElement.AuthenticationScheme = AuthenticationSchemes.Anonymous;
                httpsTransportBindingElement.KeepAliveEnabled = true;
                httpsTransportBindingElement.MaxBufferPoolSize = MaxSizeInBytes;
                httpsTransportBindingElement.MaxBufferSize = MaxSizeInBytes;
                httpsTransportBindingElement.MaxReceivedMessageSize = MaxSizeInBytes;
                httpsTransportBindingElement.AllowCookies = false;
                httpsTransportBindingElement.BypassProxyOnLocal = false;
                // Buffered mode holds the whole message in memory, which is why MaxBufferSize is
                // set to the same value as MaxReceivedMessageSize, as WCF requires in this mode.
                httpsTransportBindingElement.TransferMode = TransferMode.Buffered;
                httpsTransportBindingElement.ManualAddressing = false;
                httpsTransportBindingElement.UseDefaultWebProxy = false;
                httpsTransportBindingElement.ProxyAuthenticationScheme = AuthenticationSchemes.Anonymous;
                httpsTransportBindingElement.UnsafeConnectionNtlmAuthentication = false;
            }

            return httpsTransportBindingElement;
        }

        private MtomMessageEncodingBindingElement GetMessageElement()
        {
            var mtomMessageElement = new MtomMessageEncodingBindingElement();
            {
                // Messages use SOAP 1.2 envelopes with WS-Addressing August 2004 headers; the
                // scanner service must accept this exact pairing.
                mtomMessageElement.MessageVersion = MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, AddressingVersion.WSAddressingAugust2004);
                mtomMessageElement.ReaderQuotas.MaxArrayLength = MaxArrayLength;
                mtomMessageElement.ReaderQuotas.MaxBytesPerRead = MaxBytesPerRead;
                mtomMessageElement.ReaderQuotas.MaxDepth = MaxDepth;
                mtomMessageElement.ReaderQuotas.MaxNameTableCharCount = MaxNameTableCharCount;
                mtomMessageElement.ReaderQuotas.MaxStringContentLength = MaxStringContentLength;
                mtomMessageElement.MaxReadPoolSize = MaxReadPoolSize;
                mtomMessageElement.MaxWritePoolSize = MaxWritePoolSize;
                mtomMessageElement.WriteEncoding = System.Text.Encoding.UTF8;
            }

            return mtomMessageElement;
        }

        private ScannerUnitParameter CreateScannerUnitParameter(string mfpIpAddress, string serviceUrl)
        {
            // Port names are fixed strings, the port is 50083 and SSL is on. Expire is the ISO
            // 8601 duration for one hour. serviceUrl becomes both the event receive URL and the
            // subscription end URL, and new Uri throws if the string is not an absolute URI.
            var scannerUnitParam = new ScannerUnitParameter
            {
                ScannerPort = "ScannerPort",
                ScannerImagePort = "ScannerImagePort",
                SubscriptionManagerPort = "SubscriptionManagerPort",
                EventSourcePort = "EventSourcePort",

                IpAddress = mfpIpAddress,
                PortNo = 50083,
                SslEnable = true,
                Expire = "PT1H",
                EventReceiveURL = new Uri(serviceUrl),
                SubscriptionEndURL = new Uri(serviceUrl)
            };

            return scannerUnitParam;
        }

        /// <summary>
        /// This method is used to start a scan job.
        /// </summary>
        public ScanResponse StartScanJob(string scanConfiguration)
        {
            // The configuration string goes to the scan service together with the current
            // parameters and the scanner and event clients, so both of those clients must already
            // be open.
            return _scanService.StartScanJob(scanConfiguration, _scannerUnitParam, _scannerServiceTypeClient, _eventSourceClient);
        }

        /// <summary>
        /// This method is used to validate the scan content.
        /// </summary>
        public ValidatedScanTicketResponse ValidateScanTicket(string scanConfiguration)
        {
            return _scanService.ValidateScanTicket(scanConfiguration, _scannerUnitParam, _scannerServiceTypeClient, _eventSourceClient);
        }

        /// <summary>
        /// This method is used to retrieve scanned file.
        /// </summary>
        /// <returns>List of byte array</returns>
        public List<byte[]> RetrieveScannedFile()
        {
            // Uses the subscription manager client and the scanner service client; the separate
            // image client is not passed here.
            return _scanService.RetrieveScannedFile(_subscriptionManagerClient, _scannerServiceTypeClient);
        }

        /// <summary>
        /// Example: with nameList {"ODCA"}, the method returns the ODCAVersion of the first
        /// oDCAServiceType item in the result. Otherwise it returns the first item's ToString(), or
        /// an empty string when the result is null or empty.
        /// </summary>
        private string GetNetworkSetting(string adminName, string adminPassword, string[] nameList = null)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                var request = new getNetworkSetting();
                // A null or empty list leaves NameList unset on the request.
                if (nameList != null && nameList.Length > 0)
                {
                    request.NameList = nameList;
                }

                var result = _client.getNetworkSetting(token, request);

                // All four checks must pass; if no item in the result is an oDCAServiceType,
                // control falls through to the generic return below.
                if (nameList != null && nameList.Contains(OdcaTag) && result != null && result.Length > 0)
                {
                    foreach (var item in result)
                    {
                        if (item is oDCAServiceType oDCAServiceTypeItem)
                        {
                            return oDCAServiceTypeItem.ODCAVersion;
                        }
                    }
                }

                // Returns string.Empty instead of null, so callers never receive null from this
                // path.
                return result?.FirstOrDefault()?.ToString() ?? string.Empty;
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        public string GetOdcaVersion(string adminName, string adminPassword)
        {
            // The only caller of GetNetworkSetting shown here; it always requests the ODCA
            // setting.
            return GetNetworkSetting(adminName, adminPassword, new[] { OdcaTag });
        }

        public void SetSupportVersion(string adminName, string adminPassword)
        {
            var token = new sessionTokenType();
            try
            {
                token = GetSessionToken(adminName, adminPassword);
                // No version value is supplied from here; the subscription service decides what to
                // send to the device.
                _subscriptionService.ChangeSupportVersion(_client, token);
            }
            finally
            {
                ClearSessionToken(token);
            }
        }

        #endregion Private Methods
    }
}
