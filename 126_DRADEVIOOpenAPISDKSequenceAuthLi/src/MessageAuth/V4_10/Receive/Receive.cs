/*
 * Bridges events raised by MessageAuth4_10Library's MainControlManager to the DevReqManager base
 * class. Each message is converted from the library's types to the SDK interface types on the way
 * in, and back again on the way out. StartReceiveEventControl starts the manager and attaches one
 * private handler per event, and StopReceiveEventControl stops it and detaches the same handlers.
 * A request-style handler copies the request's function version, converts e.Request, calls the
 * matching base OnEvent method, converts sendArgs.Response back into e.Response and normalises its
 * result code; on any exception it replies with a generic NACK built by
 * GetNackResultByApplicationError, and its finally block stamps the reply with the function
 * version from m_Main's device communication setting. Report-style handlers convert e.Report, call
 * the base method and only log failures, because they send nothing back.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.MessageAuth.V4_10;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Receive
{
    /// <summary>
    /// Adapter around a single MainControlManager. Every handler, both start and stop methods, and
    /// the FunctionVersion property read the same m_Main instance handed to the constructor.
    /// </summary>
    class Receive : DevReqManager
    {
        /// <summary>
        /// Source of every incoming event and of the device-side function version written into each
        /// reply. It is set once in the constructor and never reassigned, so one Receive object is
        /// tied to one manager for its lifetime.
        /// </summary>
        private MessageAuth4_10Library.MainControlManager m_Main;

        /// <summary>
        /// Stores the manager without any check. A null argument is not rejected here; it only
        /// fails later, when Start, Stop, a handler's finally block or the FunctionVersion property
        /// dereferences m_Main.
        /// </summary>
        public Receive(MessageAuth4_10Library.MainControlManager main)
        {
            m_Main = main;
        }

        /// <summary>
        /// Start receiving event
        /// </summary>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // The manager is started before any handler is attached. An event raised in the short
            // window between this call and the subscriptions below reaches no handler of this
            // class. isCreateCache is passed through unchanged.
            m_Main.StartReceiveEventControl(isCreateCache);

            // Each += adds one subscription. Calling this method twice without a Stop in between
            // attaches every handler twice, and a C# event then invokes each handler once per
            // subscription, so each request would be converted, dispatched and answered twice.
            m_Main.EventAuthenticate += OnEventAuthenticate;
            m_Main.EventGetControlData += OnEventGetControlData;
            m_Main.EventGetData += OnEventGetData;
            m_Main.EventGetScreen += OnEventGetScreen;
            m_Main.EventConfirmConnect += OnEventConfirmConnect;
            m_Main.EventGetFunctionLimitation += OnEventGetFunctionLimitation;
            m_Main.EventGetCounterTicket += OnEventGetCounterTicket;
            m_Main.EventReturnCounterTicket += OnEventReturnCounterTicket;
            m_Main.EventNotifyCounter += OnEventNotifyCounter;
            m_Main.EventNotifyCloseScreen += OnEventNotifyCloseScreen;
            m_Main.EventSetDefaultApplication += OnEventSetDefaultApplication;
            m_Main.EventGetUserConfiguration += OnEventGetUserConfiguration;
            m_Main.EventSetMyPanelInfo += OnEventSetMyPanelInfo;
            m_Main.EventNotifyLogout += OnEventNotifyLogout;
            m_Main.EventGetAccountMap += OnEventGetAccountMap;
            m_Main.EventNotifyScreenData += OnEventNotifyScreenData;
            m_Main.EventAuthenticationStatus += OnEventAuthenticationStatus;
            m_Main.EventLogoutNotification += OnEventLogoutNotification;
            // This list of nineteen subscriptions must stay in step with the -= list in
            // StopReceiveEventControl. An event added here but not there would keep this object
            // subscribed, and its handler called, after Stop.
            m_Main.EventNotifySMBFBInfo += OnEventNotifySMBFBInfo;
        }

        /// <summary>
        /// Start receiving event
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // The parameterless overload behaves exactly like calling the main overload with
            // isCreateCache set to false.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// Stop receiving event.
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // The manager is stopped first and the handlers are detached afterwards, mirroring the
            // order used in StartReceiveEventControl.
            m_Main.StopReceiveEventControl();

            // Removing a handler that is not currently attached is a no-op for C# events, so these
            // -= lines do not throw when Start was never called. Each line removes only one
            // subscription, so after a doubled Start a single Stop leaves one copy of every
            // handler attached.
            m_Main.EventAuthenticate -= OnEventAuthenticate;
            m_Main.EventGetControlData -= OnEventGetControlData;
            m_Main.EventGetData -= OnEventGetData;
            m_Main.EventGetScreen -= OnEventGetScreen;
            m_Main.EventConfirmConnect -= OnEventConfirmConnect;
            m_Main.EventGetFunctionLimitation -= OnEventGetFunctionLimitation;
            m_Main.EventGetCounterTicket -= OnEventGetCounterTicket;
            m_Main.EventReturnCounterTicket -= OnEventReturnCounterTicket;
            m_Main.EventNotifyCounter -= OnEventNotifyCounter;
            m_Main.EventNotifyCloseScreen -= OnEventNotifyCloseScreen;
            m_Main.EventSetDefaultApplication -= OnEventSetDefaultApplication;
            m_Main.EventGetUserConfiguration -= OnEventGetUserConfiguration;
            m_Main.EventSetMyPanelInfo -= OnEventSetMyPanelInfo;
            m_Main.EventNotifyLogout -= OnEventNotifyLogout;
            m_Main.EventGetAccountMap -= OnEventGetAccountMap;
            m_Main.EventNotifyScreenData -= OnEventNotifyScreenData;
            m_Main.EventAuthenticationStatus -= OnEventAuthenticationStatus;
            m_Main.EventLogoutNotification -= OnEventLogoutNotification;
            m_Main.EventNotifySMBFBInfo -= OnEventNotifySMBFBInfo;
        }

        #region EventHandler

        #region Authenticate

        /// <summary>
        /// Handles an authentication request. It is the only request handler that also carries the
        /// file stream from the incoming request over to the SDK request.
        /// </summary>
        private void OnEventAuthenticate(object sender, MessageAuth4_10Library.DevExtAuthenticateEventArgs e)
        {
            // sendArgs is the SDK-side argument object handed to the base class. Its Response is
            // read back after the base call returns, so whatever the application leaves there
            // becomes the reply.
            AuthenticateEventArgs sendArgs = new AuthenticateEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            // The request's version is copied field by field into a new SDK FunctionVersion. The
            // application therefore sees the version the request declared, not the device setting
            // that is written into the reply.
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            // The version copies above run before this try block. An exception while reading
            // e.Request or its FunctionVersion is therefore not caught here and skips both the
            // NACK reply and the finally stamping.
            try
            {
                // Converts the library request into the SDK interface request type that the base
                // class and the application work with.
                sendArgs.Request = EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // Assigned after conversion, so the FileStream value from the incoming request
                // replaces whatever the converter may have put in that property.
                sendArgs.Request.FileStream = e.Request.FileStream;
                // Dispatches to the base class with this object as sender. The application's
                // answer is expected in sendArgs.Response by the time the call returns.
                base.OnEventAuthenticate(this, sendArgs);
                // Converts the SDK response back into the library message type. The
                // FunctionVersion this produces is overwritten in the finally block.
                e.Response = EventAuthenticateParameter.ToResMessage(sendArgs.Response);
                // If the application's result has ResultInfo "2", its ErrorInfo.Code is forced to
                // "1". When ErrorInfo is null at that point, the resulting exception falls into
                // the catch below and the reply becomes the generic NACK instead.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Any failure in conversion, dispatch, back-conversion or result checking discards
                // the partial reply and starts over from a fresh, empty response object.
                e.Response = new MessageAuth4_10Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                // The detail text names the event, so the NACK description reveals which handler
                // failed. Here the caller's text is the fixed prefix joined with ":Authenticate
                // Event".
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":Authenticate Event");
                // Only the exception message is logged here. The report handlers further down log
                // more: the source, the declaring type and the method name as well.
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs on both the success and the exception path. Every reply therefore carries
                // the function version configured in m_Main's device communication setting,
                // whatever the request or the application supplied.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region GetControlData

        /// <summary>
        /// Follows the same request flow as OnEventAuthenticate, for GetControlData and without the
        /// file stream step.
        /// </summary>
        private void OnEventGetControlData(object sender, MessageAuth4_10Library.DevExtGetControlDataEventArgs e)
        {
            GetControlDataEventArgs sendArgs = new GetControlDataEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion sits inside the try block. A converter that throws on a malformed
                // request therefore produces a NACK reply instead of letting the exception escape
                // into the manager's event invocation.
                sendArgs.Request = EventGetControlDataParameter.ToReqSdkIF(e.Request);
                base.OnEventGetControlData(this, sendArgs);
                e.Response = EventGetControlDataParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // The replacement reply must be this event's own library response class, because
                // e.Response is typed per event; each handler builds its matching DevResExt type.
                e.Response = new MessageAuth4_10Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":GetControlData Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region GetData

        /// <summary>
        /// Handles GetData with the same request/response round trip. Nothing specific to this
        /// event is added beyond its own pair of converters.
        /// </summary>
        private void OnEventGetData(object sender, MessageAuth4_10Library.DevExtGetDataEventArgs e)
        {
            GetDataEventArgs sendArgs = new GetDataEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventGetDataParameter.ToReqSdkIF(e.Request);
                // If the application handler throws, control jumps straight to the catch.
                // sendArgs.Response is never converted, and the reply is built entirely from
                // GetNackResultByApplicationError.
                base.OnEventGetData(this, sendArgs);
                e.Response = EventGetDataParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtGetDataNS.DevResExtGetData();
                // Worked case: if the back-conversion throws, the reply has ResultInfo "2",
                // ErrorInfo.Code "1", and a description whose [Detail] part ends in ":GetData
                // Event".
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":GetData Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region GetScreen

        /// <summary>
        /// Handles GetScreen using the shared request/response pattern and its own converter pair.
        /// </summary>
        private void OnEventGetScreen(object sender, MessageAuth4_10Library.DevExtGetScreenEventArgs e)
        {
            GetScreenEventArgs sendArgs = new GetScreenEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventGetScreenParameter.ToReqSdkIF(e.Request);
                base.OnEventGetScreen(this, sendArgs);
                // The reply is whatever the converter makes of sendArgs.Response. The result check
                // on the next line then runs on that converted object, not on the SDK object.
                e.Response = EventGetScreenParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":GetScreen Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region ConfirmConnect

        /// <summary>
        /// Handles ConfirmConnect using the shared request/response pattern. The reply is always
        /// stamped with the device-side version in finally.
        /// </summary>
        private void OnEventConfirmConnect(object sender, MessageAuth4_10Library.DevExtConfirmConnectEventArgs e)
        {
            ConfirmConnectEventArgs sendArgs = new ConfirmConnectEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventConfirmConnectParameter.ToReqSdkIF(e.Request);
                base.OnEventConfirmConnect(this, sendArgs);
                // If the back-conversion succeeds but yields a null response, the result check on
                // the next line throws and the catch substitutes the generic NACK. The finally
                // block still stamps whichever response object ends up in e.Response.
                e.Response = EventConfirmConnectParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":ConfirmConnect Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region GetFunctionLimitation

        /// <summary>
        /// Handles GetFunctionLimitation with the shared request/response pattern, using
        /// EventGetFunctionLimitationParameter for both directions.
        /// </summary>
        private void OnEventGetFunctionLimitation(
                 object sender,
                 MessageAuth4_10Library.DevExtGetFunctionLimitationEventArgs e)
        {
            GetFunctionLimitationEventArgs sendArgs = new GetFunctionLimitationEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);
                base.OnEventGetFunctionLimitation(this, sendArgs);
                e.Response = EventGetFunctionLimitationParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":GetFunctionLimitation Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region GetCounterTicket

        /// <summary>
        /// Handles GetCounterTicket with the shared request/response pattern. The paired
        /// ReturnCounterTicket event is handled separately below.
        /// </summary>
        private void OnEventGetCounterTicket(
                         object sender,
                         MessageAuth4_10Library.DevExtGetCounterTicketEventArgs e)
        {
            GetCounterTicketEventArgs sendArgs = new GetCounterTicketEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Uses the GetCounterTicket converter pair. Swapping in another event's converter
                // would not compile here, because sendArgs.Request and e.Response are typed per
                // event.
                sendArgs.Request = EventGetCounterTicketParameter.ToReqSdkIF(e.Request);
                base.OnEventGetCounterTicket(this, sendArgs);
                e.Response = EventGetCounterTicketParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":GetCounterTicket Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region ReturnCounterTicket

        /// <summary>
        /// Handles ReturnCounterTicket with the shared request/response pattern and its own
        /// converter pair.
        /// </summary>
        private void OnEventReturnCounterTicket(
                         object sender,
                         MessageAuth4_10Library.DevExtReturnCounterTicketEventArgs e)
        {
            ReturnCounterTicketEventArgs sendArgs = new ReturnCounterTicketEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);
                base.OnEventReturnCounterTicket(this, sendArgs);
                e.Response = EventReturnCounterTicketParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":ReturnCounterTicket Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region NotifyCounter

        /// <summary>
        /// Despite the Notify prefix, this event carries a Request and expects a Response, so it
        /// gets a reply and NACK handling. NotifyCloseScreen, by contrast, takes a Report and sends
        /// nothing back.
        /// </summary>
        private void OnEventNotifyCounter(
                         object sender,
                         MessageAuth4_10Library.DevExtNotifyCounterEventArgs e)
        {
            NotifyCounterEventArgs sendArgs = new NotifyCounterEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventNotifyCounterParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyCounter(this, sendArgs);
                e.Response = EventNotifyCounterParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":NotifyCounter Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region NotifyCloseScreen

        /// <summary>
        /// Report-style handler. The version is copied from e.Report rather than e.Request, there
        /// is no response to build, and so there is no finally step and no NACK.
        /// </summary>
        private void OnEventNotifyCloseScreen(
                         object sender,
                         MessageAuth4_10Library.DevExtNotifyCloseScreenEventArgs e)
        {
            NotifyCloseScreenEventArgs sendArgs = new NotifyCloseScreenEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // The report converter keeps the ToReqSdkIF name used by the request converters,
                // but its result goes into sendArgs.Report.
                sendArgs.Report = EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);
                // Anything the application leaves in sendArgs after this call is ignored; the
                // handler returns as soon as the base call completes.
                base.OnEventNotifyCloseScreen(this, sendArgs);
            }
            catch (Exception ex)
            {
                // The exception is logged and then swallowed, so the manager's event invocation
                // carries on as if the report had been handled. The log text lists the message,
                // the source, and the declaring type and name of the method that threw.
                CommonLibrary.Logging.SDKTrace.Fatal(
                             string.Format("Application exception occurred:\\"
                                           + "Message: {0}\\"
                                           + "Source : {1}\\"
                                           + "Type   : {2}\\"
                                           + "Name   : {3}",
                                           ex.Message,
                                           ex.Source,
                                           ex.TargetSite.DeclaringType.FullName,
                                           ex.TargetSite.Name),
                             m_MFPLogInfo);
            }
        }

        #endregion

        #region SetDefaultApplication

        /// <summary>
        /// Handles SetDefaultApplication with the shared request/response pattern.
        /// </summary>
        private void OnEventSetDefaultApplication(
                         object sender,
                         MessageAuth4_10Library.DevExtSetDefaultApplicationEventArgs e)
        {
            SetDefaultApplicationEventArgs sendArgs = new SetDefaultApplicationEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);
                base.OnEventSetDefaultApplication(this, sendArgs);
                e.Response = EventSetDefaultApplicationParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":SetDefaultApplication Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region GetUserConfiguration

        /// <summary>
        /// Handles GetUserConfiguration with the shared request/response pattern. The application's
        /// configuration answer reaches the reply only through
        /// EventGetUserConfigurationParameter.ToResMessage.
        /// </summary>
        private void OnEventGetUserConfiguration(
                         object sender,
                         MessageAuth4_10Library.DevExtGetUserConfigurationEventArgs e)
        {
            GetUserConfigurationEventArgs sendArgs = new GetUserConfigurationEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);
                base.OnEventGetUserConfiguration(this, sendArgs);
                e.Response = EventGetUserConfigurationParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":GetUserConfiguration Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region SetMyPanelInfo

        /// <summary>
        /// Handles SetMyPanelInfo with the shared request/response pattern.
        /// </summary>
        private void OnEventSetMyPanelInfo(
                         object sender,
                         MessageAuth4_10Library.DevExtSetMyPanelInfoEventArgs e)
        {
            SetMyPanelInfoEventArgs sendArgs = new SetMyPanelInfoEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);
                base.OnEventSetMyPanelInfo(this, sendArgs);
                e.Response = EventSetMyPanelInfoParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":SetMyPanelInfo Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region NotifyLogout

        /// <summary>
        /// Uses Request and Response, unlike OnEventLogoutNotification, which takes a Report. The
        /// two are distinct events wired to distinct base methods.
        /// </summary>
        private void OnEventNotifyLogout(
                         object sender,
                         MessageAuth4_10Library.DevExtNotifyLogoutEventArgs e)
        {
            NotifyLogoutEventArgs sendArgs = new NotifyLogoutEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventNotifyLogoutParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyLogout(this, sendArgs);
                e.Response = EventNotifyLogoutParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":NotifyLogout Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region GetAccountMap

        /// <summary>
        /// Handles GetAccountMap with the shared request/response pattern.
        /// </summary>
        private void OnEventGetAccountMap(
                         object sender,
                         MessageAuth4_10Library.DevExtGetAccountMapEventArgs e)
        {
            GetAccountMapEventArgs sendArgs = new GetAccountMapEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventGetAccountMapParameter.ToReqSdkIF(e.Request);
                base.OnEventGetAccountMap(this, sendArgs);
                e.Response = EventGetAccountMapParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":GetAccountMap Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region NotifyScreenData

        /// <summary>
        /// Notification by name but handled as a request with a reply, so the application's result
        /// goes through the same NACK normalisation as the other request handlers.
        /// </summary>
        private void OnEventNotifyScreenData(
                         object sender,
                         MessageAuth4_10Library.DevExtNotifyScreenDataEventArgs e)
        {
            NotifyScreenDataEventArgs sendArgs = new NotifyScreenDataEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                sendArgs.Request = EventNotifyScreenDataParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyScreenData(this, sendArgs);
                e.Response = EventNotifyScreenDataParameter.ToResMessage(sendArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuth4_10Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\" + ":NotifyScreenData Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        #endregion

        #region AuthenticationStatus

        /// <summary>
        /// Report-style handler for authentication status. It sends no reply, and failures are only
        /// logged.
        /// </summary>
        private void OnEventAuthenticationStatus(
                         object sender,
                         MessageAuth4_10Library.DevExtAuthenticationStatusEventArgs e)
        {
            AuthenticationStatusEventArgs sendArgs = new AuthenticationStatusEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // A conversion failure here skips the base call entirely, so the application never
                // sees this report; the failure is recorded only in the log.
                sendArgs.Report = EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);
                base.OnEventAuthenticationStatus(this, sendArgs);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(
                             string.Format("Application exception occurred:\\"
                                           + "Message: {0}\\"
                                           + "Source : {1}\\"
                                           + "Type   : {2}\\"
                                           + "Name   : {3}",
                                           ex.Message,
                                           ex.Source,
                                           ex.TargetSite.DeclaringType.FullName,
                                           ex.TargetSite.Name),
                             m_MFPLogInfo);
            }
        }

        #endregion

        #region LogoutNotification

        /// <summary>
        /// Report-style handler for logout notifications. It is separate from OnEventNotifyLogout,
        /// which answers with a response.
        /// </summary>
        private void OnEventLogoutNotification(
                         object sender,
                         MessageAuth4_10Library.DevExtLogoutNotificationEventArgs e)
        {
            LogoutNotificationEventArgs sendArgs = new LogoutNotificationEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                sendArgs.Report = EventLogoutNotificationParameter.ToReqSdkIF(e.Report);
                base.OnEventLogoutNotification(this, sendArgs);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(
                             string.Format("Application exception occurred:\\"
                                           + "Message: {0}\\"
                                           + "Source : {1}\\"
                                           + "Type   : {2}\\"
                                           + "Name   : {3}",
                                           ex.Message,
                                           ex.Source,
                                           ex.TargetSite.DeclaringType.FullName,
                                           ex.TargetSite.Name),
                             m_MFPLogInfo);
            }
        }

        #endregion

        #region NotifySMBFBInfo

        /// <summary>
        /// Report-style handler for the NotifySMBFBInfo event. It follows the same convert,
        /// dispatch and log-on-failure steps as the other report handlers.
        /// </summary>
        private void OnEventNotifySMBFBInfo(object sender, MessageAuth4_10Library.DevExtNotifySMBFBInfoEventArgs e)
        {
            NotifySMBFBInfoEventArgs sendArgs = new NotifySMBFBInfoEventArgs();
            sendArgs.IPAddress = e.IPAddress;
            sendArgs.FunctionVersion = new FunctionVersion();
            sendArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            sendArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            sendArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            sendArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                sendArgs.Report = EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);
                base.OnEventNotifySMBFBInfo(this, sendArgs);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(
                             string.Format("Application exception occurred:\\"
                                           + "Message: {0}\\"
                                           + "Source : {1}\\"
                                           + "Type   : {2}\\"
                                           + "Name   : {3}",
                                           ex.Message,
                                           ex.Source,
                                           ex.TargetSite.DeclaringType.FullName,
                                           ex.TargetSite.Name),
                             m_MFPLogInfo);
            }
        }

        #endregion

        /// <summary>
        /// Builds the reply result used when a request handler fails: ResultInfo "2" with
        /// ErrorInfo.Code "1". That is the same pairing CheckNackResultByApplication enforces, so
        /// results built here need no second check.
        /// </summary>
        protected Result GetNackResultByApplicationError(string description)
        {
            Result result = new Result();
            result.ResultInfo = "2";
            result.ErrorInfo = new ErrorInfo();
            result.ErrorInfo.Code = "1";
            // The description is fixed text, then a [Detail] marker, then the caller's text. Each
            // doubled backslash in these regular C# literals yields one literal backslash
            // character in the final string.
            result.ErrorInfo.Description = "Application Error\\" + "\\"
                                            + "Please try again later,\\or contact a system administrator.\\"
                                            + "\\[Detail]\\" + description;
            return result;
        }

        /// <summary>
        /// Normalises an application result: a ResultInfo of exactly "2" forces ErrorInfo.Code to
        /// "1", and any other ResultInfo passes through untouched. For example, ResultInfo "2" with
        /// Code "5" comes back with Code "1".
        /// </summary>
        protected Result CheckNackResultByApplication(Result result)
        {
            // Uses an exact, case-sensitive string comparison, so a value such as " 2" is not
            // treated as "2". A null result, or a null ErrorInfo when the value is "2", throws
            // here; in the request handlers that exception becomes the generic NACK.
            if (result.ResultInfo == "2")
            {
                result.ErrorInfo.Code = "1";
            }
            // Returns the same object it was given, modified in place rather than copied.
            return result;
        }

        #endregion


        /// <summary>
        /// Exposes the device-side function version from m_Main's setting as the SDK
        /// FunctionVersion type used by the base class.
        /// </summary>
        public override FunctionVersion FunctionVersion
        {
            get
            {
                // A new object is built on every read. Changing the returned instance's properties
                // therefore does not alter the setting held by m_Main, and two reads return
                // different instances.
                FunctionVersion functionVersion = new FunctionVersion();
                functionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                functionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                functionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                functionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                return functionVersion;
            }
        }

    }

}
