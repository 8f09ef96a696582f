/*
 * Bridges device events raised by the MessageAuth 4.12 library (m_Main) to the SDK's common event
 * model provided by the base DevReqManager. StartReceiveEventControl starts m_Main's communication
 * and subscribes one handler per device event. StopReceiveEventControl stops it and removes the
 * same handlers. Each handler builds an SDK event argument from the device message (IP address,
 * function version, converted payload) and raises the matching base event so the application can
 * act on it. For request events, the handler then converts the application's Response back into a
 * 4.12 message. Exceptions on that path become a NACK Result for request events, and only a Fatal
 * log entry for report events.
 */
using System;
using DevExtAuthenticate = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtAuthenticateEventArgs;
using DevResExtAuthenticate = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate;
using DevExtGetControlData = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtGetControlDataEventArgs;
using DevResExtGetControlData = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData;
using DevExtGetData = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtGetDataEventArgs;
using DevResExtGetData = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetDataNS.DevResExtGetData;
using DevExtGetScreen = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtGetScreenEventArgs;
using DevResExtGetScreen = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetScreenNS.DevResExtGetScreen;
using DevExtConfirmConnect = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtConfirmConnectEventArgs;
using DevResExtConfirmConnect = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect;
using DevExtGetFunctionLimitation = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtGetFunctionLimitationEventArgs;
using DevResExtGetFunctionLimitation = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation;
using DevExtGetCounterTicket = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtGetCounterTicketEventArgs;
using DevResExtGetCounterTicket = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket;
using DevExtReturnCounterTicket = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtReturnCounterTicketEventArgs;
using DevResExtReturnCounterTicket = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket;
using DevExtNotifyCounter = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtNotifyCounterEventArgs;
using DevResExtNotifyCounter = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter;
using DevExtNotifyCloseScreen = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtNotifyCloseScreenEventArgs;
using DevExtSetDefaultApplication = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtSetDefaultApplicationEventArgs;
using DevResExtSetDefaultApplication = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication;
using DevExtGetUserConfiguration = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtGetUserConfigurationEventArgs;
using DevResExtGetUserConfiguration = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration;
using DevExtSetMyPanelInfo = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtSetMyPanelInfoEventArgs;
using DevResExtSetMyPanelInfo = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo;
using DevExtNotifyLogout = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtNotifyLogoutEventArgs;
using DevResExtNotifyLogout = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout;
using DevExtGetAccountMap = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtGetAccountMapEventArgs;
using DevResExtGetAccountMap = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap;
using DevExtNotifyScreenData = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtNotifyScreenDataEventArgs;
using DevResExtNotifyScreenData = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData;
using DevExtAuthenticationStatus = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtAuthenticationStatusEventArgs;
using DevExtLogoutNotification = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtLogoutNotificationEventArgs;
using DevExtNotifySMBFBInfo = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.DevExtNotifySMBFBInfoEventArgs;
using DevDataCommon = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result;
using DevDataCommonError = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.ErrorInfo;
using SDKTrace = DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Receive
{
    /// <summary>
    /// The only state is m_Main. Each event call works on its own freshly built parameter object,
    /// so handlers share nothing across calls except reads of m_Main's DeviceCommunicationSetting.
    /// Handlers run synchronously on whatever thread m_Main raises its events on, because nothing
    /// here hands work to another thread.
    /// </summary>
    internal class Receive : DevReqManager
    {
        #region - field -

        /// <summary>
        /// Control class of the SDKMessageAuth4.12 class library.
        /// </summary>
        private MessageAuth4_12Library.MainControlManager m_Main;

        #endregion

        #region - constructor -

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="main">The Control class of the SDKMessageAuth4.12 class library.</param>
        public Receive(MessageAuth4_12Library.MainControlManager main)
        {
            // The constructor only stores the reference. Nothing is started or subscribed until
            // StartReceiveEventControl is called. The DeviceCommunicationSetting that the handlers
            // and the FunctionVersion property read comes from this same object.
            m_Main = main;
        }

        #endregion

        #region - protected method -

        #region Overridden processing for receiving events
        /// <summary>
        /// Start communication.
        /// </summary>
        /// <param name="isCreateCache">Is device information cache created.</param>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            //Start communication.
            m_Main.StartReceiveEventControl(isCreateCache);

            //Regist event.
            m_Main.EventAuthenticate += new MessageAuth4_12Library.AuthenticateEventHandler(OnEventAuthenticate);
            // Handlers are registered after m_Main.StartReceiveEventControl returns. Each += adds
            // one subscription, so calling this method twice without a Stop in between attaches
            // every handler twice. StopReceiveEventControl removes one subscription per event.
            m_Main.EventGetControlData += new MessageAuth4_12Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new MessageAuth4_12Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new MessageAuth4_12Library.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect += new MessageAuth4_12Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new MessageAuth4_12Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new MessageAuth4_12Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new MessageAuth4_12Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new MessageAuth4_12Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen += new MessageAuth4_12Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new MessageAuth4_12Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new MessageAuth4_12Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new MessageAuth4_12Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new MessageAuth4_12Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new MessageAuth4_12Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventNotifyScreenData += new MessageAuth4_12Library.NotifyScreenDataEventHandler(OnEventNotifyScreenData);
            m_Main.EventAuthenticationStatus += new MessageAuth4_12Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new MessageAuth4_12Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
            // Nineteen events are registered. Fifteen are request events whose handlers set
            // e.Response. Four are report events (NotifyCloseScreen, AuthenticationStatus,
            // LogoutNotification, NotifySMBFBInfo) whose handlers only forward e.Report. This list
            // must match the removals in StopReceiveEventControl one for one; otherwise a handler
            // stays attached to m_Main and keeps this object reachable from it.
            m_Main.EventNotifySMBFBInfo += new MessageAuth4_12Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
        }

        /// <summary>
        /// Start communication, but device information cache is not created.
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // This overload delegates with isCreateCache set to false, so both entry points share
            // the same subscription list and start call.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// Finish communication.
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // Communication is stopped first, and only then are the handlers detached from m_Main.
            m_Main.StopReceiveEventControl();

            // Removing with a freshly created delegate works because C# delegate equality compares
            // the target object and the method. This therefore matches the instance added in
            // StartReceiveEventControl, even though it is a different delegate object.
            m_Main.EventAuthenticate -= new MessageAuth4_12Library.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData -= new MessageAuth4_12Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData -= new MessageAuth4_12Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen -= new MessageAuth4_12Library.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect -= new MessageAuth4_12Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new MessageAuth4_12Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new MessageAuth4_12Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new MessageAuth4_12Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new MessageAuth4_12Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen -= new MessageAuth4_12Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new MessageAuth4_12Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new MessageAuth4_12Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new MessageAuth4_12Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new MessageAuth4_12Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new MessageAuth4_12Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventNotifyScreenData -= new MessageAuth4_12Library.NotifyScreenDataEventHandler(OnEventNotifyScreenData);
            m_Main.EventAuthenticationStatus -= new MessageAuth4_12Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new MessageAuth4_12Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
            // This last removal mirrors the last registration. After it, m_Main holds none of the
            // delegates that StartReceiveEventControl bound to this Receive.
            m_Main.EventNotifySMBFBInfo -= new MessageAuth4_12Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
        }

        #region - event(DEVICE_AUTHENTICATE) handler -
        /// <summary>
        /// Processing the event of DEVICE_AUTHENTICATE.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventAuthenticate(object sender, DevExtAuthenticate e)
        {
            //Create event parameter.
            AuthenticateEventArgs parameter = new AuthenticateEventArgs();
            // The IP address comes from the 4.12 event argument itself, not from the request body,
            // and is passed to the application unchanged.
            parameter.IPAddress = e.IPAddress;

            // The function version is rebuilt as a SequenceAuthLibrary FunctionVersion by copying
            // its four fields one by one, because the incoming object is a 4.12 library type.
            // These copies run before the try block, so an exception here does not reach the NACK
            // path in the catch below.
            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // Request conversion, the application callback and response conversion all sit in this
            // try. A failure in any of them takes the same NACK path. The unqualified Convert used
            // for the response resolves to the enclosing MessageAuth.V4_12.Convert, not
            // System.Convert, because members of enclosing namespaces are found before the file's
            // using directives.
            try
            {
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // The FileStream on the converted request is reassigned from the original 4.12
                // request. The application therefore gets the very stream object the 4.12 library
                // supplied, whatever ToReqSdkIF set on that property.
                parameter.Request.FileStream = e.Request.FileStream;

                //Common event notification.
                base.OnEventAuthenticate(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventAuthenticateParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtAuthenticate();
                // On failure, a new response is built whose only content is the NACK Result. The
                // regular literal "Internal exception.\\" yields one backslash, so the description
                // passed on is "Internal exception.\:Authenticate Event" with error code "129".
                // The exception is logged at Fatal level by its message only and is not rethrown,
                // so the device still receives a response.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":Authenticate Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The finally block runs on both the success and the NACK path. It overwrites
                // whatever FunctionVersion the converter or the application set with the one from
                // m_Main's DeviceCommunicationSetting, so the returned version is this side's
                // configured one, not the version the device sent.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_GETCONTROLDATA) handler -
        /// <summary>
        /// Processing the event of DEVICE_GETCONTROLDATA.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventGetControlData(object sender, DevExtGetControlData e)
        {
            //Create event parameter.
            GetControlDataEventArgs parameter = new GetControlDataEventArgs();
            // As in every request handler, the parameter object is new per call, and the IP
            // address is forwarded from the event argument without validation.
            parameter.IPAddress = e.IPAddress;

            // Copying the device's requested version into the argument lets the application see
            // which version the request carried. The version that goes back in the response is set
            // separately in the finally block.
            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // Unlike Authenticate, no fields are patched after conversion, so the SDK request is
            // exactly what ToReqSdkIF returns. parameter.Response is read right after the base
            // call, so the application must fill it synchronously inside its handler for it to be
            // converted.
            try{
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventGetControlData(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventGetControlDataParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtGetControlData();
                // Here the NACK description becomes "Internal exception.\:GetControlData Event".
                // The code "129" is the same literal in all fifteen request handlers, so only the
                // event name in the description tells the sources apart.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":GetControlData Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // On the success path, the object stamped here is the one ToResMessage produced
                // from the application's Response. On the failure path, it is the NACK object
                // created in the catch.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_GETDATA) handler -
        /// <summary>
        /// Processing the event of DEVICE_GETDATA.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventGetData(object sender, DevExtGetData e)
        {
            //Create event parameter.
            GetDataEventArgs parameter = new GetDataEventArgs();
            // The GetData argument gets the same IP address forwarding, so the application can
            // tell which device the data request came from.
            parameter.IPAddress = e.IPAddress;

            // ApplicationType, Major, Minor and Special are the four fields copied. Any other
            // property the 4.12 version object may have is not carried into the SDK argument.
            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // If ToReqSdkIF throws, the base event is never raised, and the application does not
            // see this GetData request at all. The device gets a NACK instead.
            try{
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventGetDataParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventGetData(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventGetDataParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtGetData();
                // Example: a converter exception here yields the description "Internal
                // exception.\:GetData Event" and code "129". GetNackResultByApplicationError wraps
                // that text further, as traced there.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":GetData Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // This overrides any version the application may have placed in its Response,
                // because it runs after the conversion that copied the Response.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_GETSCREEN) handler -
        /// <summary>
        /// Processing the event of DEVICE_GETSCREEN.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventGetScreen(object sender, DevExtGetScreen e)
        {
            //Create event parameter.
            GetScreenEventArgs parameter = new GetScreenEventArgs();
            // GetScreen uses its own GetScreenEventArgs type. The IP address and function version
            // are still set the same way before conversion.
            parameter.IPAddress = e.IPAddress;

            // The version copy reads e.Request, so it assumes the 4.12 request object and its
            // FunctionVersion are already populated when the event fires.
            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The base OnEventGetScreen call is the point where the application's screen logic
            // runs. Everything before it is translation, and everything after it converts the
            // application's Response back to the 4.12 library type.
            try
            {
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventGetScreen(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventGetScreenParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtGetScreen();
                // The NACK response for GetScreen carries only Result; any screen content the
                // application may have produced before throwing is dropped, because e.Response is
                // replaced by a new object.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":GetScreen Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The function version is assigned after the catch block, so even a NACK response
                // carries the configured version.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_CONFIRMCONNECT) handler -
        /// <summary>
        /// Processing the event of DEVICE_CONFIRMCONNECT.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventConfirmConnect(object sender, DevExtConfirmConnect e)
        {
            //Create event parameter.
            ConfirmConnectEventArgs parameter = new ConfirmConnectEventArgs();
            // ConfirmConnect builds a ConfirmConnectEventArgs and forwards the device's IP address
            // unchanged.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The ConfirmConnect request is converted, handed to the application, and its Response
            // converted back, all inside this try. An exception at any of those steps produces a
            // NACK rather than leaving e.Response unset.
            try{
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventConfirmConnect(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventConfirmConnectParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtConfirmConnect();
                // The description passed here is "Internal exception.\:ConfirmConnect Event" with
                // the shared code "129".
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":ConfirmConnect Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is written to the ConfirmConnect response on both the
                // success and the NACK path.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_GETFUNCTIONLIMITATION) handler -
        /// <summary>
        /// Processing the event of DEVICE_GETFUNCTIONLIMITATION.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventGetFunctionLimitation(object sender, DevExtGetFunctionLimitation e)
        {
            // Create event parameter.
            GetFunctionLimitationEventArgs parameter = new GetFunctionLimitationEventArgs();
            // GetFunctionLimitation follows the request-handler shape: IP address, then a
            // four-field version copy, then the guarded conversion and callback.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The application's function-limitation decision travels back only through
            // parameter.Response. If its handler leaves that unset, ToResMessage receives whatever
            // default the argument type holds.
            try{
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventGetFunctionLimitation(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtGetFunctionLimitation();
                // The NACK description here is "Internal exception.\:GetFunctionLimitation Event".
                // A NACK replaces the whole response, so no limitation data is returned with it.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":GetFunctionLimitation Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured function version is stamped on the GetFunctionLimitation response
                // after the try/catch.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_GETCOUNTERTICKET) handler -
        /// <summary>
        /// Processing the event of DEVICE_GETCOUNTERTICKET.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventGetCounterTicket(object sender, DevExtGetCounterTicket e)
        {
            //Create event parameter.
            GetCounterTicketEventArgs parameter = new GetCounterTicketEventArgs();
            // GetCounterTicket forwards the device IP so the application can associate the ticket
            // request with a device.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The ticket request is converted to the SDK type before the application sees it, and
            // the ticket the application returns is converted back after its handler returns.
            try{
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventGetCounterTicket(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtGetCounterTicket();
                // On failure the device receives a NACK whose description is "Internal
                // exception.\:GetCounterTicket Event" and whose code is "129".
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":GetCounterTicket Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is set on the GetCounterTicket response whether the
                // application succeeded or the NACK path ran.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_RETURNCOUNTERTICKET) handler -
        /// <summary>
        /// Processing the event of DEVICE_RETURNCOUNTERTICKET.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventReturnCounterTicket(object sender, DevExtReturnCounterTicket e)
        {
            //Create event parameter.
            ReturnCounterTicketEventArgs parameter = new ReturnCounterTicketEventArgs();
            // ReturnCounterTicket uses its own argument type; IP address and version are filled
            // before any conversion.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The returned-ticket request is converted, passed to the application, and its
            // Response converted back. All of this is inside the try, so a failure at any step
            // sends a NACK instead.
            try{
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventReturnCounterTicket(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtReturnCounterTicket();
                // The NACK description here is "Internal exception.\:ReturnCounterTicket Event".
                // Only the exception message goes to the Fatal log, not its type or stack.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":ReturnCounterTicket Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Same stamping as the other request handlers, applied to the ReturnCounterTicket
                // response.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_NOTIFYCOUNTER) handler -
        /// <summary>
        /// Processing the event of DEVICE_NOTIFYCOUNTER.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventNotifyCounter(object sender, DevExtNotifyCounter e)
        {
            //Create event parameter.
            NotifyCounterEventArgs parameter = new NotifyCounterEventArgs();
            // Despite the Notify prefix, NotifyCounter is handled as a request event: it reads
            // e.Request and sets e.Response. This differs from NotifyCloseScreen, which works on
            // e.Report.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The counter notification is converted and forwarded, and the application's
            // acknowledgement is converted back from parameter.Response.
            try{
                //Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);

                //Common event notification.
                base.OnEventNotifyCounter(this, parameter);

                //Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                //Create NACK.
                e.Response = new DevResExtNotifyCounter();
                // The NACK description here is "Internal exception.\:NotifyCounter Event" with
                // code "129".
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":NotifyCounter Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is written to the NotifyCounter response in the finally
                // block.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_NOTIFYCLOSESCREEN) handler -
        /// <summary>
        /// Processing the event of DEVICE_NOTIFYCLOSESCREEN.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventNotifyCloseScreen(object sender, DevExtNotifyCloseScreen e)
        {
            //Create event parameter.
            NotifyCloseScreenEventArgs parameter = new NotifyCloseScreenEventArgs();
            // NotifyCloseScreen is a report event: the argument gets the IP address and a Report,
            // but there is no Response to fill.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            // The version is copied from e.Report rather than e.Request, because report events
            // expose their payload through Report.
            parameter.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // The report is converted with a method named ToReqSdkIF even though its result goes
            // into parameter.Report. The application is notified, and nothing flows back to the
            // device from this handler.
            try{
                //Convert Report parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Report = MessageAuth.V4_12.Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);

                //NotifyCloseScreen does not has a response.

                //Common event notification.
                base.OnEventNotifyCloseScreen(this, parameter);                
            }
            catch (Exception ex)
            {
                //NotifyCloseScreen does not has a response.

                //Write Fatal log.
                string message = "Application exception occurred:"
                    + "\\Message: {0}"
                    + "\\Source : {1}"
                    + "\\Type   : {2}"
                    + "\\Name   : {3}";
                // With no response to carry an error, the failure is recorded in a single
                // formatted log line: message, source, the full name of the type that declared the
                // throwing method, and that method's name. Example: an exception thrown inside a
                // converter method appears with that converter's type and method in the Type and
                // Name fields.
                message = string.Format(message,
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name);
                // The exception is logged and swallowed, so m_Main's event call returns normally
                // even when the application's close-screen handler throws.
                SDKTrace.Fatal(message, m_MFPLogInfo);
            }
        }
        #endregion

        #region - event(DEVICE_SETDEFAULTAPPLICATION) handler -
        /// <summary>
        /// Processing the event of DEVICE_SETDEFAULTAPPLICATION.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventSetDefaultApplication(object sender, DevExtSetDefaultApplication e)
        {
            // Create event parameter.
            SetDefaultApplicationEventArgs parameter = new SetDefaultApplicationEventArgs();
            // SetDefaultApplication is a request event with the same IP and version preparation as
            // the others.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The application's handling of the default-application request happens in the base
            // call. Its outcome is returned only through parameter.Response, which is converted
            // afterwards.
            try{
                // Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);

                // Common event notification.
                base.OnEventSetDefaultApplication(this, parameter);

                // Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                // Create NACK.
                e.Response = new DevResExtSetDefaultApplication();
                // The NACK description here is "Internal exception.\:SetDefaultApplication Event"
                // with code "129".
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":SetDefaultApplication Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is stamped on the SetDefaultApplication response on every
                // path that reaches the finally block.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_GETUSERCONFIGURATION) handler -
        /// <summary>
        /// Processing the event of DEVICE_GETUSERCONFIGURATION.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventGetUserConfiguration(object sender, DevExtGetUserConfiguration e)
        {
            // Create event parameter.
            GetUserConfigurationEventArgs parameter = new GetUserConfigurationEventArgs();
            // GetUserConfiguration forwards the device IP and requested version unchanged into its
            // own argument type.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The user-configuration request is translated to the SDK type, the application fills
            // parameter.Response during the base call, and that Response is translated back to the
            // 4.12 type.
            try{
                // Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);

                // Common event notification.
                base.OnEventGetUserConfiguration(this, parameter);

                // Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                // Create NACK.
                e.Response = new DevResExtGetUserConfiguration();
                // The NACK description here is "Internal exception.\:GetUserConfiguration Event".
                // Partial configuration data is not returned, because the catch replaces
                // e.Response.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":GetUserConfiguration Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is stamped on the GetUserConfiguration response after the
                // try/catch.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_SETMYPANELINFO) handler -
        /// <summary>
        /// Processing the event of DEVICE_SETMYPANELINFO.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventSetMyPanelInfo(object sender, DevExtSetMyPanelInfo e)
        {
            // Create event parameter.
            SetMyPanelInfoEventArgs parameter = new SetMyPanelInfoEventArgs();
            // SetMyPanelInfo builds its argument like the other request handlers: the IP first,
            // then the version copy.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The panel-info request reaches the application only after successful conversion, and
            // the application's reply is converted back in the same try.
            try{
                // Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);

                // Common event notification.
                base.OnEventSetMyPanelInfo(this, parameter);

                // Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                // Create NACK.
                e.Response = new DevResExtSetMyPanelInfo();
                // The NACK description here is "Internal exception.\:SetMyPanelInfo Event" with
                // the shared code "129".
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":SetMyPanelInfo Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is set on the SetMyPanelInfo response whether or not a
                // NACK was built.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_NOTIFYLOGOUT) handler -
        /// <summary>
        /// Processing the event of DEVICE_NOTIFYLOGOUT.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventNotifyLogout(object sender, DevExtNotifyLogout e)
        {
            // Create event parameter.
            NotifyLogoutEventArgs parameter = new NotifyLogoutEventArgs();
            // NotifyLogout is a request event with a Response, unlike LogoutNotification further
            // down, which is a report event handled without one.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The logout request is converted, the application is notified, and its Response
            // converted back, so the device gets an answer to this logout.
            try{
                // Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);

                // Common event notification.
                base.OnEventNotifyLogout(this, parameter);

                // Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                // Create NACK.
                e.Response = new DevResExtNotifyLogout();
                // The NACK description here is "Internal exception.\:NotifyLogout Event", so a
                // failure during logout handling still answers the device.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":NotifyLogout Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is stamped on the NotifyLogout response.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_GETACCOUNTMAP) handler -
        /// <summary>
        /// Processing the event of DEVICE_GETACCOUNTMAP.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventGetAccountMap(object sender, DevExtGetAccountMap e)
        {
            // Create event parameter.
            GetAccountMapEventArgs parameter = new GetAccountMapEventArgs();
            // GetAccountMap forwards the device IP and requested version into a
            // GetAccountMapEventArgs.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The account-map request is converted to the SDK type, and the map the application
            // supplies in parameter.Response is converted back to the 4.12 message.
            try{
                // Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);

                // Common event notification.
                base.OnEventGetAccountMap(this, parameter);

                // Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                // Create NACK.
                e.Response = new DevResExtGetAccountMap();
                // The NACK description here is "Internal exception.\:GetAccountMap Event". The
                // NACK carries no map, only the error Result.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":GetAccountMap Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is stamped on the GetAccountMap response in the finally
                // block.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_NOTIFYSCREENDATA) handler -
        /// <summary>
        /// Processing the event of DEVICE_NOTIFYSCREENDATA.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventNotifyScreenData(object sender, DevExtNotifyScreenData e)
        {
            // Create event parameter.
            NotifyScreenDataEventArgs parameter = new NotifyScreenDataEventArgs();
            // NotifyScreenData, despite its name, is handled as a request event that reads
            // e.Request and returns e.Response.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            parameter.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The screen data is converted and passed to the application, and its Response
            // converted back, all within the guarded block.
            try{
                // Convert request parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Request = MessageAuth.V4_12.Convert.EventNotifyScreenDataParameter.ToReqSdkIF(e.Request);

                // Common event notification.
                base.OnEventNotifyScreenData(this, parameter);

                // Convert response parameter.(SDK_IFLibrary -> V4_12Library)
                e.Response = Convert.EventNotifyScreenDataParameter.ToResMessage(parameter.Response);
            }
            catch (Exception ex)
            {
                // Create NACK.
                e.Response = new DevResExtNotifyScreenData();
                // The NACK description here is "Internal exception.\:NotifyScreenData Event" with
                // code "129". This is the last of the fifteen request handlers.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\" + ":NotifyScreenData Event", "129");

                //Write Fatal log. 
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The configured version is stamped on the NotifyScreenData response, as in every
                // other request handler.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        #endregion

        #region - event(DEVICE_AUTHENTICATIONSTATUS) handler -
        /// <summary>
        /// Processing the event of DEVICE_AUTHENTICATIONSTATUS.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventAuthenticationStatus(object sender, DevExtAuthenticationStatus e)
        {
            //Create event parameter.
            AuthenticationStatusEventArgs parameter = new AuthenticationStatusEventArgs();
            // AuthenticationStatus is a report event: only IP, version and Report are set, and the
            // device gets no response from this handler.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            // The version is read from e.Report, matching the report-style argument of this event.
            parameter.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // Conversion and the application callback share this try. A throw in either is logged
            // and absorbed rather than propagated back into m_Main.
            try
            {
                //Convert report parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Report = MessageAuth.V4_12.Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);

                //Common event notification.
                base.OnEventAuthenticationStatus(this, parameter);
            }
            catch(Exception ex)
            {
                //Write Fatal log.
                string message = "Application exception occurred:"
                    + "\\Message: {0}"
                    + "\\Source : {1}"
                    + "\\Type   : {2}"
                    + "\\Name   : {3}";
                // The log text holds the exception's message, source, declaring type and method
                // name, each after a backslash-separated label. Nothing is rethrown, so the caller
                // never sees the failure.
                message = string.Format(message,
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name);
                // This Fatal entry is the only trace of a failed authentication-status
                // notification, because report events have no response that could carry an error.
                SDKTrace.Fatal(message, m_MFPLogInfo);
            }
        }
        #endregion

        #region - event(DEVICE_LOGOUTNOTIFICATION) handler -
        /// <summary>
        /// Processing the event of DEVICE_LOGOUTNOTIFICATION.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventLogoutNotification(object sender, DevExtLogoutNotification e)
        {
            //Create event parameter.
            LogoutNotificationEventArgs parameter = new LogoutNotificationEventArgs();
            // LogoutNotification is a report event carrying e.Report, unlike NotifyLogout above,
            // which answers with a Response.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            // The version fields come from e.Report, as in the other three report handlers.
            parameter.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // The report is converted and forwarded to the application through the base event,
            // with no return path to the device.
            try
            {
                //Convert report parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Report = MessageAuth.V4_12.Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);

                //Common event notification.
                base.OnEventLogoutNotification(this, parameter);
            }
            catch (Exception ex)
            {
                //Write Fatal log.
                string message = "Application exception occurred:"
                    + "\\Message: {0}"
                    + "\\Source : {1}"
                    + "\\Type   : {2}"
                    + "\\Name   : {3}";
                // The same four-part log message is built here as in the other report handlers,
                // naming the type and method where the exception was thrown.
                message = string.Format(message,
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name);
                // The exception is logged at Fatal level and swallowed, so the logout notification
                // ends silently on failure.
                SDKTrace.Fatal(message, m_MFPLogInfo);
            }
        }
        #endregion

        #region - event(DEVICE_NOTIFYSMBFBINFO) handler -
        /// <summary>
        /// Processing the event of DEVICE_NOTIFYSMBFBINFO.
        /// </summary>
        /// <param name="sender">Event notification.</param>
        /// <param name="e">Event arguument.</param>
        private void OnEventNotifySMBFBInfo(object sender, DevExtNotifySMBFBInfo e)
        {
            //Create event parameter.
            NotifySMBFBInfoEventArgs parameter = new NotifySMBFBInfoEventArgs();
            // NotifySMBFBInfo is the fourth report event: the argument gets IP, version and a
            // converted Report only.
            parameter.IPAddress = e.IPAddress;

            parameter.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            // The version is copied from e.Report before the try, like the other report handlers.
            parameter.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            parameter.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            parameter.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            parameter.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // The converted report reaches the application through the base event. Any exception
            // from conversion or from the application is caught below.
            try
            {
                //Convert report parameter.(V4_12Library -> SDK_IFLibrary)
                parameter.Report = MessageAuth.V4_12.Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);

                //Common event notification.
                base.OnEventNotifySMBFBInfo(this, parameter);
            }
            catch (Exception ex)
            {
                //Write Fatal log.
                string message = "Application exception occurred:"
                    + "\\Message: {0}"
                    + "\\Source : {1}"
                    + "\\Type   : {2}"
                    + "\\Name   : {3}";
                // The failure is described by message, source, declaring type and method name in
                // one log line, since there is no response to report it in.
                message = string.Format(message,
                    ex.Message,
                    ex.Source,
                    ex.TargetSite.DeclaringType.FullName,
                    ex.TargetSite.Name);
                // After logging, the handler returns normally, and m_Main's event invocation is
                // not interrupted.
                SDKTrace.Fatal(message, m_MFPLogInfo);
            }
        }
        #endregion

        #endregion

        #endregion

        #region - private method -

        /// <summary>
        /// When the error is occurred in the application, a NACK is created.
        /// </summary>
        /// <param name="description">Error details of an application</param>
        /// <param name="errorCode">Error code of an application</param>
        /// <returns>Result parameter</returns>
        protected DevDataCommon GetNackResultByApplicationError(string description, string errorCode)
        {
            //Set the general response
            DevDataCommon result = new DevDataCommon();
            // The ResultInfo and ErrorInfo.Code values are plain string literals set as given.
            // This method does not interpret them, and the callers always pass the code "129".
            result.ResultInfo = "2";

            // A new ErrorInfo is created for every call, so NACK results from different requests
            // never share an error object.
            result.ErrorInfo = new DevDataCommonError();
            result.ErrorInfo.Code = errorCode;
            // The description text is put together from fixed segments plus the caller's detail.
            // For GetData it becomes "Application Error\\Please try again later,\or contact a
            // system administrator.\\[Detail]\Internal exception.\:GetData Event", where each @"\"
            // contributes one backslash.
            result.ErrorInfo.Description = "Application Error" + @"\" + @"\" + "Please try again later," + @"\" + "or contact a system administrator." + @"\" + @"\" + "[Detail]" + @"\" + description;

            // The Result is returned, not stored, and the caller assigns it to its own new
            // response object.
            return result;
        }
        
        #endregion

        #region - public -
        /// <summary>
        /// FunctionVersion
        /// </summary>
        public override FunctionVersion FunctionVersion
        {
            // Each read builds a fresh SequenceAuthLibrary FunctionVersion from the four fields of
            // m_Main's configured version. Setting fields on the returned object therefore does
            // not change m_Main's setting object.
            get
            {
                // Every field is read through the full DeviceCommunicationSetting chain, so the
                // value reflects the setting at the moment of the call.
                FunctionVersion functionVersion = new FunctionVersion();
                functionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                functionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                functionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                functionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                // The returned object is of the SequenceAuthLibrary type expected by the base
                // class override, not the 4.12 library's own version type.
                return functionVersion;
            }
        }
        #endregion
    }
}
