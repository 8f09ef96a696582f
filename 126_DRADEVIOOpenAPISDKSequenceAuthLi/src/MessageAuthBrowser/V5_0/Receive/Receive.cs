/*
 * Bridges a device-side message manager to the SDK's request manager. Receive subscribes to the
 * events of a MainControlManager, turns each device-side event argument into the matching SDK-side
 * argument, and passes it to the handler in the base DevReqManager. For request-style events, the
 * SDK-side response is converted back onto the device-side argument. If anything throws, a NACK
 * result is built in its place, and the locally configured function version is stamped on the
 * response in every case. Report-style events carry no response, so their handlers only forward
 * the report and log failures. Handlers are live only between StartReceiveEventControl and
 * StopReceiveEventControl, which attach and detach them as a pair.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtReportCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtLogoutNotificationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifySMBFBInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifyCostCenterResettingResultNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtClearUserPropertiesResultNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.DevLogManager;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Receive
{
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library;

    /// <summary>
    /// Derives from DevReqManager, whose OnEvent methods receive every converted argument. This
    /// class declares no events of its own and only converts between the device-side and SDK-side
    /// argument families around those base calls.
    /// </summary>
    class Receive : DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.DevReqManager
    {
        /// <summary>
        /// Device-side manager that raises the events handled here and holds
        /// DeviceCommunicationSetting, from which every response's function version and the
        /// FunctionVersion property are read. It is assigned only in the constructor and used
        /// without a null check, so a null main fails with NullReferenceException on the first
        /// Start or Stop call.
        /// </summary>
        private MainControlManager m_Main;

        /// <summary>
        /// Receive class constructor
        /// </summary>
        public Receive(MainControlManager main)
        {
            // Only stores the manager. No handler is attached until StartReceiveEventControl runs,
            // so events that main raises before then never reach this instance.
            m_Main = main;

        }

        /// <summary>
        /// Start receive control
        /// </summary>
        /// <param name="isCreateCache">Flag for generate cache</param>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // The cache flag is passed to m_Main unchanged and is not used anywhere else in this
            // class. m_Main's receive control is started before any of the handlers below is
            // attached.
            m_Main.StartReceiveEventControl(isCreateCache);

            // Each += adds one more handler and nothing guards against repeats. Calling this
            // method twice without StopReceiveEventControl in between attaches every handler
            // twice, so each device event would be converted and forwarded to the base class
            // twice.
            m_Main.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
            // Every event attached in this list has a matching detach in StopReceiveEventControl.
            // A new event must be added to both lists, or its handler stays attached after Stop.
            m_Main.EventGetCostCenterResetScreen += new GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);
            m_Main.EventConfirmConnect += new ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new NotifyCounterEventHandler(OnEventNotifyCounter);
            // NotifyCloseScreen and the five events from AuthenticationStatus onward carry a
            // Report rather than a Request, and their handlers set no response on the device-side
            // argument.
            m_Main.EventNotifyCloseScreen += new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new GetAccountMapEventHandler(OnEventGetAccountMap);
            // From here to the end of the list the handlers are report-only. A failure in one of
            // them is written to SDKTrace with the message, source, type and method name, and no
            // NACK is produced.
            m_Main.EventAuthenticationStatus += new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult += new ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
            m_Main.EventNotifyCostCenterResettingResult += new NotifyCostCenterResettingResultEventHandler(OnEventNotifyCostCenterResettingResult);
        }

        /// <summary>
        /// Start receive control
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // Parameterless form passes false as the cache flag and is otherwise identical to the
            // overload above.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// Stop receive control
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // m_Main's receive control is stopped first and every handler is detached afterwards,
            // so the steps are in the same order as in StartReceiveEventControl.
            m_Main.StopReceiveEventControl();

            // Removing with a freshly created delegate still works, because C# delegate equality
            // compares the target and the method. Removing a handler that was never attached is a
            // no-op, and one -= removes only one copy if a handler was attached more than once.
            m_Main.EventAuthenticate -= new AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData -= new GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData -= new GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen -= new GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventGetCostCenterResetScreen -= new GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);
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
            m_Main.EventAuthenticationStatus -= new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo -= new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult -= new ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
            m_Main.EventNotifyCostCenterResettingResult -= new NotifyCostCenterResettingResultEventHandler(OnEventNotifyCostCenterResettingResult);
        }

        /// <summary>
        /// Event processing of Authentication
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtAuthenticateEventArgs class</param>
        private void OnEventAuthenticate(object sender, DevExtAuthenticateEventArgs e)
        {
            // The SDK-side arguments are built fresh for each event. The incoming sender is not
            // used, and this instance is passed as sender to the base call.
            AuthenticateEventArgs evt = new AuthenticateEventArgs();
            evt.IPAddress = e.IPAddress;

            // The four version fields are copied into a new FunctionVersion, so the SDK-side args
            // do not share the device request's object. These lines run before the try block, so
            // if e.Request or its FunctionVersion is null, the NullReferenceException leaves this
            // handler and is not turned into a NACK response.
            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // Converts the device request into the SDK request type. Any exception thrown by
                // the converter is handled by the catch below and answered with a NACK.
                evt.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // This is the only handler that sets a field after conversion: it assigns the
                // device request's FileStream value to the SDK request before the application's
                // handler sees it.
                evt.Request.FileStream = e.Request.FileStream;

                // The base call is where the application answers, and whatever it leaves in
                // evt.Response is what the next line converts. The call runs synchronously inside
                // this handler, so e.Response is not set until it returns.
                base.OnEventAuthenticate(this, evt);

                // The converted response is written onto e, the device-side argument object, which
                // is the only place this handler puts its result.
                e.Response = Convert.EventAuthenticateParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                // Replaces any partly built response with a new empty one. On failure, no field
                // produced by the converter or by the application survives, apart from what is set
                // below.
                e.Response = new DevResExtAuthenticate();
                // Traced with the arguments here: the Result gets ResultInfo "2" and
                // ErrorInfo.Code "129", and ErrorInfo.Description ends with "[Detail]", one
                // backslash and then this handler's description text.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event", "129");

                // Only the exception message is logged, without its type or stack trace. The
                // exception is not rethrown, so the handler returns normally with the NACK
                // response in e.Response.
                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs on both the success and the failure path. It overwrites any function
                // version that the converter or the application put on the response with the one
                // configured in m_Main's DeviceCommunicationSetting.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Event processing of GetControlData
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetControlDataEventArgs class</param>
        private void OnEventGetControlData(object sender, DevExtGetControlDataEventArgs e)
        {
            // Follows the same request-handler shape as OnEventAuthenticate, without the
            // FileStream step: build SDK args, convert, call the base, convert back, answer with a
            // NACK on failure, and stamp the local version last.
            GetControlDataEventArgs evt = new GetControlDataEventArgs();
            evt.IPAddress = e.IPAddress;
            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);

                base.OnEventGetControlData(this, evt);

                e.Response = Convert.EventGetControlDataParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtGetControlData();
                // The description suffix names the event, so the handler that failed can be told
                // apart. The error code is "129" in every request handler of this class.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Event processing of OnEventGetData
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetDataEventArgs class</param>
        private void OnEventGetData(object sender, DevExtGetDataEventArgs e)
        {
            // For GetData, failures in either converter and failures in the application code
            // reached through the base call are all caught by the single catch and produce the
            // same kind of NACK.
            GetDataEventArgs evt = new GetDataEventArgs();
            evt.IPAddress = e.IPAddress;
            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);

                base.OnEventGetData(this, evt);

                e.Response = Convert.EventGetDataParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                // DevResExtGetData is created with its defaults, and only Result (here) and
                // FunctionVersion (in finally) are filled in.
                e.Response = new DevResExtGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
       /// <summary>
        /// Event processing of GetScreen
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetScreenEventArgs class</param>
        private void OnEventGetScreen(object sender, DevExtGetScreenEventArgs e)
        {
            // GetScreen request handler. Its version fields come from e.Request, so the SDK side
            // sees the requester's version and not the local one.
            GetScreenEventArgs evt = new GetScreenEventArgs();
            evt.IPAddress = e.IPAddress;
            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);

                base.OnEventGetScreen(this, evt);

                // ToResMessage runs inside the try, so a response that the converter cannot handle
                // is also answered with a NACK and does not escape to m_Main.
                e.Response = Convert.EventGetScreenParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtGetScreen();
                // Traced for GetScreen: Description becomes "Application Error", two backslashes,
                // "Please try again later,", one backslash, "or contact a system administrator.",
                // two backslashes, "[Detail]", one backslash, and then the text passed here.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of EventConfirmConnect
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtConfirmConnectEventArgs class</param>
        private void OnEventConfirmConnect(object sender, DevExtConfirmConnectEventArgs e)
        {
            // ConfirmConnect request handler. As in every handler of this class, the IP address is
            // copied unchanged from the device-side argument.
            ConfirmConnectEventArgs evt = new ConfirmConnectEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);

                base.OnEventConfirmConnect(this, evt);

                e.Response = Convert.EventConfirmConnectParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                // Because the stamp is in finally, it also follows the NACK path. The setting is
                // read through m_Main on every call, so a change to it takes effect on the next
                // response.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of GetFunctionLimitation
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetFunctionLimitationEventArgs class</param>
        private void OnEventGetFunctionLimitation(object sender, DevExtGetFunctionLimitationEventArgs e)
        {
            // GetFunctionLimitation request handler, with the same conversion, base call and
            // fallback order as the handlers above.
            GetFunctionLimitationEventArgs evt = new GetFunctionLimitationEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);

                // The SDK-side args carry the requester's function version copied above, while the
                // response gets the local one in finally, so the two versions may differ.
                base.OnEventGetFunctionLimitation(this, evt);

                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of GetCounterTicket
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetCounterTicketEventArgs class</param>
        private void OnEventGetCounterTicket(object sender, DevExtGetCounterTicketEventArgs e)
        {
            // GetCounterTicket request handler. Its failure answer is a DevResExtGetCounterTicket
            // that carries only Result and FunctionVersion.
            GetCounterTicketEventArgs evt = new GetCounterTicketEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);

                base.OnEventGetCounterTicket(this, evt);

                // Reached only if the base call returns without throwing. An exception from the
                // application's handler skips this conversion and goes straight to the catch.
                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Event processing of EventReturnCounterTicket
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtReturnCounterTicketEventArgs class</param>
        private void OnEventReturnCounterTicket(object sender, DevExtReturnCounterTicketEventArgs e)
        {
            // ReturnCounterTicket request handler, built the same way as GetCounterTicket but with
            // its own argument types and converter pair.
            ReturnCounterTicketEventArgs evt = new ReturnCounterTicketEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);

                // evt.Request is already converted when the base is called. If the converter
                // threw, the base is never called and the application does not see this request.
                base.OnEventReturnCounterTicket(this, evt);

                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of EventNotifyCounter
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtNotifyCounterEventArgs class</param>
        private void OnEventNotifyCounter(object sender, DevExtNotifyCounterEventArgs e)
        {
            // Although the name reads like a notification, NotifyCounter is handled as a request:
            // it receives a Request, returns a converted Response and gets a NACK on failure.
            NotifyCounterEventArgs evt = new NotifyCounterEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);

                base.OnEventNotifyCounter(this, evt);

                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }

            finally
            {
                // Same stamp as in the other request handlers. The blank line before finally does
                // not change the control flow.
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of EventNotifyCloseScreen
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtNotifyCloseScreenEventArgs class</param>
        private void OnEventNotifyCloseScreen(object sender, DevExtNotifyCloseScreenEventArgs e)
        {
            // Report-only handler. It converts e.Report and forwards it, builds no response and
            // stamps no function version.
            NotifyCloseScreenEventArgs evt = new NotifyCloseScreenEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            // The version is read from e.Report rather than e.Request, and this happens outside
            // the try, so a null report is not caught here.
            evt.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // Any exception from this conversion or from the base call below is swallowed
                // without logging. The other report handlers, by contrast, write failures to
                // SDKTrace.
                evt.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);

                base.OnEventNotifyCloseScreen(this, evt);
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Event processing of EventSetDefaultApplication
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtSetDefaultApplicationEventArgs class</param>
        private void OnEventSetDefaultApplication(object sender, DevExtSetDefaultApplicationEventArgs e)
        {
            // SetDefaultApplication request handler, following the request shape with its own
            // converter pair.
            SetDefaultApplicationEventArgs evt = new SetDefaultApplicationEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);

                base.OnEventSetDefaultApplication(this, evt);

                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtSetDefaultApplication();
                // Each NACK carries the same fixed leading text, and only the part after
                // "[Detail]" differs from handler to handler.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of EventGetUserConfiguration
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetUserConfigurationEventArgs class</param>
        private void OnEventGetUserConfiguration(object sender, DevExtGetUserConfigurationEventArgs e)
        {
            // GetUserConfiguration request handler. Its response is built only from what the
            // application leaves in evt.Response, or from the NACK.
            GetUserConfigurationEventArgs evt = new GetUserConfigurationEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);

                base.OnEventGetUserConfiguration(this, evt);

                // The converter for this event maps the SDK-side response back to
                // DevResExtGetUserConfiguration. Its result replaces anything already held in
                // e.Response.
                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of EventSetMyPanelInfo
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtSetMyPanelInfoEventArgs class</param>
        private void OnEventSetMyPanelInfo(object sender, DevExtSetMyPanelInfoEventArgs e)
        {
            // SetMyPanelInfo request handler, with the same order of steps and the same fallback
            // as the others.
            SetMyPanelInfoEventArgs evt = new SetMyPanelInfoEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);

                base.OnEventSetMyPanelInfo(this, evt);

                // If this line throws after the base call succeeded, the application's answer is
                // discarded and replaced by the NACK built below.
                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of EventNotifyLogout
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtNotifyLogoutEventArgs class</param>
        private void OnEventNotifyLogout(object sender, DevExtNotifyLogoutEventArgs e)
        {
            // NotifyLogout is a request with a response. It is a separate event from the
            // report-only LogoutNotification handled further down.
            NotifyLogoutEventArgs evt = new NotifyLogoutEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);

                base.OnEventNotifyLogout(this, evt);

                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of EventGetAccountMap
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetAccountMapEventArgs class</param>
        private void OnEventGetAccountMap(object sender, DevExtGetAccountMapEventArgs e)
        {
            // GetAccountMap request handler, converting the request, calling the base and
            // converting the response in that order.
            GetAccountMapEventArgs evt = new GetAccountMapEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);

                base.OnEventGetAccountMap(this, evt);

                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of GetCostCenterResetScreen
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtGetCostCenterResetScreenEventArgs class</param>
        private void OnEventGetCostCenterResetScreen(object sender, DevExtGetCostCenterResetScreenEventArgs e)
        {
            // GetCostCenterResetScreen request handler. It is attached fifth in
            // StartReceiveEventControl, and that order does not affect how it runs.
            GetCostCenterResetScreenEventArgs evt = new GetCostCenterResetScreenEventArgs();
            evt.IPAddress = e.IPAddress;
            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                evt.Request = Convert.EventGetCostCenterResetScreenParameter.ToReqSdkIF(e.Request);

                base.OnEventGetCostCenterResetScreen(this, evt);

                e.Response = Convert.EventGetCostCenterResetScreenParameter.ToResMessage(evt.Response);
            }
            catch (Exception x)
            {
                e.Response = new DevResExtGetCostCenterResetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCostCenterResetScreen Event", "129");

                SDKTrace.Fatal(x.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Event processing of AuthenticationStatus
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtAuthenticationStatusEventArgs class</param>
        private void OnEventAuthenticationStatus(object sender, DevExtAuthenticationStatusEventArgs e)
        {
            // Report-only handler for AuthenticationStatus. Failures are logged in detail, and
            // nothing is written back to e.
            AuthenticationStatusEventArgs evt = new AuthenticationStatusEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // Conversion uses the same ToReqSdkIF method name as the request handlers, but the
                // result is stored in evt.Report.
                evt.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);

                base.OnEventAuthenticationStatus(this, evt);

            }
            catch (Exception x)
            {
                // The literal puts a backslash after each label line, and {0} to {3} are filled in
                // below. Traced: an exception with Message "m" thrown in method M of type N.T
                // gives "Application exception occurred:\Message: m\Source : …\Type   : N.T\Name
                // : M".
                string message = "Application exception occurred:\\"
                              + "Message: {0}\\"
                              + "Source : {1}\\"
                              + "Type   : {2}\\"
                              + "Name   : {3}";
                // TargetSite is the method that threw, so Type and Name show where the failure
                // happened, which may be inside the converter or in application code reached
                // through the base call. The exception is not rethrown.
                SDKTrace.Fatal(string.Format(message, x.Message, x.Source, x.TargetSite.DeclaringType.FullName, x.TargetSite.Name), m_MFPLogInfo);
            }
         }

        /// <summary>
        /// Event processing of LogoutNotification
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtLogoutNotificationEventArgs class</param>
        private void OnEventLogoutNotification(object sender, DevExtLogoutNotificationEventArgs e)
        {
            // Report-only handler for LogoutNotification. It is distinct from the NotifyLogout
            // request, and no response is produced.
            LogoutNotificationEventArgs evt = new LogoutNotificationEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                evt.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);

                // Whatever the application does with evt is not read back afterwards, because
                // report events return nothing to m_Main.
                base.OnEventLogoutNotification(this, evt);
            }
            catch (Exception x)
            {
                string message = "Application exception occurred:\\"
                              + "Message: {0}\\"
                              + "Source : {1}\\"
                              + "Type   : {2}\\"
                              + "Name   : {3}";
                SDKTrace.Fatal(string.Format(message, x.Message, x.Source, x.TargetSite.DeclaringType.FullName, x.TargetSite.Name), m_MFPLogInfo);
            }
         }

        /// <summary>
        /// Event processing of NotifySMBFBInfo
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtNotifySMBFBInfoEventArgs class</param>
        private void OnEventNotifySMBFBInfo(object sender, DevExtNotifySMBFBInfoEventArgs e)
        {
            // Report-only handler for NotifySMBFBInfo, with the same conversion, forwarding and
            // detailed failure logging as AuthenticationStatus.
            NotifySMBFBInfoEventArgs evt = new NotifySMBFBInfoEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                evt.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);

                base.OnEventNotifySMBFBInfo(this, evt);
            }
            catch (Exception x)
            {
                string message = "Application exception occurred:\\"
                              + "Message: {0}\\"
                              + "Source : {1}\\"
                              + "Type   : {2}\\"
                              + "Name   : {3}";
                SDKTrace.Fatal(string.Format(message, x.Message, x.Source, x.TargetSite.DeclaringType.FullName, x.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Event processing of NotifyCostCenterResettingResult
        /// </summary>
        /// <param name="sender">ManagerBase class</param>
        /// <param name="e">DevExtNotifyCostCenterResettingResultEventArgs class</param>
        private void OnEventNotifyCostCenterResettingResult(object sender, DevExtNotifyCostCenterResettingResultEventArgs e)
        {
            // Report-only handler for NotifyCostCenterResettingResult. The version is taken from
            // e.Report before the try block, like in the other report handlers.
            NotifyCostCenterResettingResultEventArgs evt = new NotifyCostCenterResettingResultEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                evt.Report = Convert.EventNotifyCostCenterResettingResultParameter.ToReqSdkIF(e.Report);

                base.OnEventNotifyCostCenterResettingResult(this, evt);
            }
            catch (Exception x)
            {
                string message = "Application exception occurred:\\"
                              + "Message: {0}\\"
                              + "Source : {1}\\"
                              + "Type   : {2}\\"
                              + "Name   : {3}";
                SDKTrace.Fatal(string.Format(message, x.Message, x.Source, x.TargetSite.DeclaringType.FullName, x.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
         /// Event processing of ClearUserPropertiesResult
         /// </summary>
         /// <param name="sender">ManagerBase class</param>
         /// <param name="e">DevExtClearUserPropertiesResultEventArgs class</param>
        private void OnEventClearUserPropertiesResult(object sender, DevExtClearUserPropertiesResultEventArgs e)
        {
            // Report-only handler for ClearUserPropertiesResult. It is attached last but one in
            // StartReceiveEventControl, and that order does not affect how it runs.
            ClearUserPropertiesResultEventArgs evt = new ClearUserPropertiesResultEventArgs();
            evt.IPAddress = e.IPAddress;

            evt.FunctionVersion = new FunctionVersion();
            evt.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            evt.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            evt.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            evt.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                evt.Report = Convert.EventClearUserPropertiesResultParameter.ToReqSdkIF(e.Report);

                base.OnEventClearUserPropertiesResult(this, evt);
            }
            catch (Exception x)
            {
                string message = "Application exception occurred:\\"
                              + "Message: {0}\\"
                              + "Source : {1}\\"
                              + "Type   : {2}\\"
                              + "Name   : {3}";
                SDKTrace.Fatal(string.Format(message, x.Message, x.Source, x.TargetSite.DeclaringType.FullName, x.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Method to generate Result structure from description string and error code
        /// </summary>
        /// <param name="description">description string</param>
        /// <param name="errorCode">Nack error code</param>
        /// <returns>Actual Result structure</returns>
        protected Result GetNackResultByApplicationError(string description, string errorCode)
        {
            // Builds a failure Result. ResultInfo is always the string "2", and errorCode is
            // stored unchanged without validation. Every caller in this class passes "129".
            Result result = new Result();
            result.ResultInfo = "2";
            result.ErrorInfo = new ErrorInfo();
            result.ErrorInfo.Code = errorCode;
            // The caller's description is appended after fixed text. A null description adds
            // nothing, because C# string concatenation treats null as an empty string.
            result.ErrorInfo.Description = "Application Error\\\\"
                                         + "Please try again later,\\"
                                         + "or contact a system administrator.\\\\"
                                         + "[Detail]\\" 
                                         + description ;

            // A new Result is returned on every call, so callers can attach it to a response
            // without sharing it with another response.
            return result;
        }

        /// <summary>
        /// Function version class
        /// </summary>
         public override FunctionVersion FunctionVersion
        {
            // Returns a new FunctionVersion on each get, filled from m_Main's setting, so a caller
            // can modify the returned object without changing the setting.
            get 
            {
                FunctionVersion functionVersion = new FunctionVersion();

                // The four fields are read through m_Main at the time of the get, so a change to
                // DeviceCommunicationSetting shows up on the next read of this property.
                functionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                functionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                functionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                functionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;

                return functionVersion;
            }
        }
    }
}
