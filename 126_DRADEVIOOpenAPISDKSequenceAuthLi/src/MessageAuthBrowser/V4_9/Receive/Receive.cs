/*
 * Bridges events raised by a MainControlManager into the SDK event model and writes the
 * application's answer back onto the device event. StartReceiveEventControl starts the manager's
 * receive control and attaches eighteen handlers, and StopReceiveEventControl stops it and
 * detaches the same eighteen. Fourteen handlers are request/response: each copies IP address and
 * function version into a fresh SDK argument, converts the request, calls the matching
 * DevReqManager base handler, converts the response back and normalizes its Result, substituting a
 * built error result when anything throws. The other four forward a Report and build no response.
 * m_Main supplies both the events and the device function version stamped on each response.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Receive
{
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library;

    /// <summary>
    /// Overrides the DevReqManager receive-control entry points for this message set. Each handler
    /// reads oArg.Response after the base call returns, so whatever the base leaves in that
    /// property is what gets converted back for the device.
    /// </summary>
    class Receive : DevReqManager
    {
        /// <summary>
        /// Source of every subscribed event and of the device communication setting. It is set once
        /// by the constructor and dereferenced by every method without a null check, so a null
        /// manager fails at the first Start, Stop, event or FunctionVersion read.
        /// </summary>
        private MainControlManager m_Main = null;

        /// <summary>
        /// Only stores the manager; nothing is subscribed here, so no device event reaches this
        /// object until StartReceiveEventControl has been called.
        /// </summary>
        public Receive(MainControlManager main)
            : base()
        {
            this.m_Main = main;
        }

        #region Event Handler

        /// <summary>
        /// Start processing event handler.
        /// <remarks>
        /// Create and subscribe to event handler.
        /// </remarks>
        /// </summary>
        /// <param name="isCreateCache">Identification of the cache</param>  
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // The manager's own receive control is started first, with the cache flag passed
            // through unchanged, and only then are the handlers attached.
            m_Main.StartReceiveEventControl(isCreateCache);
            //subscribe to event
            m_Main.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect += new ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new NotifyCounterEventHandler(OnEventNotifyCounter);
            // This subscription and the AuthenticationStatus, LogoutNotification and
            // NotifySMBFBInfo ones below attach report-only handlers, which forward e.Report and
            // never assign a Response.
            m_Main.EventNotifyCloseScreen += new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventAuthenticationStatus += new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
        }

        /// <summary>
        /// Start processing event handler without creating the cache.
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // Same as passing false; both overloads end up attaching the same eighteen handlers.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// Stop processing event handler
        /// <remarks>
        /// End the subscription of event handler.
        /// </remarks>
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // Stops the manager's receive control before detaching, the reverse of the start
            // order. This is the only place the subscriptions are removed.
            m_Main.StopReceiveEventControl();
            //unsubscribe the event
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
            m_Main.EventAuthenticationStatus -= new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo -= new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
        }
        #endregion

        #region Event Processing
        /// <summary>
        /// Authentication event handler
        /// <remarks>
        /// Authentication event processing <br />
        /// End device is an event triggered by the user performs a login operation
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventAuthenticate(System.Object sender, DevExtAuthenticateEventArgs e)
        {
            // A new SDK argument is built for each device event, so no request data carries over
            // from one event to the next.
            AuthenticateEventArgs oArg = new AuthenticateEventArgs();
            oArg.IPAddress = e.IPAddress;
            // The version is copied field by field into a new FunctionVersion object instead of
            // sharing the request's object. These copies run before the try, so an exception here
            // is not turned into an error response and propagates to the code raising the event.
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // Everything from request conversion to result normalization sits in one try, so a
            // failure at any step yields the same error response built in the catch.
            try
            {
                // Converts the device request into the SDK request type that the base handler
                // works with.
                oArg.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // Assigned after ToReqSdkIF, so this value replaces whatever the converter set for
                // FileStream; the Authenticate path is the only one that does this.
                oArg.Request.FileStream = e.Request.FileStream;
                // Passes this object rather than the original sender as the event source.
                base.OnEventAuthenticate(this, oArg);
                // The device response is rebuilt from the application's oArg.Response; a failure
                // inside ToResMessage is handled like any other exception in this block.
                e.Response = Convert.EventAuthenticateParameter.ToResMessage(oArg.Response);
                // Normalizes the result: if ResultInfo is "2", the error code is forced to "1";
                // other results pass through unchanged.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // A blank response of the device type is created so that the finally block below
                // has a response to stamp and the device gets an answer even after a failure.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                // The detail text names this event, so the error description shown on the device
                // side indicates which handler failed.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event");
                // Only ex.Message is logged, at Fatal level with the m_MFPLogInfo context; the
                // exception is not rethrown, so the manager receives the error response built
                // above.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs on both paths, after the catch, so each response this handler returns
                // carries the device's configured function version, overwriting whatever
                // ToResMessage copied from the application response.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Get control data event handler
        /// <remarks>
        /// Get control data event processing <br />
        /// End device is an event triggered by a specified wait time if you can not get a cache it has occurred
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventGetControlData(System.Object sender, DevExtGetControlDataEventArgs e)
        {
            // Same conversion, base call and error handling as the Authenticate handler, without
            // the FileStream copy.
            GetControlDataEventArgs oArg = new GetControlDataEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            // Copies taken from e.Request before the try; they are not covered by the catch below.
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);
                // After this returns, oArg.Response holds whatever the base handler left there,
                // which is converted back on the next line.
                base.OnEventGetControlData(this, oArg);
                e.Response = Convert.EventGetControlDataParameter.ToResMessage(oArg.Response);
                // A ResultInfo of "2" with, for example, ErrorInfo.Code "9" leaves here with code
                // "1" and its description kept.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                // Error detail names GetControlData so it can be told apart from the other
                // handlers' failures in the description.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Overwrites the response version with the device setting on success and on error.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Get data event handler
        /// <remarks>
        /// Get data event processing
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventGetData(System.Object sender, DevExtGetDataEventArgs e)
        {
            // GetData follows the same request, base call and response sequence; only the
            // converter and the response type differ.
            GetDataEventArgs oArg = new GetDataEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // Uses the GetData converter pair; the request and response types must match those
                // the converter produces and accepts.
                oArg.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);
                base.OnEventGetData(this, oArg);
                e.Response = Convert.EventGetDataParameter.ToResMessage(oArg.Response);
                // Normalization happens after conversion, on the device-side Result object, not on
                // the application's result.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Blank GetData response so e.Response is set before the finally block
                // dereferences it.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtGetDataNS.DevResExtGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The version stamp comes from the manager's setting, not from the version the
                // request arrived with.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Get screen event handler
        /// <remarks>
        /// Get screen event processing
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventGetScreen(System.Object sender, DevExtGetScreenEventArgs e)
        {
            // GetScreen argument; the incoming version is copied so the base handler can see which
            // version the device sent.
            GetScreenEventArgs oArg = new GetScreenEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);
                // Any exception thrown by the base handler or its subscribers is caught below and
                // becomes an error response.
                base.OnEventGetScreen(this, oArg);
                e.Response = Convert.EventGetScreenParameter.ToResMessage(oArg.Response);
                // Normalization uses the same rule as every other request handler here.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Error path creates an empty GetScreen response; only Result and FunctionVersion
                // are filled in.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Confirm connect event handler
        /// <remarks>
        /// Confirm connect event processing
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventConfirmConnect(System.Object sender, DevExtConfirmConnectEventArgs e)
        {
            // ConfirmConnect uses the same copy, convert, dispatch and convert-back sequence.
            ConfirmConnectEventArgs oArg = new ConfirmConnectEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);
                // The base call is synchronous; the device response is built only after it
                // returns.
                base.OnEventConfirmConnect(this, oArg);
                e.Response = Convert.EventConfirmConnectParameter.ToResMessage(oArg.Response);
                // When the application returns ResultInfo "2", its own error code is replaced by
                // "1".
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // On failure, only the error result and version are sent back for ConfirmConnect.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Get function limitation event handler
        /// <remarks>
        /// Get function limitation event processing
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventGetFunctionLimitation(System.Object sender, DevExtGetFunctionLimitationEventArgs e)
        {
            // GetFunctionLimitation handler; identical in shape to the other request handlers,
            // differing only in the converter and response types.
            GetFunctionLimitationEventArgs oArg = new GetFunctionLimitationEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);
                // Dispatches to the base handler, which supplies the limitation data in
                // oArg.Response.
                base.OnEventGetFunctionLimitation(this, oArg);
                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Blank response type specific to GetFunctionLimitation is used in the error path.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Get counter ticket event handler
        /// <remarks>
        /// Get counter ticket event processing
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventGetCounterTicket(System.Object sender, DevExtGetCounterTicketEventArgs e)
        {
            // GetCounterTicket argument; IP address and version are copied before conversion,
            // outside the try.
            GetCounterTicketEventArgs oArg = new GetCounterTicketEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);
                // A failure here is reported back to the device as an application error rather
                // than propagated.
                base.OnEventGetCounterTicket(this, oArg);
                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Error path builds a GetCounterTicket response carrying only the error result.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Return counter ticket event handler
        /// <remarks>
        /// Return counter ticket event processing
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventReturnCounterTicket(System.Object sender, DevExtReturnCounterTicketEventArgs e)
        {
            // ReturnCounterTicket is handled with the same pattern as GetCounterTicket but through
            // its own converter pair.
            ReturnCounterTicketEventArgs oArg = new ReturnCounterTicketEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);
                // The base handler receives the converted request with this object as sender.
                base.OnEventReturnCounterTicket(this, oArg);
                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Error response of the ReturnCounterTicket type; the detail text below names this
                // event.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Notify counter event handler
        /// <remarks>
        /// Event handler to be notified of the output of the control of all time
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventNotifyCounter(System.Object sender, DevExtNotifyCounterEventArgs e)
        {
            // NotifyCounter is a request/response event here despite its name: a response is built
            // and returned like the Get handlers.
            NotifyCounterEventArgs oArg = new NotifyCounterEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);
                // Whatever the base handler sets in oArg.Response is converted back and sent to
                // the device.
                base.OnEventNotifyCounter(this, oArg);
                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Blank NotifyCounter response for the error path.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Notify close screen event handler
        /// <remarks>
        /// Close screen event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventNotifyCloseScreen(System.Object sender, DevExtNotifyCloseScreenEventArgs e)
        {
            // Report-only event: the version is read from e.Report rather than e.Request.
            NotifyCloseScreenEventArgs oArg = new NotifyCloseScreenEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // The converted report goes into oArg.Report; no response is built or returned for
                // this event.
                oArg.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);
                // Any exception from conversion or the base handler is dropped without logging,
                // unlike the other three report handlers, which log through SDKTrace.Fatal.
                base.OnEventNotifyCloseScreen(this, oArg);
            }
            catch (Exception)
            {
                // Nothing to do.
            }
        }

        /// <summary>
        /// Set default application event handler
        /// <remarks>
        /// Set default application event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventSetDefaultApplication(System.Object sender, DevExtSetDefaultApplicationEventArgs e)
        {
            // SetDefaultApplication follows the standard request/response pattern.
            SetDefaultApplicationEventArgs oArg = new SetDefaultApplicationEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);
                // Dispatched to the base handler with the converted request and copied version.
                base.OnEventSetDefaultApplication(this, oArg);
                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // On failure, an empty SetDefaultApplication response carries the error result.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Get user configuration event handler
        /// <remarks>
        /// Get user configuration event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventGetUserConfiguration(System.Object sender, DevExtGetUserConfigurationEventArgs e)
        {
            // GetUserConfiguration handler; same sequence as the other request handlers.
            GetUserConfigurationEventArgs oArg = new GetUserConfigurationEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);
                // The application's configuration answer is expected in oArg.Response when this
                // returns.
                base.OnEventGetUserConfiguration(this, oArg);
                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Error path response type is GetUserConfiguration; the detail string names this
                // event.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Set my panel information event handler
        /// <remarks>
        /// Set my panel information event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventSetMyPanelInfo(System.Object sender, DevExtSetMyPanelInfoEventArgs e)
        {
            // SetMyPanelInfo handler; same conversion and error handling as the others.
            SetMyPanelInfoEventArgs oArg = new SetMyPanelInfoEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);
                // The base handler receives the panel information in the converted request.
                base.OnEventSetMyPanelInfo(this, oArg);
                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Blank SetMyPanelInfo response for the error path.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Notify logout event handler
        /// <remarks>
        /// Notify logout event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventNotifyLogout(System.Object sender, DevExtNotifyLogoutEventArgs e)
        {
            // NotifyLogout carries a Request and gets a Response, unlike LogoutNotification below,
            // which carries only a Report.
            NotifyLogoutEventArgs oArg = new NotifyLogoutEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);
                // Dispatch to the base handler; the device waits on the response built from its
                // result.
                base.OnEventNotifyLogout(this, oArg);
                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Error response of the NotifyLogout type, detail naming NotifyLogout.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Get account map information event handler
        /// <remarks>
        /// Get account map information event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventGetAccountMap(System.Object sender, DevExtGetAccountMapEventArgs e)
        {
            // GetAccountMap handler; same copy, convert, dispatch and convert-back sequence.
            GetAccountMapEventArgs oArg = new GetAccountMapEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                oArg.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);
                // The account map returned by the application is read from oArg.Response
                // afterwards.
                base.OnEventGetAccountMap(this, oArg);
                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(oArg.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // Blank GetAccountMap response for the error path.
                e.Response = new MessageAuthBrowser4_9Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// Authentication status event handler
        /// <remarks>
        /// Authentication status event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventAuthenticationStatus(System.Object sender, DevExtAuthenticationStatusEventArgs e)
        {
            // Report-only event: copies version fields from e.Report, and nothing is sent back.
            AuthenticationStatusEventArgs oArg = new AuthenticationStatusEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                oArg.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);
                // After conversion, the report is forwarded to the base handler; there is no
                // response to convert.
                base.OnEventAuthenticationStatus(this, oArg);
            }
            catch (Exception ex)
            {
                // Logs message, source, declaring type and method name taken from TargetSite. The
                // exception is not rethrown, so the manager's raising code continues normally.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                                                                ex.Message, ex.Source,
                                                                ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Logout notification event handler
        /// <remarks>
        /// Logout notification event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventLogoutNotification(System.Object sender, DevExtLogoutNotificationEventArgs e)
        {
            // Report-only counterpart to NotifyLogout; it forwards e.Report and produces no
            // response.
            LogoutNotificationEventArgs oArg = new LogoutNotificationEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                oArg.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);
                // Forwards the converted logout report to the base handler.
                base.OnEventLogoutNotification(this, oArg);
            }
            catch (Exception ex)
            {
                // Same detailed log format as the AuthenticationStatus handler.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                                                                ex.Message, ex.Source,
                                                                ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Notify SMBFB information event handler
        /// <remarks>
        /// Notify SMBFB information event handler
        /// </remarks>
        /// </summary>
        /// <param name="sender">event source</param>   
        /// <param name="e">state of the event</param>   
        private void OnEventNotifySMBFBInfo(System.Object sender, DevExtNotifySMBFBInfoEventArgs e)
        {
            // Report-only event: version fields are copied from e.Report.
            NotifySMBFBInfoEventArgs oArg = new NotifySMBFBInfoEventArgs();
            oArg.IPAddress = e.IPAddress;
            oArg.FunctionVersion = new FunctionVersion();
            oArg.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            oArg.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            oArg.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            oArg.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                oArg.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);
                // The converted report is passed on; nothing is returned to the device.
                base.OnEventNotifySMBFBInfo(this, oArg);
            }
            catch (Exception ex)
            {
                // Failures are logged with the same format as the other report handlers and are
                // not rethrown.
                SDKTrace.Fatal(string.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                                                                ex.Message, ex.Source,
                                                                ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }
        #endregion

        /// <summary>
        /// Output NackResult by the error when the application side is processing that occurred
        /// </summary>
        /// <param name="description">NackResult details</param>
        /// <returns>application error's NackResult</returns>
        protected MessageAuthBrowser4_9Library.IF.Common.ResultNS.Result GetNackResultByApplicationError(string description)
        {
            // Builds a new Result each call, so callers can assign it without sharing state
            // between responses.
            MessageAuthBrowser4_9Library.IF.Common.ResultNS.Result result = new MessageAuthBrowser4_9Library.IF.Common.ResultNS.Result();
            // "2" is the same ResultInfo value CheckNackResultByApplication tests for, so a result
            // built here keeps its code "1" if it is later passed through that check.
            result.ResultInfo = "2";
            result.ErrorInfo = new MessageAuthBrowser4_9Library.IF.Common.ResultNS.ErrorInfo();
            result.ErrorInfo.Code = "1";
            // The caller's text is appended unchanged after the fixed prefix and the [Detail]
            // marker; passing "Internal exception.\\:GetData Event" makes the description end with
            // exactly that string.
            result.ErrorInfo.Description = "Application Error\\" +
                                             "\\Please try again later,\\" +
                                             "or contact a system administrator.\\" +
                                             "\\[Detail]\\" + description;
            return result;
        }
        
        /// <summary>
        /// Eliminate application-side default error messages
        /// </summary>
        /// <param name="result">result</param>
        /// <returns>results after removing the default error information in the application side</returns>
        protected MessageAuthBrowser4_9Library.IF.Common.ResultNS.Result CheckNackResultByApplication(MessageAuthBrowser4_9Library.IF.Common.ResultNS.Result result)
        {
            // For ResultInfo "2" and ErrorInfo.Code "7", the code becomes "1" and Description is
            // kept; any other ResultInfo is returned untouched. If ResultInfo is "2" and ErrorInfo
            // is null, the assignment throws, which inside a handler's try leads to the
            // error-response path.
            if (result.ResultInfo == "2")
            {
                result.ErrorInfo.Code = "1";
            }
            // Returns the same object it was given, modified in place, not a copy.
            return result;
        }

        /// <summary>
        /// Reports the version the device communication setting holds, the same one each response's
        /// finally block stamps.
        /// </summary>
        public override FunctionVersion FunctionVersion
        {
            get
            {
                // A new object is built on every read, so writing fields on the returned value
                // does not change the manager's setting object.
                FunctionVersion fVer = new FunctionVersion();
                fVer.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                fVer.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                fVer.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                fVer.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                return fVer;
            }
        }
    }
}
