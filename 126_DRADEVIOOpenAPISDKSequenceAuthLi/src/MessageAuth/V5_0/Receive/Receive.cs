/*
 * Turns events raised by a device-side message library into the SDK's own request and report
 * calls, and writes the SDK's answers back for the device. Receive holds a MainControlManager.
 * StartReceiveEventControl starts that manager receiving and subscribes one private handler to
 * each of its events; StopReceiveEventControl stops it and removes the same handlers. Each request
 * handler copies the caller's address and function version, converts the device request to the SDK
 * argument type, calls the matching base-class dispatcher, and converts the SDK response back onto
 * the device event args; on any exception it writes an error result built by
 * GetNackResultByApplicationError instead. Report handlers convert and dispatch the same way, but
 * they return nothing and only log failures.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

using LSDK_CALC = DRADEVIO.OpenAPISDK.MessageAuth5_0Library;
using LSDK_EVENT = DRADEVIO.OpenAPISDK.MessageAuth5_0Library;
using LSDK_REPORT = DRADEVIO.OpenAPISDK.MessageAuth5_0Library;
using IF_EVENT_AUTH = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventAuthenticateParameter;
using IF_EVENT_CCD = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventGetControlDataParameter;
using IF_EVENT_DAT = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventGetDataParameter;
using IF_EVENT_SCR = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventGetScreenParameter;
using IF_EVENT_CPR = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventConfirmConnectParameter;
using IF_EVENT_FLM = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventGetFunctionLimitationParameter;
using IF_EVENT_CNT = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventGetCounterTicketParameter;
using IF_EVENT_RCS = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventReturnCounterTicketParameter;
using IF_EVENT_CNR = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventNotifyCounterParameter;
using IF_EVENT_CSR = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventNotifyCloseScreenParameter;
using IF_EVENT_DEA = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventSetDefaultApplicationParameter;
using IF_EVENT_UST = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventGetUserConfigurationParameter;
using IF_EVENT_MYP = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventSetMyPanelInfoParameter;
using IF_EVENT_OUR = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventNotifyLogoutParameter;
using IF_EVENT_ACM = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventGetAccountMapParameter;
using IF_EVENT_ISR = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventNotifyScreenDataParameter;
using IF_EVENT_AST = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventAuthenticationStatusParameter;
using IF_EVENT_LON = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventLogoutNotificationParameter;
using IF_EVENT_SBF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventNotifySMBFBInfoParameter;
using IF_EVENT_UPR = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert.EventClearUserPropertiesResultParameter;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Receive
{
    /// <summary>
    /// Adapter between the device library's MainControlManager events and the DevReqManager
    /// dispatchers it inherits. It keeps no per-request state, so handlers work only on the event
    /// args they receive plus the shared manager.
    /// </summary>
    internal class Receive : DevReqManager
    {
        /// <summary>
        /// Set only by the constructor. The class uses it for three things: starting and stopping
        /// reception, subscribing to events, and reading the configured function version that is
        /// stamped on responses and exposed through the FunctionVersion property.
        /// </summary>
        private LSDK_CALC.MainControlManager m_Main;
        /// <summary>
        /// The manager is stored as given; no null check is made, so a null here surfaces later as
        /// an exception on the first start, stop or FunctionVersion access.
        /// </summary>
        public Receive(LSDK_CALC.MainControlManager main)
        {
            m_Main = main;
        }
        /// <summary>
        /// The manager is told to start receiving first, and only then are the handlers attached.
        /// C# multicast events keep duplicates, so calling this twice without a stop attaches each
        /// handler twice, and each device event would then be handled twice.
        /// </summary>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // The cache flag is passed straight through to the manager; this class does not use it
            // otherwise.
            m_Main.StartReceiveEventControl(isCreateCache);
            // Each subscription builds a new delegate. The matching removal in
            // StopReceiveEventControl still works, because delegates that wrap the same target and
            // method compare equal.
            m_Main.EventAuthenticate += new LSDK_CALC.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new LSDK_CALC.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new LSDK_CALC.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new LSDK_CALC.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect += new LSDK_CALC.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new LSDK_CALC.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new LSDK_CALC.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new LSDK_CALC.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new LSDK_CALC.NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen += new LSDK_CALC.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new LSDK_CALC.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new LSDK_CALC.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new LSDK_CALC.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new LSDK_CALC.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new LSDK_CALC.GetAccountMapEventHandler(OnEventGetAccountMap);
            // NotifyScreenData is wired like the request events: its handler writes a response
            // back, even though its name reads like a notification.
            m_Main.EventNotifyScreenData += new LSDK_CALC.NotifyScreenDataEventHandler(OnEventNotifyScreenData);
            // This event and the three after it are report events. Their handlers read e.Report
            // and produce no response.
            m_Main.EventAuthenticationStatus += new LSDK_CALC.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new LSDK_CALC.LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new LSDK_CALC.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult += new LSDK_CALC.ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
        }
        /// <summary>
        /// Parameterless overload; it is the same as starting with the cache flag set to false.
        /// </summary>
        public override void StartReceiveEventControl()
        {
            StartReceiveEventControl(false);
        }
        /// <summary>
        /// Mirrors StartReceiveEventControl, but in the reverse order: reception is stopped before
        /// the handlers are detached. Each removal takes off one subscription, so a doubled start
        /// needs a doubled stop to clear everything.
        /// </summary>
        public override void StopReceiveEventControl()
        {
            m_Main.StopReceiveEventControl();
            // Removing a handler that was never added is a no-op for C# events, so calling stop
            // without a prior start does not throw at these lines.
            m_Main.EventAuthenticate -= new LSDK_CALC.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData -= new LSDK_CALC.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData -= new LSDK_CALC.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen -= new LSDK_CALC.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect -= new LSDK_CALC.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new LSDK_CALC.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new LSDK_CALC.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new LSDK_CALC.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new LSDK_CALC.NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen -= new LSDK_CALC.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new LSDK_CALC.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new LSDK_CALC.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new LSDK_CALC.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new LSDK_CALC.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new LSDK_CALC.GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventNotifyScreenData -= new LSDK_CALC.NotifyScreenDataEventHandler(OnEventNotifyScreenData);
            m_Main.EventAuthenticationStatus -= new LSDK_CALC.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new LSDK_CALC.LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo -= new LSDK_CALC.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult -= new LSDK_CALC.ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
        }



        /// <summary>
        /// Request handler for authentication. The pattern is: build the SDK args, dispatch them to
        /// the base class, and write e.Response back for the device library. The function version
        /// copy happens before the try block, so an exception while reading e.Request escapes this
        /// handler instead of producing an error response.
        /// </summary>
        private void OnEventAuthenticate(object sender, LSDK_CALC.DevExtAuthenticateEventArgs e)
        {
            // A fresh SDK argument object is built for each call; nothing is shared between
            // concurrent events.
            AuthenticateEventArgs localArg = new AuthenticateEventArgs();

            // The sender's address is copied as is, so SDK handlers can tell which device the
            // request came from.
            localArg.IPAddress = e.IPAddress;

            // A new FunctionVersion is filled field by field from the request. This keeps the SDK
            // args separate from the device library's own version object.
            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // The converter maps the device request into the SDK request type. The file stream
                // is then assigned on the next line directly from the device request, after the
                // conversion.
                localArg.Request = IF_EVENT_AUTH.ToReqSdkIF(e.Request);
                localArg.Request.FileStream = e.Request.FileStream;
                // Passes this object as the sender. The base dispatcher is expected to fill
                // localArg.Response, which is then converted back on the next line.
                base.OnEventAuthenticate(this, localArg);
                // If the dispatch or the conversion throws, e.Response keeps whatever it held
                // before, and the catch block then replaces it.
                e.Response = IF_EVENT_AUTH.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                // The catch builds an empty response of the device type so that e.Response is
                // non-null before the finally block writes to it.
                e.Response = new LSDK_CALC.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                // The error result carries the event name in its detail text. The code string is
                // the same for every request handler in this class, so the event name in the
                // description is what tells the failures apart.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event", "129");
                // Only the exception message is logged here. The report handlers below log a
                // longer formatted text.
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                // Runs on both success and failure. The response therefore carries the version
                // from the manager's communication setting, not the version the request came with.
                // If e.Response is null at this point, this line throws.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }

        }
        /// <summary>
        /// Same request pattern as authentication, for control data. It has no extra stream copy:
        /// the converted request is dispatched as is.
        /// </summary>
        private void OnEventGetControlData(object sender, LSDK_CALC.DevExtGetControlDataEventArgs e)
        {
            GetControlDataEventArgs localArg = new GetControlDataEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // The try block covers conversion, dispatch and back-conversion, so a failure in
                // any of the three yields the error response.
                localArg.Request = IF_EVENT_CCD.ToReqSdkIF(e.Request);
                base.OnEventGetControlData(this, localArg);
                e.Response = IF_EVENT_CCD.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for data retrieval. It follows the authentication pattern: copy the
        /// address and version, convert, dispatch, convert back, produce an error result on
        /// exception, and stamp the version in finally.
        /// </summary>
        private void OnEventGetData(object sender, LSDK_CALC.DevExtGetDataEventArgs e)
        {
            GetDataEventArgs localArg = new GetDataEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_DAT.ToReqSdkIF(e.Request);
                base.OnEventGetData(this, localArg);
                e.Response = IF_EVENT_DAT.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                // The empty response type must match the event's own response type, because
                // e.Response is typed per event.
                e.Response = new LSDK_CALC.IF.DevResExtGetDataNS.DevResExtGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for screen retrieval, with the same convert, dispatch and convert-back
        /// sequence and the same fallback when an exception occurs.
        /// </summary>
        private void OnEventGetScreen(object sender, LSDK_CALC.DevExtGetScreenEventArgs e)
        {
            GetScreenEventArgs localArg = new GetScreenEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_SCR.ToReqSdkIF(e.Request);
                base.OnEventGetScreen(this, localArg);
                e.Response = IF_EVENT_SCR.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtGetScreenNS.DevResExtGetScreen();
                // Only the event name inside the description text differs from the other handlers.
                // The code string passed to GetNackResultByApplicationError is the same one every
                // request handler uses.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for connection confirmation. Like the others, it answers the device with
        /// a response whose function version comes from the manager setting.
        /// </summary>
        private void OnEventConfirmConnect(object sender, LSDK_CALC.DevExtConfirmConnectEventArgs e)
        {
            ConfirmConnectEventArgs localArg = new ConfirmConnectEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_CPR.ToReqSdkIF(e.Request);
                base.OnEventConfirmConnect(this, localArg);
                e.Response = IF_EVENT_CPR.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for function limitation queries. The SDK request comes from the
        /// converter, and the SDK response is mapped back with the same converter class.
        /// </summary>
        private void OnEventGetFunctionLimitation(object sender, LSDK_CALC.DevExtGetFunctionLimitationEventArgs e)
        {
            GetFunctionLimitationEventArgs localArg = new GetFunctionLimitationEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_FLM.ToReqSdkIF(e.Request);
                base.OnEventGetFunctionLimitation(this, localArg);
                e.Response = IF_EVENT_FLM.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for obtaining a counter ticket. The structure is identical to the other
        /// request handlers, so any change to the shared pattern has to be repeated here.
        /// </summary>
        private void OnEventGetCounterTicket(object sender, LSDK_CALC.DevExtGetCounterTicketEventArgs e)
        {
            GetCounterTicketEventArgs localArg = new GetCounterTicketEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_CNT.ToReqSdkIF(e.Request);
                base.OnEventGetCounterTicket(this, localArg);
                e.Response = IF_EVENT_CNT.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for returning a counter ticket. Its converter alias differs from the one
        /// used to get a ticket, so each direction has its own mapping.
        /// </summary>
        private void OnEventReturnCounterTicket(object sender, LSDK_CALC.DevExtReturnCounterTicketEventArgs e)
        {
            ReturnCounterTicketEventArgs localArg = new ReturnCounterTicketEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_RCS.ToReqSdkIF(e.Request);
                base.OnEventReturnCounterTicket(this, localArg);
                e.Response = IF_EVENT_RCS.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Despite its notify name, this handler follows the request pattern and writes a response
        /// that includes a result.
        /// </summary>
        private void OnEventNotifyCounter(object sender, LSDK_CALC.DevExtNotifyCounterEventArgs e)
        {
            NotifyCounterEventArgs localArg = new NotifyCounterEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // If the converter throws on an unexpected device request, the catch turns the
                // failure into an error response instead of letting it reach the device library.
                localArg.Request = IF_EVENT_CNR.ToReqSdkIF(e.Request);
                base.OnEventNotifyCounter(this, localArg);
                e.Response = IF_EVENT_CNR.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Report handler. Unlike the request handlers, it reads e.Report, produces no response and
        /// has no finally block, so the only visible outcome of a failure is the log entry.
        /// </summary>
        private void OnEventNotifyCloseScreen(object sender, LSDK_CALC.DevExtNotifyCloseScreenEventArgs e)
        {
            NotifyCloseScreenEventArgs localArg = new NotifyCloseScreenEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            // The version is read from e.Report here. As in the request handlers, this sits
            // outside the try block.
            localArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // The converter's method name is shared with the request converters, but here it
                // converts the report.
                localArg.Report = IF_EVENT_CSR.ToReqSdkIF(e.Report);
                base.OnEventNotifyCloseScreen(this, localArg);
            }
            catch (Exception ex)
            {
                // The log text is built from the exception's message, source, declaring type and
                // method name. Reading TargetSite.DeclaringType happens inside the catch, so an
                // exception raised while building this text leaves the handler.
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), this.m_MFPLogInfo);
            }
        }
        /// <summary>
        /// Request handler for setting the default application, built on the common request
        /// pattern.
        /// </summary>
        private void OnEventSetDefaultApplication(object sender, LSDK_CALC.DevExtSetDefaultApplicationEventArgs e)
        {
            SetDefaultApplicationEventArgs localArg = new SetDefaultApplicationEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_DEA.ToReqSdkIF(e.Request);
                base.OnEventSetDefaultApplication(this, localArg);
                e.Response = IF_EVENT_DEA.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                // An empty response plus an error result is what the device library receives
                // whenever anything inside the try block fails.
                e.Response = new LSDK_CALC.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for user configuration queries, with the same per-event converter and
        /// fallback structure.
        /// </summary>
        private void OnEventGetUserConfiguration(object sender, LSDK_CALC.DevExtGetUserConfigurationEventArgs e)
        {
            GetUserConfigurationEventArgs localArg = new GetUserConfigurationEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_UST.ToReqSdkIF(e.Request);
                base.OnEventGetUserConfiguration(this, localArg);
                e.Response = IF_EVENT_UST.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for panel information updates. The response is converted back even for a
        /// set operation, so the device receives a result.
        /// </summary>
        private void OnEventSetMyPanelInfo(object sender, LSDK_CALC.DevExtSetMyPanelInfoEventArgs e)
        {
            SetMyPanelInfoEventArgs localArg = new SetMyPanelInfoEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_MYP.ToReqSdkIF(e.Request);
                base.OnEventSetMyPanelInfo(this, localArg);
                e.Response = IF_EVENT_MYP.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for the logout notice. It uses Request and Response like a request,
        /// unlike LogoutNotification below, which is a report.
        /// </summary>
        private void OnEventNotifyLogout(object sender, LSDK_CALC.DevExtNotifyLogoutEventArgs e)
        {
            NotifyLogoutEventArgs localArg = new NotifyLogoutEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_OUR.ToReqSdkIF(e.Request);
                base.OnEventNotifyLogout(this, localArg);
                e.Response = IF_EVENT_OUR.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for account map queries, following the common request sequence.
        /// </summary>
        private void OnEventGetAccountMap(object sender, LSDK_CALC.DevExtGetAccountMapEventArgs e)
        {
            GetAccountMapEventArgs localArg = new GetAccountMapEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_ACM.ToReqSdkIF(e.Request);
                base.OnEventGetAccountMap(this, localArg);
                e.Response = IF_EVENT_ACM.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Request handler for screen data notices. It answers with a response, as the subscription
        /// in StartReceiveEventControl implies.
        /// </summary>
        private void OnEventNotifyScreenData(object sender, LSDK_CALC.DevExtNotifyScreenDataEventArgs e)
        {
            NotifyScreenDataEventArgs localArg = new NotifyScreenDataEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                localArg.Request = IF_EVENT_ISR.ToReqSdkIF(e.Request);
                base.OnEventNotifyScreenData(this, localArg);
                e.Response = IF_EVENT_ISR.ToResMessage(localArg.Response);
            }
            catch (Exception ex)
            {
                e.Response = new LSDK_CALC.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyScreenData Event", "129");
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        /// <summary>
        /// Report handler for authentication status. It only forwards the converted report to the
        /// base dispatcher; nothing is written back to e.
        /// </summary>
        private void OnEventAuthenticationStatus(object sender, LSDK_CALC.DevExtAuthenticationStatusEventArgs e)
        {
            AuthenticationStatusEventArgs localArg = new AuthenticationStatusEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                localArg.Report = IF_EVENT_AST.ToReqSdkIF(e.Report);
                base.OnEventAuthenticationStatus(this, localArg);
            }
            catch (Exception ex)
            {
                // The logging format is the same as in the other report handlers, so log entries
                // can be compared across report types.
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), this.m_MFPLogInfo);
            }
        }
        /// <summary>
        /// Report handler for logout notification. It has the same shape as the other report
        /// handlers: copy the address and version, convert, dispatch, and log on exception.
        /// </summary>
        private void OnEventLogoutNotification(object sender, LSDK_CALC.DevExtLogoutNotificationEventArgs e)
        {
            LogoutNotificationEventArgs localArg = new LogoutNotificationEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                localArg.Report = IF_EVENT_LON.ToReqSdkIF(e.Report);
                base.OnEventLogoutNotification(this, localArg);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), this.m_MFPLogInfo);
            }
        }
        /// <summary>
        /// Report handler for the information report named in the event. It converts and dispatches
        /// without producing a response.
        /// </summary>
        private void OnEventNotifySMBFBInfo(object sender, LSDK_CALC.DevExtNotifySMBFBInfoEventArgs e)
        {
            NotifySMBFBInfoEventArgs localArg = new NotifySMBFBInfoEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                localArg.Report = IF_EVENT_SBF.ToReqSdkIF(e.Report);
                base.OnEventNotifySMBFBInfo(this, localArg);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), this.m_MFPLogInfo);
            }
        }
        /// <summary>
        /// Report handler for the result of clearing user properties. It is the last handler
        /// subscribed, and it follows the report pattern.
        /// </summary>
        private void OnEventClearUserPropertiesResult(object sender, LSDK_CALC.DevExtClearUserPropertiesResultEventArgs e)
        {
            ClearUserPropertiesResultEventArgs localArg = new ClearUserPropertiesResultEventArgs();

            localArg.IPAddress = e.IPAddress;

            localArg.FunctionVersion = new FunctionVersion();
            localArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            localArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            localArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            localArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                localArg.Report = IF_EVENT_UPR.ToReqSdkIF(e.Report);
                base.OnEventClearUserPropertiesResult(this, localArg);
            }
            catch (Exception ex)
            {
                CommonLibrary.Logging.SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}", ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Builds the result used in every request handler's catch block. The caller supplies the
        /// description detail and the error code, and the result status is set to a fixed value.
        /// </summary>
        protected LSDK_CALC.IF.Common.ResultNS.Result GetNackResultByApplicationError(string description, string errorCode)
        {
            LSDK_CALC.IF.Common.ResultNS.Result res = new LSDK_CALC.IF.Common.ResultNS.Result();
            // The result status is a fixed string. It is the same for every error result this
            // method returns, whatever the description or code.
            res.ResultInfo = "2";
            res.ErrorInfo = new LSDK_CALC.IF.Common.ResultNS.ErrorInfo();
            // The caller's code string is stored unchanged; no check is made for null or empty.
            res.ErrorInfo.Code = errorCode;
            // The caller's text is appended after a fixed prefix. The doubled backslashes in the
            // C# source become single literal backslash characters. For example, "Internal
            // exception.\\:GetData Event" yields a description ending in "[Detail]" followed by a
            // backslash, then "Internal exception.", a backslash, and ":GetData Event".
            res.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;
            return res;
        }

        /// <summary>
        /// Reports the version configured on the manager's communication setting. This is the same
        /// source that the finally blocks stamp on outgoing responses.
        /// </summary>
        public override FunctionVersion FunctionVersion
        {
            get
            {
                // Each read returns a new object with the four fields copied, so a caller that
                // changes the returned value does not change the manager's setting.
                FunctionVersion ret = new FunctionVersion();
                ret.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                ret.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                ret.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                ret.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                return ret;
            }
        }
    }
}
