/*
 * Forwards device events raised by a MessageAuthBrowser4_11Library.MainControlManager to the
 * SDK-level OnEvent methods of DevReqManager, translating each message between the device
 * library's types and the SDK's types. StartReceiveEventControl starts reception on the manager
 * and attaches one private handler per device event, and StopReceiveEventControl stops reception
 * and detaches the same set. A request handler copies the IP address and function version into new
 * SDK event arguments, converts the request with its Convert class, and calls the base method. It
 * then converts the application's response back and normalizes its Nack code; if any of these
 * steps throws, it answers with a generic Nack instead. Report handlers follow the same path but
 * send nothing back. Every response leaves with the function version taken from the manager's
 * device communication setting, not the one in the request.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Receive
{
    /// <summary>
    /// Its only field is m_Main. Device events reach this class only between a start call and the
    /// matching stop call, and they are passed on to the application through the base class's
    /// OnEvent methods.
    /// </summary>
    internal class Receive : DevReqManager
    {
        // member
        private MessageAuthBrowser4_11Library.MainControlManager m_Main;

        // constructor
        public Receive(MessageAuthBrowser4_11Library.MainControlManager main)
        {
            // The manager is the source of every device event handled here and of the function
            // version stamped on responses. A null manager makes the start and stop methods, every
            // response handler and the FunctionVersion property throw a NullReferenceException.
            m_Main = main;
        }

        /// <summary>
        /// Event transmission receipt start
        /// </summary>
        public override void StartReceiveEventControl(Boolean isCreateCache)
        {
            // Reception is started on the manager before any handler is attached, so an event the
            // manager raises before the attachments below complete is not routed through this
            // class.
            m_Main.StartReceiveEventControl(isCreateCache);

            // Each += adds a delegate bound to this instance. Calling this method again without
            // StopReceiveEventControl attaches every handler a second time, and each device event
            // then runs through its handler twice, with the second run overwriting e.Response.
            m_Main.EventAuthenticate += new MessageAuthBrowser4_11Library.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new MessageAuthBrowser4_11Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new MessageAuthBrowser4_11Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new MessageAuthBrowser4_11Library.GetScreenEventHandler(OnEventGetScreen);
            // The cost-center reset screen is subscribed next to the other request events,
            // although its handler is defined after the logout and account-map handlers.
            m_Main.EventGetCostCenterResetScreen += new MessageAuthBrowser4_11Library.GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);
            m_Main.EventConfirmConnect += new MessageAuthBrowser4_11Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new MessageAuthBrowser4_11Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new MessageAuthBrowser4_11Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new MessageAuthBrowser4_11Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new MessageAuthBrowser4_11Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            // The close-screen handler takes a report rather than a request and sets no response.
            // The same holds for the four handlers attached at the end of this list.
            m_Main.EventNotifyCloseScreen += new MessageAuthBrowser4_11Library.NotifyCloseScreenEventHandler(this.OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new MessageAuthBrowser4_11Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new MessageAuthBrowser4_11Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new MessageAuthBrowser4_11Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new MessageAuthBrowser4_11Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new MessageAuthBrowser4_11Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            // The last four subscriptions are report events. Their handlers log a failure instead
            // of returning a Nack, because there is no response to carry one.
            m_Main.EventAuthenticationStatus += new MessageAuthBrowser4_11Library.AuthenticationStatusEventHandler(this.OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new MessageAuthBrowser4_11Library.LogoutNotificationEventHandler(this.OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new MessageAuthBrowser4_11Library.NotifySMBFBInfoEventHandler(this.OnEventNotifySMBFBInfo);
            m_Main.EventNotifyCostCenterResettingResult += new MessageAuthBrowser4_11Library.NotifyCostCenterResettingResultEventHandler(this.OnEventNotifyCostCenterResettingResult);


        }

        /// <summary>
        /// Event transmission receipt start
        /// </summary>	
        public override void StartReceiveEventControl()
        {
            // Passes false for isCreateCache and otherwise behaves exactly like the overload,
            // including starting reception before attaching handlers.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// Event transmission reception stop
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // Reception is stopped first and the handlers are detached afterwards, so an event the
            // manager raises between the two steps can still reach these handlers.
            m_Main.StopReceiveEventControl();

            // A newly constructed delegate can be used for removal because C# delegate equality
            // compares target and method, so it matches the one added at start. Removing a
            // delegate that was never added has no effect, and after two start calls one stop
            // leaves one copy of each handler attached.
            m_Main.EventAuthenticate -= new MessageAuthBrowser4_11Library.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData -= new MessageAuthBrowser4_11Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData -= new MessageAuthBrowser4_11Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen -= new MessageAuthBrowser4_11Library.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventGetCostCenterResetScreen -= new MessageAuthBrowser4_11Library.GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);
            m_Main.EventConfirmConnect -= new MessageAuthBrowser4_11Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new MessageAuthBrowser4_11Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new MessageAuthBrowser4_11Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new MessageAuthBrowser4_11Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new MessageAuthBrowser4_11Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen -= new MessageAuthBrowser4_11Library.NotifyCloseScreenEventHandler(this.OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new MessageAuthBrowser4_11Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new MessageAuthBrowser4_11Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new MessageAuthBrowser4_11Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new MessageAuthBrowser4_11Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new MessageAuthBrowser4_11Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventAuthenticationStatus -= new MessageAuthBrowser4_11Library.AuthenticationStatusEventHandler(this.OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new MessageAuthBrowser4_11Library.LogoutNotificationEventHandler(this.OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo -= new MessageAuthBrowser4_11Library.NotifySMBFBInfoEventHandler(this.OnEventNotifySMBFBInfo);
            m_Main.EventNotifyCostCenterResettingResult -= new MessageAuthBrowser4_11Library.NotifyCostCenterResettingResultEventHandler(this.OnEventNotifyCostCenterResettingResult);

        }

        #region OnEvent Event Handler

        // Authenticate
        private void OnEventAuthenticate(object sender, MessageAuthBrowser4_11Library.DevExtAuthenticateEventArgs e)
        {
            // Follows the pattern that all response-returning handlers here share: build SDK args,
            // call the base handler, convert its response back, and answer with a Nack if anything
            // in that chain throws.
            AuthenticateEventArgs setArgs = new AuthenticateEventArgs();

            setArgs.IPAddress = e.IPAddress;
            // A new SDK-side FunctionVersion is filled field by field from the device message's
            // version. These copies sit outside the try, so an exception here (for example a null
            // e.Request) leaves the handler without setting a response.
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // After conversion, the FileStream is assigned directly onto the converted
                // request, so the application receives the same FileStream value the device
                // message carries, whatever the converter does with it.
                setArgs.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);

                // for "Criteria for big data"
                setArgs.Request.FileStream = e.Request.FileStream;

                // The application's handler runs here with this instance as sender. Whatever it
                // leaves in setArgs.Response is what gets converted next.
                base.OnEventAuthenticate(this, setArgs);

                // The response is rebuilt from the application's SDK-side result. Its
                // FunctionVersion is overwritten in finally, so any version set along this path
                // does not reach the device.
                e.Response = Convert.EventAuthenticateParameter.ToResMessage(setArgs.Response);
                // CheckNackResultByApplication sets ErrorInfo.Code to "1" when ResultInfo is "2".
                // An application Nack therefore carries the same code as the internal-error Nack
                // built in the catch, and other results pass through unchanged.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Any exception from conversion, the application handler or Nack normalization
                // discards a partly built response. A fresh response object replaces it, carrying
                // only the Result set below and the version set in finally.
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                // The detail text names the event, so the message sent to the device shows which
                // handler failed. The exception itself is only logged, not sent.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event");
                // Logs only the exception message, at Fatal level, together with m_MFPLogInfo.
                // Because e.Response was already replaced, the device still gets the Nack even if
                // this call throws, and finally still runs.
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs on both the success and the failure path, so the device always gets the
                // manager's configured function version back, whatever version the request
                // carried.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetControlData
        private void OnEventGetControlData(object sender, MessageAuthBrowser4_11Library.DevExtGetControlDataEventArgs e)
        {
            // Same request pattern as the authentication handler, without the stream copy. The
            // args object is new for each event, so nothing built here carries over between
            // control-data requests.
            GetControlDataEventArgs setArgs = new GetControlDataEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);

                // If the application handler throws, control jumps to the catch. The device gets a
                // Nack instead of a partial result, and the exception does not propagate back to
                // the manager.
                base.OnEventGetControlData(this, setArgs);

                e.Response = Convert.EventGetControlDataParameter.ToResMessage(setArgs.Response);
                // Worked case: an application Response with ResultInfo "2" and ErrorInfo.Code "7"
                // leaves with Code "1". A Response whose ResultInfo is any other value keeps
                // whatever code it had.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Replaces whatever version the converted response carried with the configured
                // one.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetData
        private void OnEventGetData(object sender, MessageAuthBrowser4_11Library.DevExtGetDataEventArgs e)
        {
            // The IP address is passed through unchanged, so the application receives the address
            // the device event reported.
            GetDataEventArgs setArgs = new GetDataEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);

                base.OnEventGetData(this, setArgs);

                // ToResMessage also sits inside the try, so if converting the application's
                // response throws, the device still receives a Nack message of the right type.
                e.Response = Convert.EventGetDataParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.DevResExtGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event");
                // Failure handling is identical to the other request handlers. Only the detail
                // text and the response type differ.
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetScreen
        private void OnEventGetScreen(object sender, MessageAuthBrowser4_11Library.DevExtGetScreenEventArgs e)
        {
            // Trace: a screen request whose FunctionVersion has Major 3 reaches the application
            // with Major 3. The response nevertheless goes back with the Major of the manager's
            // configured version.
            GetScreenEventArgs setArgs = new GetScreenEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);

                // The base method receives this instance as sender. The device-side sender
                // argument is not passed on.
                base.OnEventGetScreen(this, setArgs);

                e.Response = Convert.EventGetScreenParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // The fallback is an empty screen response whose Result and FunctionVersion are
                // the only values set by this handler.
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // ConfirmConnect
        private void OnEventConfirmConnect(object sender, MessageAuthBrowser4_11Library.DevExtConfirmConnectEventArgs e)
        {
            // Connection-confirmation requests use the same translation and error path. A thrown
            // exception produces the internal-error Nack, not a missing reply.
            ConfirmConnectEventArgs setArgs = new ConfirmConnectEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);

                // Whether the connection is confirmed is decided only by what the application puts
                // into setArgs.Response. This handler adds nothing beyond normalizing a Nack code.
                base.OnEventConfirmConnect(this, setArgs);

                e.Response = Convert.EventConfirmConnectParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetFunctionLimitation
        private void OnEventGetFunctionLimitation(object sender, MessageAuthBrowser4_11Library.DevExtGetFunctionLimitationEventArgs e)
        {
            // Function-limitation requests follow the shared pattern. The request's version is
            // copied before the try, and the reply's version is set in finally.
            GetFunctionLimitationEventArgs setArgs = new GetFunctionLimitationEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);

                base.OnEventGetFunctionLimitation(this, setArgs);

                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(setArgs.Response);
                // Applied to the converted message Result, not to the SDK-side Response, so the
                // application's own object is not changed by the normalization.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetCounterTicket
        private void OnEventGetCounterTicket(object sender, MessageAuthBrowser4_11Library.DevExtGetCounterTicketEventArgs e)
        {
            // Counter-ticket requests follow the shared pattern. Ticket data travels only through
            // the Convert class in both directions.
            GetCounterTicketEventArgs setArgs = new GetCounterTicketEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);

                base.OnEventGetCounterTicket(this, setArgs);

                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(setArgs.Response);
                // Must run after ToResMessage, because it reads e.Response.Result. If the
                // converted Result is null, this throws and the catch replaces the response with
                // the internal-error Nack.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // ReturnCounterTicket
        private void OnEventReturnCounterTicket(object sender, MessageAuthBrowser4_11Library.DevExtReturnCounterTicketEventArgs e)
        {
            // Returning a counter ticket is answered like any other request. The device gets
            // either the application's converted response or the internal-error Nack.
            ReturnCounterTicketEventArgs setArgs = new ReturnCounterTicketEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);

                base.OnEventReturnCounterTicket(this, setArgs);

                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(setArgs.Response);
                // A non-Nack result is returned as is, so an application success reaches the
                // device without any change to its code.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // NotifyCounter
        private void OnEventNotifyCounter(object sender, MessageAuthBrowser4_11Library.DevExtNotifyCounterEventArgs e)
        {
            // Counter notification is a request with a response here, unlike the report-only
            // notifications further down, so failures are answered with a Nack.
            NotifyCounterEventArgs setArgs = new NotifyCounterEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);

                base.OnEventNotifyCounter(this, setArgs);

                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Same version stamping as the other response handlers.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// NotifyCloseScreen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventNotifyCloseScreen(object sender, MessageAuthBrowser4_11Library.DevExtNotifyCloseScreenEventArgs e)
        {
            // Handles a report: the device event carries e.Report instead of e.Request, and
            // nothing is set back on e. There is therefore no response to receive a function
            // version.
            NotifyCloseScreenEventArgs setArgs = new NotifyCloseScreenEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // Conversion and the application call share one try, so a failure in either ends
                // the handler the same way.
                setArgs.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);

                base.OnEventNotifyCloseScreen(this, setArgs);
            }
            catch (Exception)
            {
                // Any exception from conversion or the application ends the handler here with
                // nothing logged and nothing sent back. The other report handlers log the
                // exception instead.
                return;
            }
        }

        // SetDefaultApplication
        private void OnEventSetDefaultApplication(object sender, MessageAuthBrowser4_11Library.DevExtSetDefaultApplicationEventArgs e)
        {
            // Setting the default application is answered with a converted response or the
            // internal-error Nack, following the shared request pattern.
            SetDefaultApplicationEventArgs setArgs = new SetDefaultApplicationEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);

                // The application sees the converted request and its own copy of the function
                // version. Changing setArgs.FunctionVersion does not affect e.Request.
                base.OnEventSetDefaultApplication(this, setArgs);

                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetUserConfiguration
        private void OnEventGetUserConfiguration(object sender, MessageAuthBrowser4_11Library.DevExtGetUserConfigurationEventArgs e)
        {
            // User-configuration requests follow the shared pattern, and the reply's version is
            // set only in finally.
            GetUserConfigurationEventArgs setArgs = new GetUserConfigurationEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);

                base.OnEventGetUserConfiguration(this, setArgs);

                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(setArgs.Response);
                // Normalization runs on whatever Result the converter produced. When ResultInfo is
                // "2", it assumes ErrorInfo is present, and if ErrorInfo is null the catch below
                // handles the resulting exception.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // SetMyPanelInfo
        private void OnEventSetMyPanelInfo(object sender, MessageAuthBrowser4_11Library.DevExtSetMyPanelInfoEventArgs e)
        {
            // Panel-information requests follow the shared pattern.
            SetMyPanelInfoEventArgs setArgs = new SetMyPanelInfoEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);

                // Anything the application handler leaves unset in setArgs.Response is passed to
                // ToResMessage as it is.
                base.OnEventSetMyPanelInfo(this, setArgs);

                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // NotifyLogout
        private void OnEventNotifyLogout(object sender, MessageAuthBrowser4_11Library.DevExtNotifyLogoutEventArgs e)
        {
            // Unlike OnEventLogoutNotification, which handles a report, this logout event expects
            // a response and goes through the full Nack handling.
            NotifyLogoutEventArgs setArgs = new NotifyLogoutEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);

                base.OnEventNotifyLogout(this, setArgs);

                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(setArgs.Response);
                // An application that rejects the logout with ResultInfo "2" has its error code
                // forced to "1" before the reply is sent.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetAccountMap
        private void OnEventGetAccountMap(object sender, MessageAuthBrowser4_11Library.DevExtGetAccountMapEventArgs e)
        {
            // Account-map requests follow the shared pattern. The converters alone decide how map
            // entries are translated in each direction.
            GetAccountMapEventArgs setArgs = new GetAccountMapEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);

                base.OnEventGetAccountMap(this, setArgs);

                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        // GetCostCenterResetScreen
        private void OnEventGetCostCenterResetScreen(object sender, MessageAuthBrowser4_11Library.DevExtGetCostCenterResetScreenEventArgs e)
        {
            // Cost-center reset screen requests follow the shared pattern. This handler is
            // subscribed next to the screen request, and the version in its reply comes from the
            // manager, as for all other responses.
            GetCostCenterResetScreenEventArgs setArgs = new GetCostCenterResetScreenEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                setArgs.Request = Convert.EventGetCostCenterResetScreenParameter.ToReqSdkIF(e.Request);
                // The conversion, the application call and the response conversion run back to
                // back inside one try, so any of them failing leads to the same Nack.
                base.OnEventGetCostCenterResetScreen(this, setArgs);
                e.Response = Convert.EventGetCostCenterResetScreenParameter.ToResMessage(setArgs.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_11Library.IF.DevResExtGetCostCenterResetScreenNS.DevResExtGetCostCenterResetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCostCenterResetScreen Event");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Overwrites the version on both the application's response and the fallback Nack.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }

        }

        //Notify the Authentication Condition Event
        void OnEventAuthenticationStatus(object sender, MessageAuthBrowser4_11Library.DevExtAuthenticationStatusEventArgs e)
        {
            // Authentication-status reports have no response object, so a failure can only be
            // logged.
            AuthenticationStatusEventArgs setArgs = new AuthenticationStatusEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                setArgs.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);

                // Anything the application does here is final. No result flows back to the device
                // from this handler.
                base.OnEventAuthenticationStatus(this, setArgs);
            }
            catch (Exception appex)
            {
                // The log line records the exception message, its Source, and the full name of the
                // type that declares the throwing method, followed by that method's name, both
                // taken from TargetSite.
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}"
                                                                 , appex.Message
                                                                 , appex.Source
                                                                 , appex.TargetSite.DeclaringType.FullName
                                                                 , appex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        //Notify the Logout Event
        void OnEventLogoutNotification(object sender, MessageAuthBrowser4_11Library.DevExtLogoutNotificationEventArgs e)
        {
            // Logout notifications are reports. This handler forwards them and returns nothing, in
            // contrast to the request-style logout handler above.
            LogoutNotificationEventArgs setArgs = new LogoutNotificationEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // The converter result is stored on Report, mirroring the device event's property
                // name, rather than on Request.
                setArgs.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);

                base.OnEventLogoutNotification(this, setArgs);
            }
            catch (Exception appex)
            {
                // The same detailed log format as the authentication-status handler, naming the
                // throwing method's type and name.
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}"
                                                                 , appex.Message
                                                                 , appex.Source
                                                                 , appex.TargetSite.DeclaringType.FullName
                                                                 , appex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        //Notify the SMB/FB Information Event
        void OnEventNotifySMBFBInfo(object sender, MessageAuthBrowser4_11Library.DevExtNotifySMBFBInfoEventArgs e)
        {
            // SMB/FB information reports are converted and forwarded. The device receives nothing
            // back from this handler.
            NotifySMBFBInfoEventArgs setArgs = new NotifySMBFBInfoEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                setArgs.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);

                // An exception from the application handler is caught here and does not propagate
                // back to the manager raising the event.
                base.OnEventNotifySMBFBInfo(this, setArgs);
            }
            catch (Exception appex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}"
                                                                 , appex.Message
                                                                 , appex.Source
                                                                 , appex.TargetSite.DeclaringType.FullName
                                                                 , appex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        //Notify the Cost Center Resetting Result Event
        void OnEventNotifyCostCenterResettingResult(object sender, MessageAuthBrowser4_11Library.DevExtNotifyCostCenterResettingResultEventArgs e)
        {
            // Cost-center resetting results arrive as reports after a reset. They are forwarded to
            // the application with no reply to the device.
            NotifyCostCenterResettingResultEventArgs setArgs = new NotifyCostCenterResettingResultEventArgs();

            setArgs.IPAddress = e.IPAddress;
            setArgs.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            setArgs.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            setArgs.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            setArgs.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            setArgs.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                setArgs.Report = Convert.EventNotifyCostCenterResettingResultParameter.ToReqSdkIF(e.Report);

                // This is the last report handler. Its catch is the same logging-only path as the
                // other three logging report handlers.
                base.OnEventNotifyCostCenterResettingResult(this, setArgs);
            }
            catch (Exception appex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}"
                                                                 , appex.Message
                                                                 , appex.Source
                                                                 , appex.TargetSite.DeclaringType.FullName
                                                                 , appex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// It returns Nack result of application by specified message.
        /// </summary>
        /// <param name="description">Nack result description</param>
        /// <returns>Nack result</returns>
        protected MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result GetNackResultByApplicationError(string description)
        {
            // Builds a new Result on every call, so a caller that changes it does not affect other
            // responses.
            MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result result = new MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result();
            // ResultInfo "2" is the value CheckNackResultByApplication tests for, so responses
            // built here pass unchanged through that check.
            result.ResultInfo = "2";
            result.ErrorInfo = new MessageAuthBrowser4_11Library.IF.Common.ResultNS.ErrorInfo();
            // Code "1" is the same code CheckNackResultByApplication forces, so internally built
            // Nacks and application Nacks carry one code.
            result.ErrorInfo.Code = "1";
            // The fixed prefix precedes the caller's detail. For example, the GetData handler's
            // message ends with "[Detail]" followed by its own "Internal exception" text. Each
            // doubled backslash in the source becomes one literal backslash in the resulting
            // string.
            result.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;
            return result;
        }

        /// <summary>
        /// It corrects Nack result by application if result is Nack.
        /// </summary>
        /// <param name="result">Result</param>
        /// <returns>Revised Nack result</returns>
        protected MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result CheckNackResultByApplication(MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result result)
        {
            // Only ResultInfo "2" is acted on. A null result, or a "2" result whose ErrorInfo is
            // null, throws here, and in the handlers that exception is caught and turned into the
            // internal-error Nack.
            if (result.ResultInfo == "2")
            {
                result.ErrorInfo.Code = "1";
            }
            // Returns the same object it was given, modified in place, so the handlers' assignment
            // back to e.Response.Result keeps the same reference.
            return result;
        }
        #endregion

        #region Properties

        /// <summary>
        /// function version
        /// </summary>
        public override SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
        {
            get
            {
                // A new SDK-type object is built on every get, so changing the returned value's
                // fields does not alter the manager's setting. Each get reads the setting's
                // current values.
                SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion version = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                version.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                version.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                version.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                version.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                return version;
            }
        }

        #endregion
    }
}
