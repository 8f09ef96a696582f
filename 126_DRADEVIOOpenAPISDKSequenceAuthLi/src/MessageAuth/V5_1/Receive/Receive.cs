/*
 * Bridges device-side events raised by a MainControlManager to the SDK-level events of the
 * DevReqManager base class. StartReceiveEventControl starts the manager and then attaches one
 * private handler per device event; StopReceiveEventControl stops it and detaches the same
 * handlers. Each request handler builds SDK event args from the device request, converts the
 * request through the Convert parameter helpers, passes the args to the matching base method, and
 * converts the resulting SDK response back into the device response. If conversion or the base
 * call throws, the handler replaces the response with a NACK result built by
 * GetNackResultByApplicationError, and a finally block always stamps the configured function
 * version on the reply. Report handlers (close screen, authentication status, logout notification,
 * SMBFB info, clear-user-properties result) pass data the same way but produce no response, and
 * only log failures.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Receive
{
    using DRADEVIO.OpenAPISDK.MessageAuth5_1Library;

    /// <summary>
    /// Adapter over one MainControlManager: it owns no device state of its own, and every handler
    /// and property reads through m_Main, so the configured function version and the event source
    /// always come from that single manager.
    /// </summary>
    internal class Receive : DevReqManager
    {
        #region Member
        /// <summary>
        /// Set once in the constructor and never reassigned; every public method, handler and the
        /// FunctionVersion getter dereference it, so it must be non-null before
        /// StartReceiveEventControl or FunctionVersion is used.
        /// </summary>
        private MainControlManager m_Main;
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the manager reference; nothing is started or subscribed here, so no device
        /// events reach this class until StartReceiveEventControl is called.
        /// </summary>
        public Receive(MainControlManager main)
        {
            m_Main = main;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// DevReqManager.StartReceiveEventControl
        /// </summary>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // The manager is started before any handler is attached, so an event the manager
            // raises before the += lines below finish reaches none of this class's handlers.
            // isCreateCache is passed through unchanged.
            m_Main.StartReceiveEventControl(isCreateCache);
            // Each += here has a matching -= in StopReceiveEventControl; a new device event added
            // here must also be removed there, or its handler keeps this object reachable from the
            // manager after stop. Calling this method twice without a stop in between attaches
            // every handler twice, so each device event would be handled twice.
            m_Main.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect += new ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen += new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventNotifyScreenData += new NotifyScreenDataEventHandler(OnEventNotifyScreenData);
            m_Main.EventAuthenticationStatus += new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult += new ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
        }

        /// <summary>
        /// DevReqManager.StartReceiveEventControl
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // Overload that starts without creating a cache by forwarding false to the
            // one-argument version, so both overloads share the same subscription list.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// DevReqManager.StopReceiveEventControl
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // The manager is stopped first and the handlers are detached afterwards, mirroring the
            // start order in reverse for the subscription step.
            m_Main.StopReceiveEventControl();
            // Removing with a freshly created delegate works because C# delegate equality compares
            // target and method, so this removes the instance attached in
            // StartReceiveEventControl. If Start ran twice, one Stop removes only one of the two
            // copies of each handler.
            m_Main.EventAuthenticate -= new AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData -= new GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData -= new GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen -= new GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect -= new ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen -= new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventNotifyScreenData -= new NotifyScreenDataEventHandler(OnEventNotifyScreenData);
            m_Main.EventAuthenticationStatus -= new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo -= new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult -= new ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// OnEventAuthenticate
        /// </summary>
        private void OnEventAuthenticate(object sender, DevExtAuthenticateEventArgs e)
        {
            // Request/response pattern shared by all request handlers: build SDK args, copy IP and
            // version, convert the request, call the base method, convert the response back, and
            // fall back to a NACK on any exception.
            AuthenticateEventArgs eventArgs = new AuthenticateEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            // The version fields are copied one by one into a new object from the device request,
            // so the application sees the version the device sent; the reply instead gets the
            // configured version in the finally block. These copies run before the try, so an
            // exception here is not turned into a NACK and leaves this method.
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion happens inside the try, so a failure in ToReqSdkIF is answered with a
                // NACK response instead of propagating to the manager.
                eventArgs.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // Only this handler sets FileStream directly from the device request after
                // conversion, overwriting whatever ToReqSdkIF placed in that property.
                eventArgs.Request.FileStream = e.Request.FileStream;

                // The args are handed to the base class with this adapter as sender; the response
                // converted on the next line is whatever eventArgs.Response holds after that call
                // returns.
                base.OnEventAuthenticate(this, eventArgs);
                e.Response = Convert.EventAuthenticateParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // On any exception a fresh, empty device response replaces whatever was assigned
                // earlier, so a partly converted response is never sent.
                e.Response = new MessageAuth5_1Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                // Error code "129" is used by every request handler in this class; only the
                // description text after "[Detail]" differs, naming the event that failed.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event", "129");
                // Only the exception message is logged here, at fatal level, with the m_MFPLogInfo
                // log context; the stack trace is not included.
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs on both the success and the NACK path, so every reply sent back carries the
                // version from the manager's communication settings, replacing any version the
                // converter or the application set.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventGetControlData
        /// </summary>
        private void OnEventGetControlData(object sender, DevExtGetControlDataEventArgs e)
        {
            // Same flow as OnEventAuthenticate but without the FileStream step; the request is
            // converted with the GetControlData helper and the reply is stamped with the
            // configured version.
            GetControlDataEventArgs eventArgs = new GetControlDataEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);
                // The SDK response produced by the base call is read back from eventArgs.Response;
                // if that is left unset, the outcome depends on how ToResMessage treats it.
                base.OnEventGetControlData(this, eventArgs);
                e.Response = Convert.EventGetControlDataParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Fallback response for a failed GetControlData exchange; its Result is the NACK
                // built below.
                e.Response = new MessageAuth5_1Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventGetData
        /// </summary>
        void OnEventGetData(object sender, DevExtGetDataEventArgs e)
        {
            // GetData follows the standard request/response flow; only the converter class, the
            // args type and the NACK description differ from the handlers around it.
            GetDataEventArgs eventArgs = new GetDataEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);
                base.OnEventGetData(this, eventArgs);
                e.Response = Convert.EventGetDataParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // The NACK description for this event is "Internal exception.\:GetData Event",
                // which GetNackResultByApplicationError appends after its fixed prefix.
                e.Response = new MessageAuth5_1Library.IF.DevResExtGetDataNS.DevResExtGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventGetScreen
        /// </summary>
        void OnEventGetScreen(object sender, DevExtGetScreenEventArgs e)
        {
            // GetScreen uses the standard request/response flow; the request version is copied for
            // the application and replaced by the configured version on the reply.
            GetScreenEventArgs eventArgs = new GetScreenEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);
                base.OnEventGetScreen(this, eventArgs);
                e.Response = Convert.EventGetScreenParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // A new empty GetScreen response is created so the NACK result is the only data
                // returned to the device after a failure.
                e.Response = new MessageAuth5_1Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventConfirmConnect
        /// </summary>
        void OnEventConfirmConnect(object sender, DevExtConfirmConnectEventArgs e)
        {
            // ConfirmConnect follows the standard flow; any exception from conversion or the base
            // call yields a NACK with code "129".
            ConfirmConnectEventArgs eventArgs = new ConfirmConnectEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);
                base.OnEventConfirmConnect(this, eventArgs);
                e.Response = Convert.EventConfirmConnectParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth5_1Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventGetFunctionLimitation
        /// </summary>
        void OnEventGetFunctionLimitation(object sender, DevExtGetFunctionLimitationEventArgs e)
        {
            // GetFunctionLimitation follows the standard request/response flow with its own
            // converter pair.
            GetFunctionLimitationEventArgs eventArgs = new GetFunctionLimitationEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);
                base.OnEventGetFunctionLimitation(this, eventArgs);
                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Failure path for GetFunctionLimitation: an empty response plus the NACK result,
                // then the finally block adds the configured version.
                e.Response = new MessageAuth5_1Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventGetCounterTicket
        /// </summary>
        void OnEventGetCounterTicket(object sender, DevExtGetCounterTicketEventArgs e)
        {
            // GetCounterTicket uses the standard flow; both ToReqSdkIF and ToResMessage are inside
            // the try, so either failing produces a NACK.
            GetCounterTicketEventArgs eventArgs = new GetCounterTicketEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);
                base.OnEventGetCounterTicket(this, eventArgs);
                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth5_1Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventReturnCounterTicket
        /// </summary>
        void OnEventReturnCounterTicket(object sender, DevExtReturnCounterTicketEventArgs e)
        {
            // ReturnCounterTicket uses the standard request/response flow and the same NACK
            // fallback.
            ReturnCounterTicketEventArgs eventArgs = new ReturnCounterTicketEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);
                base.OnEventReturnCounterTicket(this, eventArgs);
                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth5_1Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventNotifyCounter
        /// </summary>
        void OnEventNotifyCounter(object sender, DevExtNotifyCounterEventArgs e)
        {
            // NotifyCounter is handled as a request with a response, unlike the report handlers
            // that return nothing.
            NotifyCounterEventArgs eventArgs = new NotifyCounterEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyCounter(this, eventArgs);
                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth5_1Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventNotifyCloseScreen
        /// </summary>
        void OnEventNotifyCloseScreen(object sender, DevExtNotifyCloseScreenEventArgs e)
        {
            // Report handler: unlike the request handlers, it reads e.Report, fills
            // eventArgs.Report, and never assigns a response, so nothing here decides what is
            // returned to the device.
            NotifyCloseScreenEventArgs eventArgs = new NotifyCloseScreenEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            // The version comes from the report rather than a request; as in the request handlers,
            // these copies run before the try and are not covered by its catch.
            eventArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // The report is converted with ToReqSdkIF just as requests are; a conversion
                // failure skips the base call and only reaches the log below.
                eventArgs.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);
                base.OnEventNotifyCloseScreen(this, eventArgs);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the message, source, declaring type and method name of
                // the throwing site are combined into one fatal trace entry, and the exception
                // does not propagate.
                CommonLibrary.Logging.SDKTrace.Fatal(
                    String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name),
                    m_MFPLogInfo);
            }
        }

        /// <summary>
        /// OnEventSetDefaultApplication
        /// </summary>
        void OnEventSetDefaultApplication(object sender, DevExtSetDefaultApplicationEventArgs e)
        {
            // SetDefaultApplication follows the standard request/response flow and NACK fallback.
            SetDefaultApplicationEventArgs eventArgs = new SetDefaultApplicationEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);
                base.OnEventSetDefaultApplication(this, eventArgs);
                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Empty SetDefaultApplication response whose only content is the NACK result and,
                // from the finally block, the configured version.
                e.Response = new MessageAuth5_1Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventGetUserConfiguration
        /// </summary>
        void OnEventGetUserConfiguration(object sender, DevExtGetUserConfigurationEventArgs e)
        {
            // GetUserConfiguration follows the standard request/response flow.
            GetUserConfigurationEventArgs eventArgs = new GetUserConfigurationEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);
                base.OnEventGetUserConfiguration(this, eventArgs);
                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Fallback response for GetUserConfiguration; the description names this event so
                // the log and the device message can be told apart from other handlers.
                e.Response = new MessageAuth5_1Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventSetMyPanelInfo
        /// </summary>
        void OnEventSetMyPanelInfo(object sender, DevExtSetMyPanelInfoEventArgs e)
        {
            // SetMyPanelInfo follows the standard request/response flow.
            SetMyPanelInfoEventArgs eventArgs = new SetMyPanelInfoEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);
                base.OnEventSetMyPanelInfo(this, eventArgs);
                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Failure path for SetMyPanelInfo, with the same error code "129" as every other
                // request handler here.
                e.Response = new MessageAuth5_1Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventNotifyLogout
        /// </summary>
        void OnEventNotifyLogout(object sender, DevExtNotifyLogoutEventArgs e)
        {
            // NotifyLogout is a request with a response here, while the similarly named
            // LogoutNotification below is a report with none.
            NotifyLogoutEventArgs eventArgs = new NotifyLogoutEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyLogout(this, eventArgs);
                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Fallback response for NotifyLogout built from the shared NACK helper.
                e.Response = new MessageAuth5_1Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventGetAccountMap
        /// </summary>
        void OnEventGetAccountMap(object sender, DevExtGetAccountMapEventArgs e)
        {
            // GetAccountMap follows the standard request/response flow.
            GetAccountMapEventArgs eventArgs = new GetAccountMapEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);
                base.OnEventGetAccountMap(this, eventArgs);
                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Failure path for GetAccountMap: empty response, NACK result, then the configured
                // version from finally.
                e.Response = new MessageAuth5_1Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventNotifyScreenData
        /// </summary>
        void OnEventNotifyScreenData(object sender, DevExtNotifyScreenDataEventArgs e)
        {
            // NotifyScreenData is a request with a response, not a report, even though the
            // similarly named NotifyCloseScreen is handled as a report.
            NotifyScreenDataEventArgs eventArgs = new NotifyScreenDataEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                eventArgs.Request = Convert.EventNotifyScreenDataParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyScreenData(this, eventArgs);
                e.Response = Convert.EventNotifyScreenDataParameter.ToResMessage(eventArgs.Response);
            }
            catch (Exception ex)
            {
                // Fallback response for NotifyScreenData built from the shared NACK helper.
                e.Response = new MessageAuth5_1Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyScreenData Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// OnEventAuthenticationStatus
        /// </summary>
        private void OnEventAuthenticationStatus(object sender, DevExtAuthenticationStatusEventArgs e)
        {
            // Report handler: reads e.Report, passes the converted report to the base method, and
            // returns no response.
            AuthenticationStatusEventArgs eventArgs = new AuthenticationStatusEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                eventArgs.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);
                base.OnEventAuthenticationStatus(this, eventArgs);
            }
            catch (Exception ex)
            {
                // Logs the failure with message, source and throwing type and method; no response
                // is built, because this event carries none.
                CommonLibrary.Logging.SDKTrace.Fatal(
                    String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name),
                    m_MFPLogInfo);
            }
        }

        /// <summary>
        /// OnEventLogoutNotification
        /// </summary>
        private void OnEventLogoutNotification(object sender, DevExtLogoutNotificationEventArgs e)
        {
            // Report handler for logout notification; the flow matches OnEventNotifyCloseScreen.
            LogoutNotificationEventArgs eventArgs = new LogoutNotificationEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // Conversion and the base call share one try, so a conversion failure means the
                // base method is not called for this report.
                eventArgs.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);
                base.OnEventLogoutNotification(this, eventArgs);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(
                    String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name),
                    m_MFPLogInfo);
            }
        }

        /// <summary>
        /// OnEventNotifySMBFBInfo
        /// </summary>
        void OnEventNotifySMBFBInfo(object sender, DevExtNotifySMBFBInfoEventArgs e)
        {
            // Report handler for SMBFB info; the flow matches the other report handlers.
            NotifySMBFBInfoEventArgs eventArgs = new NotifySMBFBInfoEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // The converted report replaces nothing on the device args; only eventArgs.Report
                // is filled before the base call.
                eventArgs.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);
                base.OnEventNotifySMBFBInfo(this, eventArgs);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(
                    String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name),
                    m_MFPLogInfo);
            }
        }

        /// <summary>
        /// OnEventClearUserPropertiesResult
        /// </summary>
        private void OnEventClearUserPropertiesResult(object sender, DevExtClearUserPropertiesResultEventArgs e)
        {
            // Report handler for the clear-user-properties result; no response is produced.
            ClearUserPropertiesResultEventArgs eventArgs = new ClearUserPropertiesResultEventArgs();
            eventArgs.IPAddress = e.IPAddress;
            eventArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            eventArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            eventArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            eventArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            eventArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // As with the other reports, a failure here is logged and the exception does not
                // propagate.
                eventArgs.Report = Convert.EventClearUserPropertiesResultParameter.ToReqSdkIF(e.Report);
                base.OnEventClearUserPropertiesResult(this, eventArgs);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(
                    String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name),
                    m_MFPLogInfo);
            }
        }

        /// <summary>
        /// GetNackResultByApplicationError
        /// </summary>
        protected Result GetNackResultByApplicationError(string description, string errorCode) {
            // Builds the failure Result used by every request handler's catch block; a new object
            // is created on each call, so responses never share a Result.
            Result result = new Result();
            // The fixed ResultInfo value "2" is set on every NACK this helper returns.
            result.ResultInfo = "2";
            result.ErrorInfo = new ErrorInfo();
            // The caller's code is copied as given; every call in this class passes "129".
            result.ErrorInfo.Code = errorCode;
            // The caller's description is appended after a fixed prefix. For description "Internal
            // exception.\\:GetData Event" the result ends with "[Detail]\" followed by "Internal
            // exception.\:GetData Event", with the backslashes kept as literal characters in the
            // text.
            result.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;
            return result;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// DevReqManager.FunctionVersion
        /// </summary>
        public override IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
        {
            // Each get builds a new FunctionVersion from the manager's configured version, so
            // assigning to the returned object's fields does not change the shared setting. The
            // same configured version is stamped on every reply in the handlers' finally blocks.
            get
            {
                IF.Common.FunctionVersionNS.FunctionVersion functionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                functionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                functionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                functionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                functionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                return functionVersion;
            }
        }
        #endregion
    }
}
