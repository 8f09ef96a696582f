/*
 * Relays device-side events raised by MessageAuthBrowser4_13Library.MainControlManager into the
 * SDK event arguments handled by the DevReqManager base class. StartReceiveEventControl starts the
 * manager and then attaches one handler to each of its twenty-one events, and
 * StopReceiveEventControl stops the manager and then detaches them. Fifteen handlers follow a
 * request/response path: they copy the sender address and requested function version, convert the
 * device request with an EventXxxParameter.ToReqSdkIF helper, call the matching base handler, and
 * convert args.Response back with ToResMessage. If that path throws, they reply with an empty
 * response whose result is built by GetNackResultByApplicationError, and in every case a finally
 * block stamps the configured function version on the reply. The other six handlers receive a
 * Report, pass it on, and give nothing back to the device.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Receive
{

    /// <summary>Receive class</summary>
    internal class Receive : DevReqManager
    {
        /// <summary>
        /// The one manager every member here depends on: it raises all subscribed events, receives
        /// the start and stop calls, and holds the DeviceCommunicationSetting whose FunctionVersion
        /// is stamped on replies and read by the FunctionVersion property. It is set once in the
        /// constructor and never checked for null, so a null manager fails on the first call that
        /// uses it.
        /// </summary>
        private MessageAuthBrowser4_13Library.MainControlManager m_Main = null;

        /// <summary>Constructor.</summary>
        /// <param name="main">The main control manager.</param>
        public Receive(MessageAuthBrowser4_13Library.MainControlManager main)
        {
            // Only the reference is stored. Nothing is started or subscribed until
            // StartReceiveEventControl runs.
            m_Main = main;
        }

        /// <summary> Starts the receiving event control.</summary>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // The manager is started before any handler is attached, and the cache flag is passed
            // through unchanged. What the flag does is decided inside the manager.
            m_Main.StartReceiveEventControl(isCreateCache);

            // Each += adds another delegate. Calling this method twice without
            // StopReceiveEventControl in between attaches every handler twice, and each device
            // event then reaches the base handler twice. Keep these twenty-one lines matched one
            // for one with the removals in StopReceiveEventControl.
            m_Main.EventAuthenticate += new MessageAuthBrowser4_13Library.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new MessageAuthBrowser4_13Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new MessageAuthBrowser4_13Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new MessageAuthBrowser4_13Library.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventGetCostCenterResetScreen += new MessageAuthBrowser4_13Library.GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);
            m_Main.EventConfirmConnect += new MessageAuthBrowser4_13Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new MessageAuthBrowser4_13Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new MessageAuthBrowser4_13Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new MessageAuthBrowser4_13Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new MessageAuthBrowser4_13Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            // NotifyCloseScreen is wired like a request event, but its handler works on a Report
            // and never sets a response.
            m_Main.EventNotifyCloseScreen += new MessageAuthBrowser4_13Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new MessageAuthBrowser4_13Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new MessageAuthBrowser4_13Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new MessageAuthBrowser4_13Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new MessageAuthBrowser4_13Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new MessageAuthBrowser4_13Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            // The report events start here: this and the four subscriptions below it, like
            // NotifyCloseScreen, have handlers that only pass a Report on and return nothing to
            // the device.
            m_Main.EventAuthenticationStatus += new MessageAuthBrowser4_13Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new MessageAuthBrowser4_13Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new MessageAuthBrowser4_13Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult += new MessageAuthBrowser4_13Library.ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
            m_Main.EventNotifyCostCenterResettingResult += new MessageAuthBrowser4_13Library.NotifyCostCenterResettingResultEventHandler(OnEventNotifyCostCenterResettingResult);
        }

        /// <summary>Starts the receiving event control.</summary>
        public override void StartReceiveEventControl()
        {
            // Starts without requesting a cache, then subscribes through the same code as the flag
            // overload.
            StartReceiveEventControl(false);
        }

        /// <summary>Stops the receiving event control.</summary>
        public override void StopReceiveEventControl()
        {
            // The manager is stopped first and the handlers are detached afterwards. This reverses
            // the start order, in which the manager was started before subscribing.
            m_Main.StopReceiveEventControl();
            // A freshly created delegate still removes the one added in StartReceiveEventControl,
            // because delegate equality compares target and method rather than instance. One -=
            // removes only one copy, so handlers added twice by a repeated start need two stops.
            m_Main.EventAuthenticate -= new MessageAuthBrowser4_13Library.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData -= new MessageAuthBrowser4_13Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData -= new MessageAuthBrowser4_13Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen -= new MessageAuthBrowser4_13Library.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventGetCostCenterResetScreen -= new MessageAuthBrowser4_13Library.GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);
            m_Main.EventConfirmConnect -= new MessageAuthBrowser4_13Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new MessageAuthBrowser4_13Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new MessageAuthBrowser4_13Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new MessageAuthBrowser4_13Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new MessageAuthBrowser4_13Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen -= new MessageAuthBrowser4_13Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new MessageAuthBrowser4_13Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new MessageAuthBrowser4_13Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new MessageAuthBrowser4_13Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new MessageAuthBrowser4_13Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new MessageAuthBrowser4_13Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventAuthenticationStatus -= new MessageAuthBrowser4_13Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new MessageAuthBrowser4_13Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo -= new MessageAuthBrowser4_13Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult -= new MessageAuthBrowser4_13Library.ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
            m_Main.EventNotifyCostCenterResettingResult -= new MessageAuthBrowser4_13Library.NotifyCostCenterResettingResultEventHandler(OnEventNotifyCostCenterResettingResult);
        }

        /// <summary>
        /// Request/response relay for authentication, and the template the other fourteen request
        /// handlers copy. It builds SDK arguments, runs the base handler, converts its answer into
        /// the device reply, and turns any exception into a NACK reply. It is the only handler that
        /// also carries a stream across.
        /// </summary>
        private void OnEventAuthenticate(object sender, MessageAuthBrowser4_13Library.DevExtAuthenticateEventArgs e)
        {
            // A new argument object for each event, so nothing from one device request leaks into
            // the next.
            AuthenticateEventArgs args = new AuthenticateEventArgs();
            args.IPAddress = e.IPAddress;
            // The requested version is copied field by field into a new SDK-side object. The base
            // handler sees what the device asked for, which is kept apart from the configured
            // version later stamped on the reply.
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            // Request conversion, the base handler and reply conversion share one try. A failure
            // in any of the three still ends with a reply assigned to e.Response instead of an
            // exception returning to the manager.
            try
            {
                // Converts the device message into the SDK request shape. Any exception thrown by
                // the conversion helper lands in the catch below.
                args.Request = EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // Set after ToReqSdkIF, so whatever the conversion left in FileStream is
                // overwritten with the incoming request's own stream object.
                args.Request.FileStream = e.Request.FileStream;
                // The sender handed to the base is this Receive instance, not the original
                // manager. Whatever the base leaves in args.Response is converted on the next
                // line.
                base.OnEventAuthenticate(this, args);
                // The converted answer becomes the device reply. The finally block then overwrites
                // its FunctionVersion.
                e.Response = EventAuthenticateParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Any partly built reply is dropped and replaced with a blank response of the
                // device message type. Its only content is the NACK result set next and the
                // version set in finally.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event", "129");

                // Only the exception message is logged, together with the base class's
                // m_MFPLogInfo. The exception type and stack are not written by this call.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs after both the success path and the catch. Every reply therefore carries
                // the version from DeviceCommunicationSetting, not the one the request declared.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Same relay as OnEventAuthenticate without the stream step: EventGetControlDataParameter
        /// converts in both directions, and a failure gives a NACK with code "129".
        /// </summary>
        private void OnEventGetControlData(object sender, MessageAuthBrowser4_13Library.DevExtGetControlDataEventArgs e)
        {
            GetControlDataEventArgs args = new GetControlDataEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                // If this conversion throws, the base handler is skipped and the device still gets
                // the NACK reply built in the catch.
                args.Request = EventGetControlDataParameter.ToReqSdkIF(e.Request);
                base.OnEventGetControlData(this, args);
                e.Response = EventGetControlDataParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank GetControlData reply. The result and version set after this are its only
                // filled fields.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version overwrites whatever ToResMessage produced, so a handler
                // cannot choose the version sent back.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays the GetData request through EventGetDataParameter and OnEventGetData in the base
        /// class.
        /// </summary>
        private void OnEventGetData(object sender, MessageAuthBrowser4_13Library.DevExtGetDataEventArgs e)
        {
            GetDataEventArgs args = new GetDataEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                // The conversion runs inside the try, so a malformed request becomes a NACK rather
                // than an exception in the manager.
                args.Request = EventGetDataParameter.ToReqSdkIF(e.Request);
                base.OnEventGetData(this, args);
                e.Response = EventGetDataParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // On failure the reply is rebuilt from scratch. Fields set on args.Response by the
                // base handler before it threw are not carried over.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtGetDataNS.DevResExtGetData();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays the GetScreen request with the same convert, call base, convert back and
        /// NACK-on-failure sequence.
        /// </summary>
        private void OnEventGetScreen(object sender, MessageAuthBrowser4_13Library.DevExtGetScreenEventArgs e)
        {
            GetScreenEventArgs args = new GetScreenEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                args.Request = EventGetScreenParameter.ToReqSdkIF(e.Request);
                // The base handler fills args.Response, and EventGetScreenParameter.ToResMessage
                // turns it into the device message type.
                base.OnEventGetScreen(this, args);
                e.Response = EventGetScreenParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                e.Response = new  MessageAuthBrowser4_13Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Version stamping happens last, after either the converted reply or the blank
                // NACK reply has been assigned.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays ConfirmConnect. It is structured exactly like the other request handlers, so a
        /// change to the relay pattern has to be repeated here.
        /// </summary>
        private void OnEventConfirmConnect(object sender, MessageAuthBrowser4_13Library.DevExtConfirmConnectEventArgs e)
        {
            ConfirmConnectEventArgs args = new ConfirmConnectEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                // Request conversion for ConfirmConnect. The arguments built above already hold
                // the address and requested version.
                args.Request = EventConfirmConnectParameter.ToReqSdkIF(e.Request);
                base.OnEventConfirmConnect(this, args);
                e.Response = EventConfirmConnectParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank reply type for ConfirmConnect, filled only with the NACK result and the
                // configured version.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }

        }

        /// <summary>
        /// Relays GetFunctionLimitation through EventGetFunctionLimitationParameter and the base
        /// handler of the same name.
        /// </summary>
        private void OnEventGetFunctionLimitation(object sender, MessageAuthBrowser4_13Library.DevExtGetFunctionLimitationEventArgs e)
        {
            GetFunctionLimitationEventArgs args = new GetFunctionLimitationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                args.Request = EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);
                // The base handler runs with this instance as sender and must leave its answer in
                // args.Response for the conversion that follows.
                base.OnEventGetFunctionLimitation(this, args);
                e.Response = EventGetFunctionLimitationParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event", "129");

                // Logged at Fatal level even though the device receives a reply. The failure is
                // reported, not hidden.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays GetCounterTicket; the request and reply types come from the
        /// DevExtGetCounterTicket message classes.
        /// </summary>
        private void OnEventGetCounterTicket(object sender, MessageAuthBrowser4_13Library.DevExtGetCounterTicketEventArgs e)
        {
            GetCounterTicketEventArgs args = new GetCounterTicketEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // Conversion of the ticket request into the SDK interface shape.
                args.Request = EventGetCounterTicketParameter.ToReqSdkIF(e.Request);
                base.OnEventGetCounterTicket(this, args);
                e.Response = EventGetCounterTicketParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Replacement reply used when conversion or the base handler throws.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays ReturnCounterTicket in the same way as GetCounterTicket above, with its own
        /// parameter helper and reply type.
        /// </summary>
        private void OnEventReturnCounterTicket(object sender, MessageAuthBrowser4_13Library.DevExtReturnCounterTicketEventArgs e)
        {
            ReturnCounterTicketEventArgs args = new ReturnCounterTicketEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                args.Request = EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);
                base.OnEventReturnCounterTicket(this, args);
                // The SDK answer is converted back into the device ReturnCounterTicket message.
                e.Response = EventReturnCounterTicketParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank ReturnCounterTicket reply for the failure path.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays NotifyCounter. Although it is named as a notification, the device expects a
        /// reply, so it follows the request/response pattern rather than the report one.
        /// </summary>
        private void OnEventNotifyCounter(object sender, MessageAuthBrowser4_13Library.DevExtNotifyCounterEventArgs e)
        {
            NotifyCounterEventArgs args = new NotifyCounterEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                args.Request = EventNotifyCounterParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyCounter(this, args);
                // The counter reply comes from args.Response as left by the base handler.
                e.Response = EventNotifyCounterParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank NotifyCounter reply used when anything in the try throws.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                //FunctionVersion
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Report-only relay: the device message carries a Report, and no response is assigned.
        /// There is nothing to send back and no version to stamp.
        /// </summary>
        private void OnEventNotifyCloseScreen(object sender, MessageAuthBrowser4_13Library.DevExtNotifyCloseScreenEventArgs e)
        {
            NotifyCloseScreenEventArgs args = new NotifyCloseScreenEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            // The requested version is read from e.Report here, because this message type has no
            // Request.
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // An exception from the conversion or the base handler stops at the empty catch
                // below. Unlike the other report handlers, nothing is logged.
                args.Report = EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);
                base.OnEventNotifyCloseScreen(this, args);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Relays SetDefaultApplication as a request/response pair through
        /// EventSetDefaultApplicationParameter.
        /// </summary>
        private void OnEventSetDefaultApplication(object sender, MessageAuthBrowser4_13Library.DevExtSetDefaultApplicationEventArgs e)
        {
            SetDefaultApplicationEventArgs args = new SetDefaultApplicationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                args.Request = EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);
                // The base handler decides the outcome; this class only converts its result.
                base.OnEventSetDefaultApplication(this, args);
                e.Response = EventSetDefaultApplicationParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank SetDefaultApplication reply on failure, carrying error code "129".
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays GetUserConfiguration and sends the converted SDK answer back to the device.
        /// </summary>
        private void OnEventGetUserConfiguration(object sender, MessageAuthBrowser4_13Library.DevExtGetUserConfigurationEventArgs e)
        {
            GetUserConfigurationEventArgs args = new GetUserConfigurationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                args.Request = EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);
                base.OnEventGetUserConfiguration(this, args);
                // Conversion back to the device message type. If it throws, the catch replaces the
                // reply entirely.
                e.Response = EventGetUserConfigurationParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank GetUserConfiguration reply for the failure path.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays SetMyPanelInfo through EventSetMyPanelInfoParameter, following the shared
        /// request/response pattern.
        /// </summary>
        private void OnEventSetMyPanelInfo(object sender, MessageAuthBrowser4_13Library.DevExtSetMyPanelInfoEventArgs e)
        {
            SetMyPanelInfoEventArgs args = new SetMyPanelInfoEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                args.Request = EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);
                base.OnEventSetMyPanelInfo(this, args);
                // The SDK response from the base handler becomes the device SetMyPanelInfo reply.
                e.Response = EventSetMyPanelInfoParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank SetMyPanelInfo reply used when the try block fails.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Relays NotifyLogout. Unlike LogoutNotification further down, this one carries a Request
        /// and must answer.
        /// </summary>
        private void OnEventNotifyLogout(object sender, MessageAuthBrowser4_13Library.DevExtNotifyLogoutEventArgs e)
        {
            NotifyLogoutEventArgs args = new NotifyLogoutEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                args.Request = EventNotifyLogoutParameter.ToReqSdkIF(e.Request);
                base.OnEventNotifyLogout(this, args);
                // The logout reply is built from args.Response after the base handler returns.
                e.Response = EventNotifyLogoutParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank NotifyLogout reply for the failure path.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }


        /// <summary>
        /// Relays GetAccountMap. Its catch names System.Exception in full, which is the same type
        /// the other handlers catch.
        /// </summary>
        private void OnEventGetAccountMap(object sender, MessageAuthBrowser4_13Library.DevExtGetAccountMapEventArgs e)
        {
            GetAccountMapEventArgs args = new GetAccountMapEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            
            try
            {
                // The account map request is converted before the base handler is called.
                args.Request = EventGetAccountMapParameter.ToReqSdkIF(e.Request);
                base.OnEventGetAccountMap(this, args);
                e.Response = EventGetAccountMapParameter.ToResMessage(args.Response);
            }
            catch (System.Exception ex)
            {
                // Blank GetAccountMap reply with the NACK result set below.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }

        }

        /// <summary>GetCostCenterResetScreen event.</summary>
        private void OnEventGetCostCenterResetScreen(object sender, MessageAuthBrowser4_13Library.DevExtGetCostCenterResetScreenEventArgs e)
        {
            // Relays GetCostCenterResetScreen, subscribed fifth in StartReceiveEventControl,
            // through its own parameter helper.
            GetCostCenterResetScreenEventArgs args = new GetCostCenterResetScreenEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                args.Request = EventGetCostCenterResetScreenParameter.ToReqSdkIF(e.Request);
                base.OnEventGetCostCenterResetScreen(this, args);
                // Converts the SDK answer into the device GetCostCenterResetScreen reply.
                e.Response = EventGetCostCenterResetScreenParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // Blank reply for this event when conversion or the base handler throws.
                e.Response = new MessageAuthBrowser4_13Library.IF.DevResExtGetCostCenterResetScreenNS.DevResExtGetCostCenterResetScreen();

                //ApplicationError
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCostCenterResetScreen Event", "129");

                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Stamped in finally like every request handler, so both paths report the
                // configured version.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }

        }

        /// <summary>AUthenticationStatus event.</summary>
        private void OnEventAuthenticationStatus(object sender, MessageAuthBrowser4_13Library.DevExtAuthenticationStatusEventArgs e)
        {
            // Report relay for authentication status. No response object exists on this message,
            // so a failure is only logged.
            AuthenticationStatusEventArgs args = new AuthenticationStatusEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // ToReqSdkIF converts the Report, even though the helper's name speaks of
                // requests.
                args.Report = EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);
                base.OnEventAuthenticationStatus(this, args);
            }
            catch (Exception ex)
            {
                // The log line joins the message, the source, and the declaring type and method
                // name taken from TargetSite. Each "\\" in the format string puts a literal
                // backslash between the parts.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>LogoutNotification event.</summary>
        private void OnEventLogoutNotification(object sender, MessageAuthBrowser4_13Library.DevExtLogoutNotificationEventArgs e)
        {
            // Report relay for LogoutNotification. It differs from OnEventNotifyLogout in giving
            // nothing back to the device.
            LogoutNotificationEventArgs args = new LogoutNotificationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                args.Report = EventLogoutNotificationParameter.ToReqSdkIF(e.Report);
                // The base handler receives the converted report. Its return leaves nothing for
                // this method to send.
                base.OnEventLogoutNotification(this, args);
            }
            catch (Exception ex)
            {
                // Uses the same detailed log format as the other logging report handlers, so these
                // entries can be matched by their shared prefix.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>NotifySMBFBInfo event.</summary>
        private void OnEventNotifySMBFBInfo(object sender, MessageAuthBrowser4_13Library.DevExtNotifySMBFBInfoEventArgs e)
        {
            // Report relay for NotifySMBFBInfo, using the name exactly as the message library
            // defines it.
            NotifySMBFBInfoEventArgs args = new NotifySMBFBInfoEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // The report is converted into the SDK shape before the base handler sees it.
                args.Report = EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);
                base.OnEventNotifySMBFBInfo(this, args);
            }
            catch (Exception ex)
            {
                // Failures are logged with message, source and throwing method. The device
                // receives no NACK because report events have no reply.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>NotifyCostCenterResettingResult event.</summary>
        private void OnEventNotifyCostCenterResettingResult(object sender, MessageAuthBrowser4_13Library.DevExtNotifyCostCenterResettingResultEventArgs e)
        {
            // Report relay for NotifyCostCenterResettingResult. It is subscribed last in
            // StartReceiveEventControl and removed last in StopReceiveEventControl.
            NotifyCostCenterResettingResultEventArgs args = new NotifyCostCenterResettingResultEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                args.Report = EventNotifyCostCenterResettingResultParameter.ToReqSdkIF(e.Report);
                // Hands the converted result report to the base handler of the same name.
                base.OnEventNotifyCostCenterResettingResult(this, args);
            }
            catch (Exception ex)
            {
                // Logs the failure in the same format used by the other logging report handlers.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>ClearUserPropertiesResult event.</summary>
        private void OnEventClearUserPropertiesResult(object sender, MessageAuthBrowser4_13Library.DevExtClearUserPropertiesResultEventArgs e)
        {
            // Report relay for ClearUserPropertiesResult, structured the same way as the other
            // report handlers.
            ClearUserPropertiesResultEventArgs args = new ClearUserPropertiesResultEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                args.Report = EventClearUserPropertiesResultParameter.ToReqSdkIF(e.Report);
                // The base handler receives the converted report with this instance as sender.
                base.OnEventClearUserPropertiesResult(this, args);
            }
            catch (Exception ex)
            {
                // A failure here is logged, and nothing is returned to the device.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Get NackResult.
        /// </summary>
        /// <param name="description">Error description</param>
        /// <param name="errorCode">Error code</param>
        /// <returns>Result</returns>
        protected MessageAuthBrowser4_13Library.IF.Common.ResultNS.Result GetNackResultByApplicationError(string description, string errorCode)
        {
            // Builds the error result used by every request handler's catch. It is protected, so a
            // derived class can use it for its own NACK replies.
            MessageAuthBrowser4_13Library.IF.Common.ResultNS.Result result = new MessageAuthBrowser4_13Library.IF.Common.ResultNS.Result();
            // ResultInfo is fixed to "2" for every result built here. Callers change only the code
            // and the detail text.
            result.ResultInfo = "2";
            // A new ErrorInfo is created for each call, so no two replies share one error object.
            result.ErrorInfo = new MessageAuthBrowser4_13Library.IF.Common.ResultNS.ErrorInfo();
            // The code is stored as given. Every caller in this class passes "129".
            result.ErrorInfo.Code = errorCode;
            // The detail text is appended after a fixed preamble. For description "Internal
            // exception.\\:GetData Event", the stored text reads Application Error\\Please try
            // again later,\or contact a system administrator.\\[Detail]\Internal
            // exception.\:GetData Event, where each "\\" in the source code became one backslash.
            result.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\["
                                         + "Detail]\\" + description;
            // Returns the new object. The caller assigns it to e.Response.Result on the blank
            // reply it just created.
            return result;
        }

        /// <summary>Gets the function version.</summary>
        /// <value>The function version.</value>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
        {
            // Builds a new SDK-side FunctionVersion on every read instead of handing out the
            // manager's setting object.
            get
            {
                // Because this is a new object, a caller that changes the returned version does
                // not change DeviceCommunicationSetting. A setting changed in the manager is seen
                // on the next read.
                SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                FunctionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                FunctionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                FunctionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                FunctionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                // The four fields match the ones the finally blocks stamp on replies, so this
                // property reports the same version the device receives.
                return FunctionVersion;
            }
        }
    }

}
