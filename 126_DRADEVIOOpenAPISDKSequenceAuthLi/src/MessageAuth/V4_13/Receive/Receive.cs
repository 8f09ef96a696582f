/*
 * Connects the device message events raised by a MainControlManager to the SDK-level handlers
 * inherited from DevReqManager, using the 4.13 message types. StartReceiveEventControl starts the
 * manager and then attaches twenty handlers; StopReceiveEventControl stops it and detaches the
 * same twenty. Fifteen handlers follow a request/response pattern. Each copies the caller's IP
 * address and function version into a fresh SDK event-args object, converts the request with the
 * matching V4_13 Convert class, runs the base handler, and converts its response back onto the
 * device event args, falling back to a NACK result on any exception. The other five carry a
 * one-way Report, so they only convert, dispatch and log failures. Every request/response handler
 * finally stamps its response with the function version from the manager's communication settings.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Receive
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_13Library;

    /// <summary>
    /// The class keeps no state of its own besides the manager reference; m_MFPLogInfo, which is
    /// passed to every trace call, is not declared here and so comes from the base class.
    /// </summary>
    internal class Receive:DevReqManager
    {
        /// <summary>
        /// This manager raises every device event handled below and supplies the communication
        /// settings read in each finally block and in FunctionVersion. It stays null until the
        /// constructor assigns it, and Start, Stop, every handler and FunctionVersion all
        /// dereference it.
        /// </summary>
        private MainControlManager m_Main = null;

        /// <summary>
        /// The constructor only stores the manager and subscribes to nothing, so no device event
        /// reaches this object until StartReceiveEventControl runs. A null argument is not checked
        /// here and shows up only on first use, as a NullReferenceException.
        /// </summary>
        public Receive(MainControlManager main)
        {
            m_Main = main;
        }

        #region Override SequenceCommonLibrary.ReceiveEventControl method

        /// <summary>
        /// RECEIVE(Start)
        /// </summary>
        public override void  StartReceiveEventControl(bool isCreateCache)
        {
 	        // The manager is started before any handler is attached. isCreateCache is passed on
 	        // unchanged, because this class does not read the flag itself.
 	        m_Main.StartReceiveEventControl(isCreateCache);
#region EventManagerSetting RECEIVE
            // Each += adds a new delegate built from this instance and a handler method. A C#
            // event keeps duplicates, so calling Start twice without a Stop between them attaches
            // every handler twice, and each device message would then be converted and dispatched
            // to the base handler twice.
            m_Main.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect += new ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new NotifyCounterEventHandler(OnEventNotifyCounter);
            // NotifyCloseScreen is a one-way report with no response to fill. So are
            // AuthenticationStatus, LogoutNotification, NotifySMBFBInfo and
            // ClearUserPropertiesResult, subscribed below.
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
#endregion
        }

        /// <summary>
        /// RECEIVE(Start)
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // The parameterless overload delegates to the bool overload with false, so caching is
            // off and the same twenty handlers are attached on both paths.
            this.StartReceiveEventControl(false);
        }

        /// <summary>
        /// RECEIVE(Stop)
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // The manager is stopped first and the handlers are detached afterwards, the reverse
            // of the order used in StartReceiveEventControl.
            m_Main.StopReceiveEventControl();
#region EventManagerSetting RECEIVE
            // Removal works even though a new delegate is built here, because delegates with the
            // same target and method compare equal, so -= drops one matching instance that Start
            // added. After two Starts, one Stop leaves one copy of each handler attached. Removing
            // a handler that was never attached simply finds nothing and raises no error.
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
#endregion
       }
        #endregion

        #region MainEvent RECEIVE Method
        /// <summary>
        /// Authenticate Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventAuthenticate(object sender, DevExtAuthenticateEventArgs e)
        {
            // A fresh SDK event-args object is built for every message, so nothing set by the base
            // handler for an earlier message carries over into this one.
            AuthenticateEventArgs args = new AuthenticateEventArgs();
            // The sender's IP address is handed on as given, so the base handler can tell which
            // device sent the message.
            args.IPAddress = e.IPAddress;
            // The version is copied field by field into a new SDK-side FunctionVersion, because
            // the SDK args use a different FunctionVersion type from the device message. These
            // copies run before the try block, so an exception here (for example a null e.Request)
            // is not turned into a NACK and propagates to whatever raised the event.
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // The 4.13 Convert class for Authenticate turns the device request into the SDK
                // interface type. Any exception thrown during conversion lands in the catch block
                // below and produces a NACK response.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // Of all the handlers, only Authenticate hands on the request's FileStream. It is
                // assigned after conversion, so the base handler works with the same stream object
                // that the device message holds.
                args.Request.FileStream = e.Request.FileStream;
                // This call blocks until the base handler returns. Whatever it has left in
                // args.Response at that point is converted back onto the device event args on the
                // next line.
                base.OnEventAuthenticate(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventAuthenticateParameter.ToResMessage( args.Response);
            }
            catch(Exception ex)
            {
                // On any exception a new, empty response replaces whatever had been assigned, so a
                // response from a conversion that failed partway is discarded.
                e.Response = new DevResExtAuthenticate();
                // Every failure reports the fixed code "129" and a description naming the event.
                // In the resulting NACK, only the event name in that description tells this
                // handler's failure apart from those of the other handlers.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event", "129");
                // Only the exception message is written to the trace; the report-only handlers
                // further down also log source, type and method name.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The finally block runs on success and on failure alike, so the response always
                // leaves with the version configured in the manager's communication settings. That
                // version replaces any version the converter or the base handler put there.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }


        /// <summary>
        /// GetControlData Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventGetControlData(object sender, DevExtGetControlDataEventArgs e)
        {
            // Same request/response flow as OnEventAuthenticate but with no file stream: build
            // fresh args, copy IP and version, convert, dispatch to the base, convert back, NACK
            // on failure.
            GetControlDataEventArgs args = new GetControlDataEventArgs();
            args.IPAddress = e.IPAddress;
            // The version is copied from e.Request before the try block, so a missing request
            // throws straight to the raiser instead of producing a NACK.
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // The GetControlData converter is used in both directions: ToReqSdkIF here and
                // ToResMessage for the reply after the base call.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);
                // The base handler decides the content of the reply by filling args.Response; this
                // class adds nothing to it except the function version in the finally block.
                base.OnEventGetControlData(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetControlDataParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // The failure path mirrors Authenticate. It discards any partly built response and
                // replaces it with an empty one that carries only a NACK result.
                e.Response = new DevResExtGetControlData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs after both success and failure, so even a NACK reply carries the configured
                // function version.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// GetData Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventGetData(object sender, DevExtGetDataEventArgs e)
        {
            // GetData follows the same pipeline. A fresh args object per call keeps one message's
            // response from appearing in the next.
            GetDataEventArgs args = new GetDataEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion happens inside the try block, so a request the converter cannot
                // handle yields a NACK rather than an unhandled exception.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetDataParameter.ToReqSdkIF(e.Request);
                // The base dispatch sees this Receive instance as sender, not the original sender
                // from the manager.
                base.OnEventGetData(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetDataParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // For example, if the converter throws, the reply becomes a new DevResExtGetData
                // whose Result has ResultInfo "2", code "129", and a description ending in
                // "Internal exception.\:GetData Event".
                e.Response = new DevResExtGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured function version is written last, so it overrides any version
                // that ToResMessage copied from the SDK response.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// GetScreen Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventGetScreen(object sender, DevExtGetScreenEventArgs e)
        {
            // GetScreen uses the same request/response shape as the handlers above, with its own
            // converter and response type.
            GetScreenEventArgs args = new GetScreenEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Converted request for the GetScreen base handler; a failure here skips the base
                // call entirely.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);
                // The base handler runs synchronously inside the manager's event invocation, so
                // the device reply is ready as soon as this method returns.
                base.OnEventGetScreen(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetScreenParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // The empty DevResExtGetScreen exists only to carry the NACK result and the
                // version set in finally.
                e.Response = new DevResExtGetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The same stamping as in every request/response handler: the configured version
                // is applied whether or not the base call succeeded.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// ConfirmConnect Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventConfirmConnect(object sender, DevExtConfirmConnectEventArgs e)
        {
            // ConfirmConnect is handled like any other request/response message; nothing here
            // treats it differently from the data requests.
            ConfirmConnectEventArgs args = new ConfirmConnectEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Converts the ConfirmConnect request. Together with the base call, this is the
                // part whose exceptions become a NACK.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);
                // Whatever the base handler decides about the connection reaches the device only
                // through args.Response, converted on the next line.
                base.OnEventConfirmConnect(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventConfirmConnectParameter.ToResMessage(args.Response);
            }
            catch (Exception ex)
            {
                // If conversion or the base handler throws, the device still gets a ConfirmConnect
                // reply, but with a NACK result.
                e.Response = new DevResExtConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Keeps the ConfirmConnect reply's version consistent with the other replies, all
                // of which come from the same settings object.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetFunctionLimitation Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventGetFunctionLimitation(object sender, DevExtGetFunctionLimitationEventArgs e)
        {
            // GetFunctionLimitation: the same copy, convert, dispatch and convert-back sequence.
            GetFunctionLimitationEventArgs args = new GetFunctionLimitationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // The request is converted before dispatch, so the base handler only ever sees SDK
                // interface types, never the 4.13 message classes.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);
                // The base handler's result, including any limitation data it sets, flows back
                // through args.Response.
                base.OnEventGetFunctionLimitation(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetFunctionLimitationParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // Exceptions from ToResMessage land here too, so a response that fails to convert
                // back is replaced by a NACK reply.
                e.Response = new DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The version is applied after the catch, which is why the NACK reply built above
                // does not set it itself.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// GetCounterTicket Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventGetCounterTicket(object sender, DevExtGetCounterTicketEventArgs e)
        {
            // GetCounterTicket uses the same pattern; the next handler, ReturnCounterTicket, is
            // its counterpart and is handled the same way.
            GetCounterTicketEventArgs args = new GetCounterTicketEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion to the SDK request type for GetCounterTicket.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);
                // The base handler fills the ticket reply; this method only moves data between the
                // message types.
                base.OnEventGetCounterTicket(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetCounterTicketParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // The failure reply for GetCounterTicket is an empty response object plus a NACK
                // result.
                e.Response = new DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is always applied to the outgoing GetCounterTicket reply.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// ReturnCounterTicket Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventReturnCounterTicket(object sender, DevExtReturnCounterTicketEventArgs e)
        {
            // ReturnCounterTicket follows the same request/response sequence as GetCounterTicket.
            ReturnCounterTicketEventArgs args = new ReturnCounterTicketEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // The return request is converted before the base handler sees it; a conversion
                // error means the base handler never runs for this message.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);
                // Dispatch to the base ReturnCounterTicket handler, whose args.Response becomes
                // the device reply.
                base.OnEventReturnCounterTicket(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventReturnCounterTicketParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // On failure the device receives a NACK and nothing from the base handler's
                // partial work.
                e.Response = new DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is stamped on both success and NACK replies.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// NotifyCounter Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventNotifyCounter(object sender, DevExtNotifyCounterEventArgs e)
        {
            // Despite its name, NotifyCounter carries a Request and expects a Response, so it uses
            // the request/response pattern rather than the report-only one.
            NotifyCounterEventArgs args = new NotifyCounterEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion of the NotifyCounter request into the SDK interface type.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);
                // The base handler's reply is converted back on the next line, just as for the Get
                // handlers.
                base.OnEventNotifyCounter(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifyCounterParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // Failure yields a NotifyCounter reply with a NACK result instead of an exception
                // reaching the manager.
                e.Response = new DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured function version is applied on every path.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// NotifyCloseScreen Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventNotifyCloseScreen(object sender, DevExtNotifyCloseScreenEventArgs e)
        {
            // Report-only handler: the device event carries a Report instead of a Request and has
            // no Response, so nothing is sent back to the device from here. The version is still
            // copied, from e.Report, before the try block.
            NotifyCloseScreenEventArgs args = new NotifyCloseScreenEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // Reports go through the converter's ToReqSdkIF method as well; the result goes
                // into args.Report.
                args.Report = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);
                // The base handler gets the converted report. Any value it sets is not read
                // afterwards, since there is no response to build.
                base.OnEventNotifyCloseScreen(this, args);
            }
            catch (Exception ex)
            {
                // With no response to carry a NACK, a failure is only logged, with the exception's
                // message, source, and the declaring type and name of the method that threw, taken
                // from TargetSite. The exception is swallowed here and does not reach the manager.
                SDKTrace.Fatal(
                    string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }		

        /// <summary>
        /// SetDefaultApplication Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventSetDefaultApplication(object sender, DevExtSetDefaultApplicationEventArgs e)
        {
            // SetDefaultApplication: request/response pattern, with its own converter and
            // DevResExtSetDefaultApplication reply type.
            SetDefaultApplicationEventArgs args = new SetDefaultApplicationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Request conversion for SetDefaultApplication; failures here become a NACK.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);
                // The base handler decides the outcome and reports it through args.Response.
                base.OnEventSetDefaultApplication(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventSetDefaultApplicationParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // Any exception replaces the reply with an empty one that carries a NACK naming
                // SetDefaultApplication.
                e.Response = new DevResExtSetDefaultApplication();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is set last on every path.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// GetUserConfiguration Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventGetUserConfiguration(object sender, DevExtGetUserConfigurationEventArgs e)
        {
            // GetUserConfiguration: the same pipeline, so any change to the shared steps has to be
            // repeated in each of the fifteen request/response handlers.
            GetUserConfigurationEventArgs args = new GetUserConfigurationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion of the user configuration request into the SDK interface type.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);
                // The base handler supplies the configuration in args.Response, which is converted
                // back to the 4.13 message form next.
                base.OnEventGetUserConfiguration(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetUserConfigurationParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // If the base handler or either conversion throws, the device gets an empty
                // configuration reply with a NACK result.
                e.Response = new DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is applied whether the reply is real or a NACK.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// SetMyPanelInfo Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventSetMyPanelInfo(object sender, DevExtSetMyPanelInfoEventArgs e)
        {
            // SetMyPanelInfo follows the same request/response flow as the handlers above.
            SetMyPanelInfoEventArgs args = new SetMyPanelInfoEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion of the panel info request before it reaches the base handler.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);
                // Dispatch to the base SetMyPanelInfo handler; its args.Response becomes the
                // device reply.
                base.OnEventSetMyPanelInfo(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventSetMyPanelInfoParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // NACK fallback for SetMyPanelInfo, with code "129" like every other handler.
                e.Response = new DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured function version is stamped on every path.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// NotifyLogout Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventNotifyLogout(object sender, DevExtNotifyLogoutEventArgs e)
        {
            // NotifyLogout, unlike the report-only LogoutNotification further down, has a Request
            // and a Response, so it gets the NACK fallback.
            NotifyLogoutEventArgs args = new NotifyLogoutEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion of the NotifyLogout request into the SDK interface type.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);
                // The base handler answers the logout notice through args.Response.
                base.OnEventNotifyLogout(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifyLogoutParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // Failure produces a NotifyLogout reply with a NACK result.
                e.Response = new DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is stamped whether the call succeeded or not.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// GetAccountMap Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventGetAccountMap(object sender, DevExtGetAccountMapEventArgs e)
        {
            // GetAccountMap uses the same request/response pattern.
            GetAccountMapEventArgs args = new GetAccountMapEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion of the account map request for the base handler.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);
                // The account map returned by the base handler travels back in args.Response.
                base.OnEventGetAccountMap(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventGetAccountMapParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // On failure the device gets an empty account map reply marked NACK.
                e.Response = new DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is applied to the reply on every path.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// NotifyScreenData Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventNotifyScreenData(object sender, DevExtNotifyScreenDataEventArgs e)
        {
            // NotifyScreenData carries a Request and a Response, so it is handled like the Get
            // requests, not like NotifyCloseScreen.
            NotifyScreenDataEventArgs args = new NotifyScreenDataEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion of the screen data request into the SDK interface type.
                args.Request = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifyScreenDataParameter.ToReqSdkIF(e.Request);
                // The base handler's reply in args.Response is converted back to the 4.13 message
                // form on the next line.
                base.OnEventNotifyScreenData(this, args);
                //Convert ResSdkIF to ResMessage
                e.Response = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifyScreenDataParameter.ToResMessage(args.Response);
            }
            catch(Exception ex)
            {
                // This is the last request/response handler; its NACK description names
                // NotifyScreenData.
                e.Response = new DevResExtNotifyScreenData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyScreenData Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is set on the reply on both success and failure.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }		

        /// <summary>
        /// NotifyAuthenticationStatus Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventAuthenticationStatus(object sender, DevExtAuthenticationStatusEventArgs e)
        {
            // Report-only, like NotifyCloseScreen: the version comes from e.Report and no reply is
            // built.
            AuthenticationStatusEventArgs args = new AuthenticationStatusEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // The authentication status report is converted with the same ToReqSdkIF name used
                // for requests.
                args.Report = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);
                // The base handler receives the status; nothing it sets is read back here.
                base.OnEventAuthenticationStatus(this, args);
            }
            catch (Exception ex)
            {
                // Failures are logged with exception details and swallowed, so the device side
                // sees no error from this handler.
                SDKTrace.Fatal(
                    string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }		

        /// <summary>
        /// NotifyLogoutNotification Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventLogoutNotification(object sender, DevExtLogoutNotificationEventArgs e)
        {
            // LogoutNotification is a one-way report, separate from the request/response
            // NotifyLogout above.
            LogoutNotificationEventArgs args = new LogoutNotificationEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // Conversion of the logout notification report into the SDK interface type.
                args.Report = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);
                // The base handler receives the report. Only a log entry can result from a
                // failure, since there is no response to mark.
                base.OnEventLogoutNotification(this, args);
            }
            catch (Exception ex)
            {
                // Same detailed Fatal log as the other report handlers; the exception stops here.
                SDKTrace.Fatal(
                    string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }		

        /// <summary>
        /// NotifySMBFBInfo Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventNotifySMBFBInfo(object sender, DevExtNotifySMBFBInfoEventArgs e)
        {
            // NotifySMBFBInfo is another report-only event: copy IP and version, convert,
            // dispatch, log on failure.
            NotifySMBFBInfoEventArgs args = new NotifySMBFBInfoEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // Conversion of the report with this event's own converter class.
                args.Report = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);
                // Dispatch to the base NotifySMBFBInfo handler; no reply follows.
                base.OnEventNotifySMBFBInfo(this, args);
            }
            catch (Exception ex)
            {
                // The exception is logged in detail and swallowed, so the manager's event
                // invocation continues normally.
                SDKTrace.Fatal(
                    string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }		

        /// <summary>
        /// ClearUserPropertiesResult Event
        /// </summary>
        /// <param name="sender">Instance of sender who send event</param>
        /// <param name="e">Event data</param>
        private void OnEventClearUserPropertiesResult(object sender, DevExtClearUserPropertiesResultEventArgs e)
        {
            // ClearUserPropertiesResult is the fifth and last report-only event handled here.
            ClearUserPropertiesResultEventArgs args = new ClearUserPropertiesResultEventArgs();
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // Conversion of the result report into the SDK interface type.
                args.Report = SequenceAuthLibrary.MessageAuth.V4_13.Convert.EventClearUserPropertiesResultParameter.ToReqSdkIF(e.Report);
                // The base handler receives the result; nothing is returned to the device.
                base.OnEventClearUserPropertiesResult(this, args);
            }
            catch (Exception ex)
            {
                // Logged with message, source, type and method name, then swallowed like the other
                // report failures.
                SDKTrace.Fatal(
                    string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                    ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }		


        /// <summary>
        /// Generate application error Result with specified description and error code
        /// </summary>
        /// <param name="description">Application error description</param>
        /// <param name="errorCode">Result error code</param>
        /// <returns>Result object</returns>
        protected DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ResultNS.Result GetNackResultByApplicationError(string description, string errorCode)
        {
            // A new Result is built on every call, so no two replies share a Result object.
            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ResultNS.Result res = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ResultNS.Result();
            res.ResultInfo = "2"; //NACK
            res.ErrorInfo = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ResultNS.ErrorInfo();
            // The code is stored exactly as given; every caller in this class passes "129".
            res.ErrorInfo.Code = errorCode;
            // The description is a fixed prefix followed by the caller's text. The doubled
            // backslashes in the source become single literal backslash characters in the string,
            // not newlines. For GetData, the description ends in "[Detail]\Internal
            // exception.\:GetData Event".
            res.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;
            return res;
        }
        #endregion MainEvent RECEIVE Method

        #region override method
        /// <summary>
        /// Return FunctionVersion information of EventReceive.
        /// </summary>
        /// <returns>FunctionVersion information of EventReceive.</returns>
        public override SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
        {
            // The getter reads the manager's settings on every access, so it reflects the current
            // configuration rather than a value captured at construction.
            get
            {
                // The returned object is new on each read, so a caller that reassigns its fields
                // does not change the settings. Its type is the SDK-side FunctionVersion, which is
                // why the four fields are copied one by one.
                SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion ret = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                ret.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                ret.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                ret.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                ret.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                return ret;
            }
        }
        #endregion

    }
}
