// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: the device-request server base: its settings, start and stop of the receive side, and the Facade events raised for device requests.
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using SAIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Facade
{
    public abstract class AuthServerBase
    {
        private readonly ApplicationType m_ApplicationType;
        protected global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MainControlManager m_MainControlManager;

        public event DeviceConnectConfirmEventHandler DeviceConnectConfirm;
        public event FunctionLimitationRequestEventHandler FunctionLimitationRequest;
        public event ChargeSettingRequestEventHandler ChargeSettingRequest;
        public event CreditRequestEventHandler CreditRequest;
        public event CreditReturnEventHandler CreditReturn;
        public event LogoutNotifyEventHandler LogoutNotify;
        public event StartupRequestEventHandler StartupRequest;
        public event CounterNotifyEventHandler CounterNotify;
        public event ChargeNotifyEventHandler ChargeNotify;
        public event SpecialUserChargeNotifyEventHandler SpecialUserChargeNotify;

        public AuthServerBase(string ipAddress, ApplicationType applicationType)
        {
            m_ApplicationType = applicationType;
            m_MainControlManager = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MainControlManager(ipAddress);

            Port = SDKServicePointManager.Server.Port;
            Ssl = SDKServicePointManager.Server.Ssl;
            CertificateFilePath = SDKServicePointManager.Server.CertificateFilePath;

            m_MainControlManager.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);
            m_MainControlManager.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
            m_MainControlManager.EventGetData += new GetDataEventHandler(OnEventGetData);
            m_MainControlManager.EventConfirmConnect += new ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_MainControlManager.EventGetFunctionLimitation += new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_MainControlManager.EventGetAccountMap += new GetAccountMapEventHandler(OnEventGetAccountMap);
            m_MainControlManager.EventGetCounterTicket += new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_MainControlManager.EventReturnCounterTicket += new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_MainControlManager.EventNotifyLogout += new NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_MainControlManager.EventGetUserConfiguration += new GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_MainControlManager.EventNotifyCounter += new NotifyCounterEventHandler(OnEventNotifyCounter);
        }

        public int Port { get; set; }
        public bool Ssl { get; set; }
        public string CertificateFilePath { get; set; }

        public bool IsStarted
        {
            get { return m_MainControlManager.IsStartingReceiveEvent; }
        }

        /// <summary>
        /// Listens on Port (Ssl, CertificateFilePath) for every function version of this server's
        /// application type that the library can serve; the other settings are the SDK defaults.
        /// </summary>
        public void StartService()
        {
            if (IsStarted)
            {
                return;
            }
            SAIF.CommonLibrarySettingNS.CommonLibrarySetting log = new SAIF.CommonLibrarySettingNS.CommonLibrarySetting();
            log.LogInfo = new SAIF.CommonLibrarySettingNS.LogInfo();
            log.LogInfo.OutputType = (int)SDKServicePointManager.Log.LogLevel;
            log.LogInfo.OutputFolder = SDKServicePointManager.Log.OutputDirectory;
            log.LogInfo.MaxSize = SDKServicePointManager.Log.MaxFileSize;
            m_MainControlManager.InitCommonLibrarySetting(log);

            SAIF.DeviceCommunicationSettingNS.DeviceCommunicationSetting setting = new SAIF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            setting.ReceiveSetting = new SAIF.DeviceCommunicationSettingNS.ReceiveSetting();
            setting.ReceiveSetting.Port = Port;
            setting.ReceiveSetting.Ssl = Ssl;
            setting.ReceiveSetting.CertificateFilePath = CertificateFilePath;
            setting.ReceiveSetting.Timeout = SDKServicePointManager.Server.ReceiveTimeout;
            setting.ReceiveSetting.KeepAliveTimeout = SDKServicePointManager.Server.KeepAliveTimeout;
            setting.ReceiveSetting.ClientCertificateRequired = SDKServicePointManager.Server.ClientCertificateRequired;
            setting.ReceiveSetting.SslProtocolType = SDKServicePointManager.Server.SslProtocolType;
            setting.SendSetting = new SAIF.DeviceCommunicationSettingNS.SendSetting();
            setting.SendSetting.Port = SDKServicePointManager.Client.Port;
            setting.SendSetting.Ssl = SDKServicePointManager.Client.Ssl;
            setting.SendSetting.CertificateFile = SDKServicePointManager.Client.CertificateFile;
            setting.SendSetting.SslProtocolType = SDKServicePointManager.Client.SslProtocolType;
            setting.SendSetting.Timeout = SDKServicePointManager.Client.RequestTimeout;
            m_MainControlManager.InitDeviceCommunicationSetting(setting);

            ReceiveFunctionVersionList versions = new ReceiveFunctionVersionList();
            versions.FunctionVersion = new SAIF.Common.FunctionVersionNS.FunctionVersion[] { new SAIF.Common.FunctionVersionNS.FunctionVersion() };
            versions.FunctionVersion[0].ApplicationType = ((int)m_ApplicationType).ToString();
            m_MainControlManager.StartReceiveEventControl(SAIF.DeviceCommunicationSettingNS.ReceiveFunctionVersionType.AnyFunctionVersion, versions);
        }

        public void StopService()
        {
            if (IsStarted)
            {
                m_MainControlManager.StopReceiveEventControl();
            }
        }

        /// <summary>
        /// The settings handed to the application with each request (nothing is read from them yet).
        /// </summary>
        public AuthApplicationSettingInfo GetApplicationSettingInfo(string ipAddress)
        {
            return new AuthApplicationSettingInfo();
        }

        // The authenticate, screen and data requests are answered by the derived servers; the
        // base leaves the response unset so their checks run.
        protected virtual void OnEventAuthenticate(object sender, AuthenticateEventArgs e) { }
        protected virtual void OnEventGetScreen(object sender, GetScreenEventArgs e) { }
        protected virtual void OnEventGetData(object sender, GetDataEventArgs e) { }

        protected virtual void OnEventConfirmConnect(object sender, ConfirmConnectEventArgs e)
        {
            if (this.DeviceConnectConfirm == null)
            {
                e.Response = new SAIF.ResConfirmConnectNS.ResConfirmConnect();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:DeviceConnectConfirm event", "130");
                return;
            }
            DeviceConnectConfirmEventArgs args = new DeviceConnectConfirmEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
            this.DeviceConnectConfirm(this, args);
            if (args.Response.BaseObject != null)
            { e.Response = args.Response.BaseObject; }
            else
            { e.Response = args.Response.ToResConfirmConnect(); }
        }

        protected virtual void OnEventGetFunctionLimitation(object sender, GetFunctionLimitationEventArgs e)
        {
            if (this.FunctionLimitationRequest == null)
            {
                e.Response = new SAIF.ResGetFunctionLimitationNS.ResGetFunctionLimitation();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:FunctionLimitationRequest event", "130");
                return;
            }
            FunctionLimitationRequestEventArgs args = new FunctionLimitationRequestEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
            this.FunctionLimitationRequest(this, args);
            if (args.Response.BaseObject != null)
            { e.Response = args.Response.BaseObject; }
            else
            { e.Response = args.Response.ToResFunctionLimitation(); }
        }

        protected virtual void OnEventGetAccountMap(object sender, GetAccountMapEventArgs e)
        {
            if (this.ChargeSettingRequest == null)
            {
                e.Response = new SAIF.ResGetAccountMapNS.ResGetAccountMap();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:ChargeSettingRequest event", "130");
                return;
            }
            ChargeSettingRequestEventArgs args = new ChargeSettingRequestEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
            this.ChargeSettingRequest(this, args);
            if (args.Response.BaseObject != null)
            { e.Response = args.Response.BaseObject; }
            else
            { e.Response = args.Response.ToResGetAccountMap(); }
        }

        protected virtual void OnEventGetCounterTicket(object sender, GetCounterTicketEventArgs e)
        {
            if (this.CreditRequest == null)
            {
                e.Response = new SAIF.ResGetCounterTicketNS.ResGetCounterTicket();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:CreditRequest event", "130");
                return;
            }
            CreditRequestEventArgs args = new CreditRequestEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
            this.CreditRequest(this, args);
            if (args.Response.BaseObject != null)
            { e.Response = args.Response.BaseObject; }
            else
            { e.Response = args.Response.ToResGetCounterTicket(); }
        }

        protected virtual void OnEventReturnCounterTicket(object sender, ReturnCounterTicketEventArgs e)
        {
            if (this.CreditReturn == null)
            {
                e.Response = new SAIF.ResReturnCounterTicketNS.ResReturnCounterTicket();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:CreditReturn event", "130");
                return;
            }
            CreditReturnEventArgs args = new CreditReturnEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
            this.CreditReturn(this, args);
            if (args.Response.BaseObject != null)
            { e.Response = args.Response.BaseObject; }
            else
            { e.Response = args.Response.ToResReturnCounterTicket(); }
        }

        protected virtual void OnEventNotifyLogout(object sender, NotifyLogoutEventArgs e)
        {
            if (this.LogoutNotify == null)
            {
                e.Response = new SAIF.ResNotifyLogoutNS.ResNotifyLogout();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:LogoutNotify event", "130");
                return;
            }
            LogoutNotifyEventArgs args = new LogoutNotifyEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
            this.LogoutNotify(this, args);
            if (args.Response.BaseObject != null)
            { e.Response = args.Response.BaseObject; }
            else
            { e.Response = args.Response.ToResNotifyLogout(); }
        }

        protected virtual void OnEventGetUserConfiguration(object sender, GetUserConfigurationEventArgs e)
        {
            if (this.StartupRequest == null)
            {
                e.Response = new SAIF.ResGetUserConfigurationNS.ResGetUserConfiguration();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:StartupRequest event", "130");
                return;
            }
            StartupRequestEventArgs args = new StartupRequestEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
            this.StartupRequest(this, args);
            if (args.Response.BaseObject != null)
            { e.Response = args.Response.BaseObject; }
            else
            { e.Response = args.Response.ToResGetUserConfiguration(); }
        }

        /// <summary>
        /// A counter notification with charges (Account) is a charge notification, a special-user
        /// one when any of its services carries a special-user charge; one without is a counter
        /// notification.
        /// </summary>
        protected virtual void OnEventNotifyCounter(object sender, NotifyCounterEventArgs e)
        {
            var account = e.Request.Account;
            if (account == null)
            {
                if (this.CounterNotify == null)
                {
                    e.Response = NotRegistered("CounterNotify");
                    return;
                }
                CounterNotifyEvetArgs args = new CounterNotifyEvetArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
                this.CounterNotify(this, args);
                e.Response = args.Response.BaseObject != null ? args.Response.BaseObject : args.Response.ToResNotifyCounter();
            }
            else if ((account.Copy != null && account.Copy.SpecialUserCharge != null) || (account.Print != null && account.Print.SpecialUserCharge != null)
                || (account.Scan != null && account.Scan.SpecialUserCharge != null) || (account.Fax != null && account.Fax.SpecialUserCharge != null))
            {
                if (this.SpecialUserChargeNotify == null)
                {
                    e.Response = NotRegistered("SpecialUserChargeNotify");
                    return;
                }
                SpecialUserChargeNotifyEventArgs args = new SpecialUserChargeNotifyEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
                this.SpecialUserChargeNotify(this, args);
                e.Response = args.Response.BaseObject != null ? args.Response.BaseObject : args.Response.ToResNotifyCounter();
            }
            else
            {
                if (this.ChargeNotify == null)
                {
                    e.Response = NotRegistered("ChargeNotify");
                    return;
                }
                ChargeNotifyEventArgs args = new ChargeNotifyEventArgs(e.IPAddress, (e.Request.DeviceInformation == null ? null : e.Request.DeviceInformation.DeviceID), e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));
                this.ChargeNotify(this, args);
                e.Response = args.Response.BaseObject != null ? args.Response.BaseObject : args.Response.ToResNotifyCounter();
            }
        }

        private static SAIF.ResNotifyCounterNS.ResNotifyCounter NotRegistered(string eventName)
        {
            SAIF.ResNotifyCounterNS.ResNotifyCounter response = new SAIF.ResNotifyCounterNS.ResNotifyCounter();
            response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:" + eventName + " event", "130");
            return response;
        }
    }
    public enum EventType { AuthenticateScreen, UserRegistrationScreen }
}
