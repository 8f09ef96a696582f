/*
 * A client for a multifunction device's access-configuration SOAP service that turns JBA on or
 * off, locks or opens the Services pathway, and reads or sets per-application access display. Each
 * request is built as an object graph, serialized to an XML string, and passed to the generated
 * proxy. Reads work the other way and deserialize the returned XML string. Enabling JBA first asks
 * the device whether it supports job limits and caches the answer in two fields that later calls
 * share. Every public method catches all exceptions, logs them, usually sets _lastError, passes
 * them to HandleExceptions, and reports failure as false, null or an empty result.
 */
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Security.Tokens;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Deployment.AccessConfigServiceProxy;
using Mps.Client.Mfp.Xerox.Deployment.Schema;
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Xerox.Utils;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DeviceServiceInterfaceVersion = Mps.Client.Mfp.Xerox.Utils.DeviceHandler.ServiceInterfaceVersion;
using GetInterfaceVersionRequest = Mps.Client.Mfp.Xerox.Deployment.AccessConfigServiceProxy.GetInterfaceVersionRequest;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    /// <summary>
    /// One instance is bound to one device address. Its cached job-limits answer lives only as long
    /// as the instance.
    /// </summary>
    public class AccessConfigClient : ServiceClientBase
    {
        /// <summary>
        /// The proxy is configured once in the constructor and reused by every request method.
        /// </summary>
        private Mps.Client.Mfp.Xerox.Deployment.AccessConfigServiceProxy.AccessConfigService _client;
        /// <summary>
        /// Set from the constructor and copied into JobLimitsSettings.ServerURL only when JBA is
        /// enabled with job limits.
        /// </summary>
        private string _accountingServiceAddress = "";
        /// <summary>
        /// Valid only while _jobLimitsSupportChecked is true. Both are written together, and only
        /// after a successful configuration read.
        /// </summary>
        private bool _jobLimitsSupported = false;
        /// <summary>
        /// Stays false after a failed query, so the next enable call queries the device again.
        /// </summary>
        private bool _jobLimitsSupportChecked = false;

        public AccessConfigClient(
            ILogProvider logger,
            string address,
            string user,
            string password,
            int httpPort,
            int httpsPort,
            bool usePasswordDigest,
            string accountingServiceAddress
        ) : base(logger, address, user, password, httpPort, httpsPort, usePasswordDigest)
        {
            _accountingServiceAddress = accountingServiceAddress;

            // The service path is assigned before the endpoint is built from the address below.
            sWebserviceLocation = "webservices/office/accessconfig/1";
            _client = new Mps.Client.Mfp.Xerox.Deployment.AccessConfigServiceProxy.AccessConfigService();
            _client.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap11;
            // Transport settings, credentials and policy are applied before any request is sent.
            // The request methods assume the proxy is fully configured.
            _client.Destination = new EndpointReference(BuildUri(address));
            _client.RequireMtom = false;
            _client.SetClientCredential<UsernameToken>(this.CreateUserNameToken());
            _client.SetPolicy(this.CreateClientPolicy());
        }

        /// <summary>
        /// Returns true only if the device accepted a JBA configuration. When job limits are
        /// unavailable, the work and the result pass to
        /// SetAccountingMethodConfiguration_EnableWithWorkaround. Otherwise the job-limits payload
        /// is sent from here. On an exception, _lastError is set and false is returned.
        /// </summary>
        public bool SetAccountingMethodConfiguration_Enable()
        {
            bool success = false;

            try
            {
                AccountingMethodConfigurationPayload accountSetup;

                // The prime license can't set job limits settings, so first we need to check something unrelated to Job Limits to see whether we are on a Prime or Production/JBA license
                if (!_jobLimitsSupportChecked)
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Job limits support was not checked. Verify now.");
                    // Two cases go to the workaround: a failed query, which leaves both flags
                    // untouched, and a successful query that reports no support. In the failed
                    // case the flags stay unchecked, so the workaround's own enable call queries
                    // again.
                    if (!SendGetAccountingMethodConfiguration_JobLimitsSupported(out bool supported) || !supported)
                    {
                        _logger.Deployment.LogVerbose(Vendor.Xerox, "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Job Limits are not supported on device " + _address + " or support could not be verified. Setup JBA without Job Limits");
                        return SetAccountingMethodConfiguration_EnableWithWorkaround();
                    }
                }

                // This point is reached with the flags already set, either by an earlier call or
                // by the query just above. The else branch runs only when the device reported
                // supportsJobLimits as true.
                if (!_jobLimitsSupported)
                {
                    _logger.Deployment.LogVerbose(Vendor.Xerox, "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Job Limits are not supported on device " + _address + ". Setup JBA without Job Limits");
                    return SetAccountingMethodConfiguration_EnableWithWorkaround();
                }
                else
                {
                    // This path enables job limits, so Copy is set to "PreAuth", while Print,
                    // ScanJob and EMailJob stay at "None".
                    accountSetup = CreateBaseJBAEnablePayload();
                    accountSetup = AddBasicJobLimitsConfiguration(accountSetup, enableJobLimits: true);
                    // This overwrites the empty placeholder that AddBasicJobLimitsConfiguration
                    // puts in ServerURL.
                    accountSetup.JobLimitsSettings.ServerURL = _accountingServiceAddress;

                    _logger.Deployment.Log(
                        Vendor.Xerox,
                        "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Enabling JBA on device " + _address + " with Job Limits. Check cost against: " + accountSetup.JobLimitsSettings.ServerURL
                    );
                }


                SetAccountingMethodConfigurationRequestType 
                    idata_SetAccountingMethodConfigurationRequest = 
                        new SetAccountingMethodConfigurationRequestType();
                
                // The proxy carries the payload as an XML string rather than as an object, so it
                // is serialized here.
                idata_SetAccountingMethodConfigurationRequest
                    .AccessConfig_AccountingMethodConfigurationPayload = 
                        SerializePayload_AccountingMethodConfigurationPayload ( 
                            accountSetup 
                        );

                // If the device rejects the request, the proxy call throws. Execution then skips
                // the success assignment and goes to the catch.
                this._client.SetAccountingMethodConfiguration(
                    idata_SetAccountingMethodConfigurationRequest 
                );

                success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Error enabling JBA"
                );
                // Unlike the private overload, this message has no ": Unexpected Error" suffix, so
                // callers reading _lastError can tell which path failed.
                _lastError =  "Could not enable JBA on device " + _address;
                this.HandleExceptions(ex);
            }

            return success;
        }

        /// <summary>
        /// The first attempt includes the four per-service prompt options. Only if that attempt
        /// returns false is a second attempt sent without them. Each attempt runs the full private
        /// overload, including its own job-limits query when the flags are still unchecked.
        /// </summary>
        public bool SetAccountingMethodConfiguration_EnableWithWorkaround()
        {
            // A true result here skips the retry entirely.
            bool success = SetAccountingMethodConfiguration_Enable(true);
            if (!success)
            {
                _logger.Deployment.Log(Vendor.Xerox,
                    "[AccessConfigClient.SetAccountingMethodConfiguration_EnableWithWorkaround] Resending the configuration message without specific service prompts included"
                );
                // The result of this second attempt is returned as is. If it fails, _lastError
                // holds the second attempt's message.
                success = SetAccountingMethodConfiguration_Enable(false);
            }
            return success;
        }

        // For setting up a new device or re-enabling control panel access
        public bool SetAccountingMethodConfiguration_Disable ( bool isPrime )
        {

            bool success = false;

            try
            {

                // Only the enabled flag is set, together with its Specified companion. Without
                // AccountingMethodEnabledSpecified, XmlSerializer would leave the false value out
                // of the XML.
                AccountingMethodConfigurationPayload accountSetup =  new AccountingMethodConfigurationPayload();
                accountSetup.AccountingMethods = new AccountingMethods();
                accountSetup.AccountingMethods.JBA = new JBA();
                accountSetup.AccountingMethods.JBA.AccountingMethodEnabled = false;
                accountSetup.AccountingMethods.JBA.AccountingMethodEnabledSpecified = true;

                // When isPrime is true, the payload also carries a job-limits section with every
                // authorization set to "None" and an empty ServerURL. Otherwise no job-limits
                // section is sent at all.
                if (isPrime)
                {
                    accountSetup = AddBasicJobLimitsConfiguration(accountSetup, enableJobLimits: false);
                }

                _logger.Deployment.Log(
                    Vendor.Xerox,
                    "[AccessConfigClient.SetAccountingMethodConfiguration_Disable] Disabling JBA on device " + _address
                );
                
                SetAccountingMethodConfigurationRequestType 
                    idata_SetAccountingMethodConfigurationRequest = 
                        new SetAccountingMethodConfigurationRequestType();
                
                idata_SetAccountingMethodConfigurationRequest
                    .AccessConfig_AccountingMethodConfigurationPayload = 
                        SerializePayload_AccountingMethodConfigurationPayload ( 
                            accountSetup 
                        );
                
                this._client.SetAccountingMethodConfiguration(
                    idata_SetAccountingMethodConfigurationRequest 
                );

                success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SetAccountingMethodConfiguration_Disable] Error disabling JBA"
                );
                _lastError =  "Could not disable JBA on device " + _address;
                this.HandleExceptions(ex);
            }

            return success;

        }


        /// <summary>
        /// Returns null if the call or the conversion fails, so callers must check for null before
        /// reading the version.
        /// </summary>
        public DeviceServiceInterfaceVersion SendGetInterfaceVersionRequest()
        {
            DeviceServiceInterfaceVersion version = null;

            try
            {
                GetInterfaceVersionRequest request = new GetInterfaceVersionRequest();
                InterfaceVersion returnVersion = _client.GetInterfaceVersion(request);

                // The proxy's version fields are cast to int, so each field must fit in an int for
                // the stored version to match the reported one.
                version = 
                    new DeviceServiceInterfaceVersion(
                        (int)returnVersion.MajorVersion,
                        (int)returnVersion.MinorVersion,
                        (int)returnVersion.Revision
                    );

                _logger.Deployment.Log(
                    Vendor.Xerox,
                    $"[{nameof ( AccessConfigClient ) }.{nameof ( SendGetInterfaceVersionRequest )}] " +
                    $"AccessConfig service version: {version.MajorVersion}.{version.MinorVersion}.{version.RevisionVersion}"
                );
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SendGetInterfaceVersionRequest] Error getting AccessConfig service interface version"
                );
                this.HandleExceptions(ex);
            }

            // This is still null if any step in the try threw.
            return version;
        }

        /// <summary>
        /// The return value tells whether the read and parse succeeded. supported tells the answer
        /// and is false whenever the return value is false. The two cache fields are updated only
        /// on success.
        /// </summary>
        public bool SendGetAccountingMethodConfiguration_JobLimitsSupported(out bool supported)
        {
            bool success = false;
            // The out parameter is assigned before the try, so callers get false even when an
            // exception is thrown.
            supported = false;

            try
            {
                _logger.Deployment.Log(
                    Vendor.Xerox,
                    $"[{nameof ( AccessConfigClient ) }.{nameof ( SendGetAccountingMethodConfiguration_JobLimitsSupported )}] " +
                    "Getting current Accounting configuration"
                );

                GetAccountingMethodConfigurationResponseType response = 
                    _client.GetAccountingMethodConfiguration( 
                        new VoidRequest() 
                    );

                // A null payload throws on the StartsWith call below. That ends in the catch, and
                // the method returns false.
                string config = response.AccessConfigSchema_AccountingMethodConfigurationPayload;

                // If the xml declaration is missing, this call will fail. The xerox api returns incomplete xml.
                if (!config.StartsWith("<?xml version=\"1.0\" encoding=\"UTF-8\"?>"))
                {
                    _logger.Deployment.LogVerbose(Vendor.Xerox,
                        $"[{nameof(AccessConfigClient)}.{nameof(SendGetAccountingMethodConfiguration_JobLimitsSupported)}] " +
                        "Accounting Configuration XML was missing XML root element. Adding XML root element."
                    );
                    // The prefix test is exact and case-sensitive. A payload that begins with any
                    // differently written declaration still gets this one prepended in front of
                    // it.
                    config = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + config;
                }

                // The XML is deserialized into the same schema type that
                // SerializePayload_AccountingMethodConfigurationPayload writes.
                XmlSerializer serializer = 
                    new XmlSerializer ( typeof ( AccountingMethodConfigurationPayload ) );

                AccountingMethodConfigurationPayload accountConfig = 
                    (AccountingMethodConfigurationPayload)serializer.Deserialize ( new StringReader ( config ) );

                // A missing AccountingMethods, JBA or AccountingMethodInfoReadOnly element makes
                // this flag false instead of throwing.
                bool hasJobLimitsReadOnlyFlag = 
                    accountConfig.AccountingMethods != null &&
                    accountConfig.AccountingMethods.JBA != null &&
                    accountConfig.AccountingMethods.JBA.AccountingMethodInfoReadOnly != null;

                // For example, if JBA has no read-only info element, supported is false even
                // though the read succeeded, and success is still true.
                supported = 
                    hasJobLimitsReadOnlyFlag &&
                    accountConfig.AccountingMethods.JBA.AccountingMethodInfoReadOnly.supportsJobLimits;

                success = true;

                _logger.Deployment.Log(
                    Vendor.Xerox,
                    $"[{nameof ( AccessConfigClient ) }.{nameof ( SendGetAccountingMethodConfiguration_JobLimitsSupported )}] " +
                    $"Job Limits supported: {supported}"
                );

                // These are set last, after parsing and logging, so any exception earlier in the
                // try leaves the cache unchanged.
                _jobLimitsSupported = supported;
                _jobLimitsSupportChecked = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SendGetAccountingMethodConfiguration_JobLimitsSupported] Error getting accounting config"
                );
                _lastError =  "Could not get current accounting configuration for device " + _address;
                HandleExceptions(ex);
            }

            return success;
        }

        /// <summary>
        /// Sets the access display for one named application. AllowUserList is always sent as an
        /// empty string. Returns false after logging and setting _lastError if the proxy throws.
        /// </summary>
        public bool SendSetAccessConfigInfo (
            string appName,
            AccessDisplayType accessType
        )
        {
            bool success = false;

            try
            {
                SetAccessConfigInfoRequest setInfoRequest = 
                    new SetAccessConfigInfoRequest();

                setInfoRequest.ApplicationName = appName;
                
                setInfoRequest.AccessInfo = new AccessConfigInfo();
                setInfoRequest.AccessInfo.AccessDisplay = 
                    accessType;
                setInfoRequest.AccessInfo.AllowUserList = 
                    String.Empty;
                
                this._client.SetAccessConfigInfo ( 
                    setInfoRequest 
                );
                success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SendSetAccessConfigInfo] Error setting device access config"
                );
                _lastError =  "Could not lock down Evritro application on device " + _address;
                this.HandleExceptions(ex);
            }
            return success;
        }

        /// <summary>
        /// Enables or disables the UIX Control Panel
        /// </summary>
        /// <param name="lockDevice">True: Enables UI; False: Disables accesss to the UI -- You can still use other services remotely</param>
        public bool SendSetAccessConfiguration(bool lockDevice, bool isPrime)
        {
            bool success = false;

            try
            {
                // lockDevice true gives AccessType "Locked" and false gives "Open". This one
                // Services pathway is the only pathway the method ever creates or replaces.
                Pathway servicesPathway = new Pathway()
                {
                    AccessType = (lockDevice ? "Locked" : "Open"),
                    PathwayName = "Services"
                };

                // Returns null both on an exception and on an empty response. Either way the
                // defaults branch below is used.
                var accessSetup = GetAccessConfiguration(); 
                if (accessSetup == null) // something went wrong. setup a config and use reasonable defaults.
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[AccessConfigClient.SendSetAccessConfiguration] There was a problem reading the device access config settings. Using reasonable defaults.");
                    // This fallback sends a complete configuration: remote scan start off,
                    // JobHoldTimeout 30, weblets and remote UI set to "AllUsers", and only the
                    // Services pathway.
                    accessSetup = new AccessConfigurationPayload();
                    accessSetup.Scanning = new Scanning();
                    accessSetup.Scanning.RemoteStartEnabled = false;
                    accessSetup.Scanning.RemoteStartEnabledSpecified = true;

                    accessSetup.Timers = new Timers();
                    // Each value-type field is paired with its Specified flag so that
                    // XmlSerializer writes it.
                    accessSetup.Timers.JobHoldTimeout = 30;
                    accessSetup.Timers.JobHoldTimeoutSpecified = true;

                    accessSetup.Weblets = new Weblets();
                    accessSetup.Weblets.InstallAndUpdateAllowed = "AllUsers";

                    accessSetup.Pathways = new Pathways();
                    accessSetup.Pathways.Pathway = new Pathway[1];
                    accessSetup.Pathways.Pathway[0] = servicesPathway;

                    accessSetup.RemoteUI = new RemoteUI();
                    accessSetup.RemoteUI.RemoteUIEnabled = "AllUsers";
                }
                else // we successfully read the config from the device. Just modify what we need to and resubmit.
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[AccessConfigClient.SendSetAccessConfiguration] Using device access config settings read from the printer.");
                    _logger.Deployment.Log(Vendor.Xerox, "[AccessConfigClient.SendSetAccessConfiguration] Access Config Values read from printer: ");
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(AccessConfigClient)}.{nameof(SendSetAccessConfiguration)}] accessSetup.Scanning.RemoteStartEnabled = {accessSetup.Scanning.RemoteStartEnabled}");
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(AccessConfigClient)}.{nameof(SendSetAccessConfiguration)}] accessSetup.Scanning.RemoteStartEnabledSpecified = {accessSetup.Scanning.RemoteStartEnabledSpecified}");
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(AccessConfigClient)}.{nameof(SendSetAccessConfiguration)}] accessSetup.Timers.JobHoldTimeout = {accessSetup.Timers.JobHoldTimeout}");
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(AccessConfigClient)}.{nameof(SendSetAccessConfiguration)}] accessSetup.Timers.JobHoldTimeoutSpecified = {accessSetup.Timers.JobHoldTimeoutSpecified}");
                    _logger.Deployment.Log(Vendor.Xerox, "[AccessConfigClient.SendSetAccessConfiguration] accessSetup.Weblets.InstallAndUpdateAllowed = " + accessSetup.Weblets.InstallAndUpdateAllowed);
                    
                    // A JobHoldTimeout of 0 read from the device is replaced with 30. Any other
                    // value is sent back unchanged. The reads above assume the device returned
                    // Scanning, Timers and Weblets sections; if one is missing, a property read
                    // throws and the catch returns false.
                    if (accessSetup.Timers.JobHoldTimeout == 0)
                    {
                        _logger.Deployment.LogVerbose(Vendor.Xerox, "[AccessConfigClient.SendSetAccessConfiguration] JobHoldTimeout is == 0. Setting default JobHoldTimeout = 30.");
                        accessSetup.Timers.JobHoldTimeout = 30;
                        accessSetup.Timers.JobHoldTimeoutSpecified = true;
                    }

                    // isPrime only controls whether RemoteUI is read for logging. It does not
                    // change the payload.
                    if (!isPrime)
                    {
                        _logger.Deployment.Log(Vendor.Xerox, "[AccessConfigClient.SendSetAccessConfiguration] accessSetup.RemoteUI.RemoteUIEnabled = " + accessSetup.RemoteUI.RemoteUIEnabled);
                    }

                    // When pathways exist, the Services entry is replaced (or added when the device
                    // listed none) and the other entries are sent back unchanged. When there are
                    // none, the list is created with just the Services pathway.
                    if ( accessSetup.Pathways != null && accessSetup.Pathways.Pathway != null && accessSetup.Pathways.Pathway.Length >= 1 )
                    {
                        // The ?. lets null entries in the array be skipped without throwing. For
                        // example, [Copy, Services] has Services replaced at index 1, while [Copy]
                        // becomes [Copy, Services].
                        var index = Array.FindIndex(accessSetup.Pathways.Pathway, pathway => pathway?.PathwayName == servicesPathway.PathwayName);
                        if (index >= 0)
                            accessSetup.Pathways.Pathway[index] = servicesPathway;
                        else
                            accessSetup.Pathways.Pathway = new List<Pathway>(accessSetup.Pathways.Pathway) { servicesPathway }.ToArray();
                    }
                    else
                    {
                        accessSetup.Pathways = new Pathways();
                        accessSetup.Pathways.Pathway = new Pathway[1];
                        accessSetup.Pathways.Pathway[0] = servicesPathway;
                    }
                }

                _logger.Deployment.Log(
                    Vendor.Xerox,
                    "[AccessConfigClient.SendSetAccessConfiguration] " + 
                    ( lockDevice ? "Enabling" : "Disabling" ) + " access to all device features"
                );
                
                SetAccessConfigurationRequestType setAccessConfig = new SetAccessConfigurationRequestType();
                
                // The whole payload is sent back, including every value read from the device, not
                // just the Services pathway.
                setAccessConfig.AccessConfig_AccessConfigurationPayload = SerializePayload_AccessConfigurationPayload(accessSetup);

                _client.SetAccessConfiguration(
                    setAccessConfig
                );

                success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SendSetAccessConfiguration] Error " + 
                    ( lockDevice ? "locking" : "unlocking" ) + " device"
                );
                _lastError = "Could not " + ( lockDevice ? "lock" : "unlock" ) + " the device " + _address + ": Unexpected Error";
                HandleExceptions(ex);
            }

            return success;
        }

        /// <summary>
        /// Returns the device's current access configuration, or null when the response or its
        /// payload is null, or when the call or deserialization throws. Unlike the accounting read,
        /// no XML declaration is added before parsing.
        /// </summary>
        private AccessConfigurationPayload GetAccessConfiguration()
        {
            try
            {
                GetAccessConfigurationResponseType getAccessConfigurationResponse = 
                    _client.GetAccessConfiguration(
                        new VoidRequest()
                    );

                // Both the response and its payload string are checked, because either can be
                // missing. In that case the method falls through to return null.
                if ( 
                    getAccessConfigurationResponse != null &&
                    getAccessConfigurationResponse.AccessConfigSchema_AccessConfigurationPayload != null 
                )
                {
                    StringReader strReader = new StringReader(getAccessConfigurationResponse.AccessConfigSchema_AccessConfigurationPayload);
                    XmlSerializer serializer = new XmlSerializer(typeof(AccessConfigurationPayload));
                    return (AccessConfigurationPayload)serializer.Deserialize(strReader);
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.GetAccessConfiguration] Error getting access configuration from device"
                );
                HandleExceptions(ex);
            }

            // Reaching this line means no configuration was read. SendSetAccessConfiguration then
            // uses its built-in defaults.
            return null;
        }

        /// <summary>
        /// Maps each application name to its access display. On an exception it returns whatever
        /// entries were added before the failure, possibly none, rather than null.
        /// </summary>
        public Dictionary<string,AccessDisplayType> SendGetAccessConfigInfo ()
        {
            // The dictionary is created before the try, so callers always get a non-null
            // dictionary.
            Dictionary<string,AccessDisplayType> appListAccess = 
                new Dictionary<string, AccessDisplayType>();
            try
            {
                var response = 
                    _client.GetAccessConfigInfo ( 
                        new GetAccessConfigInfoRequest() 
                    );

                foreach (GetAccessConfigInfoResponseElement access in response)
                {
                    // Dictionary.Add throws on a repeated application name. That ends the loop in
                    // the catch, and the entries added so far are kept.
                    appListAccess.Add(
                        access.ApplicationName, 
                        access.AccessInfo.AccessDisplay 
                    );
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SendGetAccessConfigInfo] Error setting device access config"
                );
                _lastError =  "Could not lock down Evritro application on device " + _address;
                this.HandleExceptions(ex);
            }
            return appListAccess;
        }

        /// <summary>
        /// Produces the XML string that is placed in the SOAP request. The UTF-8 bytes written to
        /// the memory stream are decoded back into a string, and any text before the first '&lt;'
        /// is removed.
        /// </summary>
        private string SerializePayload_AccountingMethodConfigurationPayload (
            AccountingMethodConfigurationPayload 
                payload
        )
        {
            // XmlSerializer writes to the XmlTextWriter, which writes UTF-8 bytes into this
            // stream. The stream is read back whole below.
            MemoryStream memStream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(memStream, Encoding.UTF8);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = false;
            settings.OmitXmlDeclaration = false;
            settings.CloseOutput = true;

            XmlWriter.Create(writer, settings);
            
            XmlSerializer serializer = 
                new XmlSerializer(typeof (AccountingMethodConfigurationPayload));
            serializer.Serialize(writer, payload);
            
            // The bytes are decoded with the same UTF-8 encoding the writer was given.
            string strConfigPayload = Encoding.UTF8.GetString(memStream.ToArray());
            // Strip anything in front of the first element before generating the soap request
            int startIndex = strConfigPayload.IndexOf('<');
            // For example, "<?xml ..." has index 0 and is left as is, while a string with one
            // character before "<" has index 1 and is cut from there. If there is no '<' at all,
            // IndexOf returns -1 and the string is unchanged.
            if ( startIndex > 0 )
            {
                strConfigPayload = strConfigPayload.Substring ( startIndex, strConfigPayload.Length - startIndex );
            }
            return strConfigPayload;
        }

        /// <summary>
        /// Works the same way as the accounting serializer, step for step, but for
        /// AccessConfigurationPayload.
        /// </summary>
        private string SerializePayload_AccessConfigurationPayload(
            AccessConfigurationPayload
                payload
        )
        {
            MemoryStream memStream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(memStream, Encoding.UTF8);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = false;
            settings.OmitXmlDeclaration = false;
            settings.CloseOutput = true;

            XmlWriter.Create(writer, settings);
            
            XmlSerializer serializer = 
                new XmlSerializer(typeof (AccessConfigurationPayload));
            serializer.Serialize(writer, payload);
            
            string strConfigPayload = Encoding.UTF8.GetString(memStream.ToArray());
            // Strip anything in front of the first element before generating the soap request
            int startIndex = strConfigPayload.IndexOf('<');
            // The same rule applies here: only text before a '<' found after index 0 is removed.
            if ( startIndex > 0 )
            {
                strConfigPayload = strConfigPayload.Substring ( startIndex, strConfigPayload.Length - startIndex );
            }
            return strConfigPayload;
        }

        /// <summary>
        /// Builds the JBA-enabled payload that both enable paths start from: JBA on, Validation
        /// off, and two prompts. Callers add the job-limits section or the service prompts on top
        /// of it.
        /// </summary>
        private AccountingMethodConfigurationPayload CreateBaseJBAEnablePayload ()
        {
            AccountingMethodConfigurationPayload accountSetup = new AccountingMethodConfigurationPayload();
            accountSetup.AccountingMethods = new AccountingMethods();
            accountSetup.AccountingMethods.JBA = new JBA();
            accountSetup.AccountingMethods.JBA.AccountingMethodEnabled = true;
            accountSetup.AccountingMethods.JBA.AccountingMethodEnabledSpecified = true;
            accountSetup.AccountingMethods.JBA.Validation = false;
            accountSetup.AccountingMethods.JBA.ValidationSpecified = true;

            accountSetup.AccountingMethods.JBA.JBAPromptDetails = new JBAPromptDetails[2];
            accountSetup.AccountingMethods.JBA.JBAPromptDetails[0] = new JBAPromptDetails();
            accountSetup.AccountingMethods.JBA.JBAPromptDetails[1] = new JBAPromptDetails();
            // Prompt i gets PromptIndex i and the label "User ID " plus (i + 1). For example, i =
            // 0 gives index 0 and "User ID 1", and i = 1 gives index 1 and "User ID 2". Both
            // prompts are shown, unmasked, with an empty default value.
            for (short i = 0; i < 2; ++i)
            {
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].PromptIndex = i;
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].PromptIndexSpecified = true;
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].DisplayPrompt = true;
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].DisplayPromptSpecified = true;
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].Label = "User ID " + 
                    ( i + 1 );
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].DefaultValue = "";
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].MaskEntries = false;
                accountSetup.AccountingMethods.JBA.JBAPromptDetails[i].MaskEntriesSpecified = true;
            }

            return accountSetup;
        }

        /// <summary>
        /// Replaces any existing JobLimitsSettings on the given payload and returns that same
        /// instance. enableJobLimits only changes CopyJob; every other authorization is always
        /// "None".
        /// </summary>
        private AccountingMethodConfigurationPayload AddBasicJobLimitsConfiguration(AccountingMethodConfigurationPayload payload, bool enableJobLimits)
        {
            // set Method to Job Limits Service
            payload.JobLimitsSettings = new JobLimitsSettings();

            // The method name is sent as the literal "JobBasedAccounting" whether limits are
            // enabled or not.
            payload.JobLimitsSettings.JobLimitsMethodSelected = "JobBasedAccounting";
            payload.JobLimitsSettings.AuthorizationType = new AuthorizationType();
            // enable job limits for Copy
            payload.JobLimitsSettings.AuthorizationType.CopyJob = enableJobLimits ? "PreAuth" : "None";

            // always disable job limits for Print
            payload.JobLimitsSettings.AuthorizationType.PrintJob = "None";

            //always disable Job Limits for Other Services and Email
            payload.JobLimitsSettings.AdditionalAuthorizationTypes = new AdditionalAuthorizationType[2];
            payload.JobLimitsSettings.AdditionalAuthorizationTypes[0] = new AdditionalAuthorizationType();
            payload.JobLimitsSettings.AdditionalAuthorizationTypes[0].AuthorizationName = "ScanJob";
            payload.JobLimitsSettings.AdditionalAuthorizationTypes[0].AuthorizationValue = "None";
            payload.JobLimitsSettings.AdditionalAuthorizationTypes[1] = new AdditionalAuthorizationType();
            payload.JobLimitsSettings.AdditionalAuthorizationTypes[1].AuthorizationName = "EMailJob";
            payload.JobLimitsSettings.AdditionalAuthorizationTypes[1].AuthorizationValue = "None";

            // so the payload doen't break without valid URIs. Will be overwritten later...
            payload.JobLimitsSettings.ServerURL = "";
            // Timeout is sent as 180, with its Specified flag set so that XmlSerializer writes it.
            payload.JobLimitsSettings.Timeout = 180;
            payload.JobLimitsSettings.TimeoutSpecified = true;

            return payload;
        }

        /// <summary>
        /// This overload always enables JBA without job limits. addServicePromptsConfig adds four
        /// per-service prompt options, and if job limits are supported, a job-limits section with
        /// Copy set to "None" is added. Its ServerURL stays empty.
        /// </summary>
        private bool SetAccountingMethodConfiguration_Enable(bool addServicePromptsConfig)
        {
            bool success = false;

            try
            {
                AccountingMethodConfigurationPayload accountSetup;

                // The prime license can't set job limits settings, so first we need to check something unrelated to Job Limits to see whether we are on a Prime or Production/JBA license
                if (!_jobLimitsSupportChecked)
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Job limits support was not checked. Verify now.");
                    // The return value and out value are ignored. The query is made only to fill
                    // the cache fields that the _jobLimitsSupported check below reads, and a
                    // failed query leaves them false.
                    SendGetAccountingMethodConfiguration_JobLimitsSupported(out bool supported);
                }

                // A new payload is built on every call, so the retry without prompts does not
                // carry over the prompts from the first attempt.
                accountSetup = CreateBaseJBAEnablePayload();

                // Don't create Service Prompts if not required
                // Some devices cannot handle saving the Service Prompt Options
                if (addServicePromptsConfig)
                {
                    // Copy, Print, Scan and Fax are each set to "Prompt", so the
                    // JBAPromptsByService array has exactly four entries.
                    accountSetup.AccountingMethods.JBA.JBAByService = new JBAByService();
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService = new PromptOptionType[4];
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[0] = new PromptOptionType();
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[0].PromptOptionName = "CopyServicePrompt";
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[0].PromptOptionValue = "Prompt";
                    
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[1] = new PromptOptionType();
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[1].PromptOptionName = "PrintServicePrompt";
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[1].PromptOptionValue = "Prompt";
                    
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[2] = new PromptOptionType();
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[2].PromptOptionName = "ScanServicePrompt";
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[2].PromptOptionValue = "Prompt";
                    
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[3] = new PromptOptionType();
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[3].PromptOptionName = "FaxServicePrompt";
                    accountSetup.AccountingMethods.JBA.JBAByService.JBAPromptsByService[3].PromptOptionValue = "Prompt";              
                }

                // This is only true after a successful query that reported support. A supporting
                // device still gets an explicit job-limits section, with copy pre-authorization
                // turned off.
                if (_jobLimitsSupported)
                {
                    accountSetup = AddBasicJobLimitsConfiguration(accountSetup, enableJobLimits: false);
                }

                _logger.Deployment.Log(
                    Vendor.Xerox,
                    "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Enabling JBA on device " + _address + " without Job Limits."
                );


                SetAccountingMethodConfigurationRequestType 
                    idata_SetAccountingMethodConfigurationRequest = 
                        new SetAccountingMethodConfigurationRequestType();
                
                idata_SetAccountingMethodConfigurationRequest
                    .AccessConfig_AccountingMethodConfigurationPayload = 
                        SerializePayload_AccountingMethodConfigurationPayload ( 
                            accountSetup 
                        );

                this._client.SetAccountingMethodConfiguration(
                    idata_SetAccountingMethodConfigurationRequest 
                );

                success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(
                    Vendor.Xerox,
                    ex,
                    "[AccessConfigClient.SetAccountingMethodConfiguration_Enable] Error enabling JBA"
                );
                // The ": Unexpected Error" suffix marks failures from this overload, including the
                // retry made by the workaround method.
                _lastError =  "Could not enable JBA on device " + _address + ": Unexpected Error";
                this.HandleExceptions(ex);
            }

            return success;
        }
    }
}
