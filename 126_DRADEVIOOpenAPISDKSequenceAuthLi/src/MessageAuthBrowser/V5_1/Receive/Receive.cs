/*
 * Bridges device-side request and report messages to the SDK's own event arguments for 21 device
 * events, then turns the SDK's answers back into device responses. Receive attaches its private
 * handlers to the MainControlManager events when receiving starts and detaches them after the
 * controller is stopped. Each request handler follows the same path. It copies the IP address and
 * the caller's function version into a new SDK event-args object, converts the request and calls
 * the matching base-class handler. It then converts res.Response back, or builds an error result
 * if anything throws, and finally stamps the response with the locally configured function
 * version. Report handlers take the same path up to the base call but set no response and only log
 * failures.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using VerIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS;
using DevResExtGetScreenNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetScreenNS;
using DevResExtConfirmConnectNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCounterTicketNS;
using DevResExtReturnCounterTicketNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtReturnCounterTicketNS;
using DevResExtNotifyCounterNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtSetDefaultApplicationNS;
using DevResExtGetUserConfigurationNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetUserConfigurationNS;
using DevResExtSetMyPanelInfoNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtSetMyPanelInfoNS;
using DevResExtNotifyLogoutNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtNotifyLogoutNS;
using DevResExtGetAccountMapNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetAccountMapNS;
using DevResExtGetCostCenterResetScreenNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCostCenterResetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Receive
{
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;

    /// <summary>
    /// Class to receive the request of DevExtApp. 
    /// </summary>
    class Receive : DevReqManager
    {
        #region Private fields

        ///<summary>
		///MFP communication controller object.
		///</summary>
		private MainControlManager m_Main;

        #endregion

        /// <summary>
		///Initializes a new instance of Receive class.
		///</summary>
		///<param name="main">MainControlManager object.</param>
		public Receive(MainControlManager main)
        {
			// The controller kept here does three jobs: it starts and stops device communication,
			// it raises every event handled below, and it supplies the local function version used
			// in responses and in the FunctionVersion property. Nothing checks it for null, so a
			// null argument first fails when Start, Stop, a handler or the property dereferences
			// it.
			m_Main = main;
        }

        #region Implement abstract methods

        /// <summary>
		///Establishes connection with MFP been specified, and start monitoring the following events.
        ///EventAuthenticate|
		///EventGetControlData|
		///EventGetData|
		///EventGetScreen|
		///EventConfirmConnect|
		///</summary>
		public override void StartReceiveEventControl(bool isCreateCache)
		{
			// Start accessing to MFP specified.
			m_Main.StartReceiveEventControl(isCreateCache);

			// Register events.
			m_Main.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);
			// Each subscription uses +=, so calling StartReceiveEventControl twice without
			// StopReceiveEventControl in between attaches every handler twice, and each event then
			// runs its handler twice. Handlers are attached only after the controller's start call
			// above has returned.
			m_Main.EventGetControlData += new GetControlDataEventHandler(OnEventGetControlData);
			// Like the other request-style events, this one expects the handler to fill e.Response
			// before returning, and every request handler in this class sets it on both the
			// success and the failure path.
			m_Main.EventGetData += new GetDataEventHandler(OnEventGetData);
			// Registration order among different events has no effect on dispatch, because each
			// event keeps its own invocation list.
			m_Main.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
            // The cost-center reset screen handler follows the plain request pattern: convert,
            // call the base handler, convert back, and stamp the version in finally.
            m_Main.EventGetCostCenterResetScreen += new GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);	
			m_Main.EventConfirmConnect += new ConfirmConnectEventHandler(OnEventConfirmConnect);
            // The function limitation, counter ticket and notify counter handlers registered from
            // here on use the same conversion pattern, each with its own pair of Convert helpers.
            m_Main.EventGetFunctionLimitation += new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new NotifyCounterEventHandler(OnEventNotifyCounter);
			// NotifyCloseScreen is the odd one among these events: its handler reads e.Report,
			// sets no response, and discards any exception without writing a trace.
			m_Main.EventNotifyCloseScreen += new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new GetAccountMapEventHandler(OnEventGetAccountMap);
			// From here to the end of the list the events carry a Report instead of a Request;
			// their handlers forward the report to the base class and only log a failure, since
			// they return nothing to the device.
			m_Main.EventAuthenticationStatus += new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
			m_Main.EventLogoutNotification += new LogoutNotificationEventHandler(OnEventLogoutNotification);
			m_Main.EventNotifySMBFBInfo += new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult += new ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
            // After this line all 21 handlers are attached; StopReceiveEventControl removes
            // exactly the same set.
            m_Main.EventNotifyCostCenterResettingResult += new NotifyCostCenterResettingResultEventHandler(OnEventNotifyCostCenterResettingResult);
        }

		/// <summary>
		///Establishes connection with MFP been specified, and start monitoring the following events.
        ///EventAuthenticate|
		///EventGetControlData|
		///EventGetData|
		///EventGetScreen|
		///EventConfirmConnect|
		///</summary>
		public override void StartReceiveEventControl()
		{
            // Passes false as isCreateCache, so both overloads share one path for starting the
            // controller and attaching handlers; only the flag handed to
            // m_Main.StartReceiveEventControl can differ.
            StartReceiveEventControl(false);
        }

        /// <summary>
        ///Terminates the existing connection, and stop monitoring events been registered. 
        ///</summary>
        public override void StopReceiveEventControl()
        {
			// Stop accessing to MFP specified.
			m_Main.StopReceiveEventControl();

			// Unregister events.
			m_Main.EventAuthenticate -= new AuthenticateEventHandler(OnEventAuthenticate);
			// Removal works although a new delegate object is built here, because delegate
			// equality compares the target object and the method, so this matches the delegate
			// that Start added. The controller is stopped first, and only then are the handlers
			// detached.
			m_Main.EventGetControlData -= new GetControlDataEventHandler(OnEventGetControlData);
			m_Main.EventGetData -= new GetDataEventHandler(OnEventGetData);
			m_Main.EventGetScreen -= new GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventGetCostCenterResetScreen -= new GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);	
			// Each -= removes one matching delegate, so after a double Start a single Stop leaves
			// one copy of each handler still attached.
			m_Main.EventConfirmConnect -= new ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new NotifyCounterEventHandler(OnEventNotifyCounter);
			// The close-screen handler is detached like the others even though it produces no
			// response.
			m_Main.EventNotifyCloseScreen -= new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new GetAccountMapEventHandler(OnEventGetAccountMap);
			// The five report-style handlers are detached last, mirroring the order in which Start
			// attached them.
			m_Main.EventAuthenticationStatus -= new AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
			m_Main.EventLogoutNotification -= new LogoutNotificationEventHandler(OnEventLogoutNotification);
			m_Main.EventNotifySMBFBInfo -= new NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
            m_Main.EventClearUserPropertiesResult -= new ClearUserPropertiesResultEventHandler(OnEventClearUserPropertiesResult);
            // Once this line has run, this object receives none of the 21 events until
            // StartReceiveEventControl is called again.
            m_Main.EventNotifyCostCenterResettingResult -= new NotifyCostCenterResettingResultEventHandler(OnEventNotifyCostCenterResettingResult);
        }

		#endregion

        #region Private method

        #region Event handlers
		///<summary>
		///The method to receive the Authenticate event.
		///</summary>
		///<param name="sender">object</param>
		///<param name="e">DevExtAuthenticateEventArgs</param>
		private void OnEventAuthenticate(object sender, DevExtAuthenticateEventArgs e)
        {
            //Creating response object
            AuthenticateEventArgs res = new AuthenticateEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // These copies run before the try block, so e.Request and its FunctionVersion must be
            // non-null here; a failure at this point is not turned into an error response and
            // propagates to whoever raised the event. A fresh FunctionVersion object is filled
            // field by field with the version the requester sent.
            res.FunctionVersion = new VerIF.FunctionVersion();
            // ApplicationType, Major, Minor and Special are the four version fields copied in
            // every handler; the SDK side sees the caller's values, not the local ones that
            // finally writes into the response.
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
				// ToReqSdkIF turns the device message request into the SDK request type that the
				// base class handler works with.
				res.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // Only this handler carries FileStream across. It is set from the incoming request
                // after conversion, so whatever the converter placed in that property is replaced
                // by the original stream.
                res.Request.FileStream = e.Request.FileStream;

				//Calling the base method.
				base.OnEventAuthenticate(this, res);

				//Setting the Result object.
				e.Response = Convert.EventAuthenticateParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // Reached when the conversion, the base handler or the conversion back throws. A
                // new response object replaces anything assigned earlier, so the device never
                // receives a half-converted answer.
                e.Response = new DevResExtAuthenticate();
                // Every request handler passes "129" as the error code together with a detail text
                // that names its event, here Authenticate; the helper below adds the fixed message
                // and ResultInfo.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Finally runs on both the success and the error path, so each response leaves
                // this handler carrying the version from m_Main's settings, overwriting any
                // version the conversion set.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

		///<summary>
		///The method to receive the GetControlData event.
		///</summary>
		///<param name="sender">object</param>
		///<param name="e">DevExtGetControlDataEventArgs</param>
		private void OnEventGetControlData(object sender, DevExtGetControlDataEventArgs e)
        {
            //Creating response object
			GetControlDataEventArgs res = new GetControlDataEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // Same order as the authenticate handler: the caller's version goes into res before
            // conversion, so the base handler can read it alongside the converted request.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
				// Unlike the authenticate path, nothing is copied after conversion; the request
				// reaches the base handler exactly as ToReqSdkIF built it.
				res.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);

				//Calling the base method.
				base.OnEventGetControlData(this, res);

				//Setting the Result object.
				e.Response = Convert.EventGetControlDataParameter.ToResMessage(res.Response);
			}
			catch (Exception ex)
			{
				// The fallback response has the event's own message type, so the device gets a
				// well-typed answer holding only the error result and, after finally, the function
				// version.
				e.Response = new DevResExtGetControlData();
				e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event", "129");

				// Output trace.
				SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
			}
			finally
			{
				// This line sits outside the try, so the response must be non-null when it runs;
				// both the success branch and the catch branch assign e.Response before reaching
				// it.
				e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
			}
        }

		///<summary>
		///The method to receive the GetData event.
		///</summary>
		///<param name="sender">object</param>
		///<param name="e">DevExtGetDataEventArgs</param>
		private void OnEventGetData(object sender, DevExtGetDataEventArgs e)
        {
            //Creating response object
			GetDataEventArgs res = new GetDataEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // Again the version fields are copied before the try, so a GetData message without a
            // FunctionVersion fails here rather than yielding the internal-exception result.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
				// The converted request becomes res.Request; the base handler reads it from res
				// and leaves its answer in res.Response, which the next step converts.
				res.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);

				//Calling the base method.
				base.OnEventGetData(this, res);

				//Setting the Result object.
				e.Response = Convert.EventGetDataParameter.ToResMessage(res.Response);
			}
			catch (Exception ex)
			{
				// An exception from any of the three steps in the try leads here, so a failure
				// inside the base handler also reaches the device as an error result.
				e.Response = new DevResExtGetData();
				e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event", "129");

				// Output trace.
				SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
			}
			finally
			{
				// The locally configured version is written even on the error path, so every
				// GetData response names this side's version.
				e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
			}
        }

		///<summary>
		///The method to receive the GetScreen event.
		///</summary>
		///<param name="sender">object</param>
		///<param name="e">DevExtGetScreenEventArgs</param>
		private void OnEventGetScreen(object sender, DevExtGetScreenEventArgs e)
        {
            //Creating response object
			GetScreenEventArgs res = new GetScreenEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // The same four version fields are copied for GetScreen; the request and response
            // types come from the aliased GetScreen namespace.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
				// Conversion happens inside the try, so a malformed screen request becomes an
				// error response rather than an exception at the event source.
				res.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);

				//Calling the base method.
				base.OnEventGetScreen(this, res);

				//Setting the Result object.
				e.Response = Convert.EventGetScreenParameter.ToResMessage(res.Response);
			}
			catch (Exception ex)
			{
				// The alias is needed because the type name is referenced through
				// DevResExtGetScreenNS rather than a plain using directive.
				e.Response = new DevResExtGetScreenNS.DevResExtGetScreen();
				e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event", "129");

				// Output trace.
				SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
			}
			finally
			{
				// Stamped in finally, as in the other request handlers, so success and error
				// responses carry the same local version.
				e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
			}
        }

		///<summary>
		///The method to receive the ConfirmConnect event.
		///</summary>
		///<param name="sender">object</param>
		///<param name="e">DevExtConfirmConnectEventArgs</param>
		private void OnEventConfirmConnect(object sender, DevExtConfirmConnectEventArgs e)
        {
            //Creating response object
			ConfirmConnectEventArgs res = new ConfirmConnectEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // ConfirmConnect follows the same sequence: copy IP address and version, convert, call
            // base, convert back.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
				// The request converted here is what the base class sees; the caller's version
				// travels separately in res.FunctionVersion.
				res.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);

				//Calling the base method.
				base.OnEventConfirmConnect(this, res);

				//Setting the Result object.
				e.Response = Convert.EventConfirmConnectParameter.ToResMessage(res.Response);
			}
			catch (Exception ex)
			{
				// Built through the ConfirmConnect alias; apart from the error result and the
				// version, all of its fields stay at their defaults.
				e.Response = new DevResExtConfirmConnectNS.DevResExtConfirmConnect();
				e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event", "129");

				// Output trace.
				SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
			}
			finally
			{
				// Without this step a response built in the catch branch would carry no version at
				// all, since the catch sets only Result.
				e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
			}
        }

        ///<summary>
        ///The method to receive the GetFunctionLimitation event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtGetFunctionLimitationEventArgs</param>
        private void OnEventGetFunctionLimitation(object sender, DevExtGetFunctionLimitationEventArgs e)
        {
            //Creating response object
            GetFunctionLimitationEventArgs res = new GetFunctionLimitationEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // Function limitation requests use the same copy-then-convert sequence; the version
            // copy again depends on e.Request being present.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Each event has its own Convert helper pair, ToReqSdkIF for the request and
                // ToResMessage for the response; they are not shared between events.
                res.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventGetFunctionLimitation(this, res);

                //Setting the Result object.
                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // The error response type comes from a namespace imported with a plain using, so
                // no alias prefix is needed here.
                e.Response = new DevResExtGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Same stamping rule: the local version replaces whatever the converted response
                // held.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the GetCounterTicket event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtGetCounterTicketEventArgs</param>
        private void OnEventGetCounterTicket(object sender, DevExtGetCounterTicketEventArgs e)
        {
            //Creating response object
            GetCounterTicketEventArgs res = new GetCounterTicketEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // The counter ticket handler copies the caller's version the same way, before the try
            // block begins.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Conversion, the base call and the conversion back form one unit: if any of them
                // throws, the converted result is dropped and the catch answers instead.
                res.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventGetCounterTicket(this, res);

                //Setting the Result object.
                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // The fallback holds only the error result built by
                // GetNackResultByApplicationError plus the version set in finally.
                e.Response = new DevResExtGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Executed after either the try or the catch has assigned e.Response.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the ReturnCounterTicket event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtReturnCounterTicketEventArgs</param>
        private void OnEventReturnCounterTicket(object sender, DevExtReturnCounterTicketEventArgs e)
        {
            //Creating response object
            ReturnCounterTicketEventArgs res = new ReturnCounterTicketEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // The ReturnCounterTicket request supplies the version copied into res; the response
            // version is set later from local settings.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Converted request handed to the base class through res.Request, as in every
                // request handler here.
                res.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventReturnCounterTicket(this, res);

                //Setting the Result object.
                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // Uses the ReturnCounterTicket alias for the response type; the detail text names
                // this event so logs and device messages can tell handlers apart.
                e.Response = new DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Stamped in finally, on success and on failure alike.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the NotifyCounter event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtNotifyCounterEventArgs</param>
        private void OnEventNotifyCounter(object sender, DevExtNotifyCounterEventArgs e)
        {
            //Creating response object
            NotifyCounterEventArgs res = new NotifyCounterEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // NotifyCounter still has a Request and a Response, so it follows the request pattern
            // rather than the report pattern below.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // After conversion the base handler runs; its answer must be in res.Response for
                // the conversion that follows.
                res.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventNotifyCounter(this, res);

                //Setting the Result object.
                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // The fallback response for a failed counter notification, with the event name
                // placed in the detail text.
                e.Response = new DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Overwrites the version with the local setting, as every request handler does.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the NotifyCloseScreen event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtNotifyCloseScreenEventArgs</param>
        private void OnEventNotifyCloseScreen(object sender, DevExtNotifyCloseScreenEventArgs e)
        {
            //Creating response object
            NotifyCloseScreenEventArgs res = new NotifyCloseScreenEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // This event carries a Report instead of a Request, so the version is copied from
            // e.Report, still outside the try.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // There is no finally here, because no response is built and there is nothing to stamp
            // with a version.
            try
            {
                // The converted report goes into res.Report; the catch that follows is empty, so a
                // failure in the conversion or the base handler leaves no trace and no response.
                res.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);

				//Calling the base method.
				base.OnEventNotifyCloseScreen(this, res);
            }
			catch (Exception)
			{
			}
        }

        ///<summary>
        ///The method to receive the SetDefaultApplication event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtSetDefaultApplicationEventArgs</param>
        private void OnEventSetDefaultApplication(object sender, DevExtSetDefaultApplicationEventArgs e)
        {
            //Creating response object
            SetDefaultApplicationEventArgs res = new SetDefaultApplicationEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // SetDefaultApplication uses the request pattern; the version copy needs e.Request to
            // be non-null.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Converted with the SetDefaultApplication helper pair and passed to the base
                // class through res.
                res.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventSetDefaultApplication(this, res);

                //Setting the Result object.
                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // The response type is imported directly, so no alias prefix is used.
                e.Response = new DevResExtSetDefaultApplication();
                // The detail text that ends up in the device message is "Internal
                // exception.\:SetDefaultApplication Event", since each "\\" in source is one
                // backslash.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Local version stamped last, on every path.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the GetUserConfiguration event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtGetUserConfigurationEventArgs</param>
        private void OnEventGetUserConfiguration(object sender, DevExtGetUserConfigurationEventArgs e)
        {
            //Creating response object
            GetUserConfigurationEventArgs res = new GetUserConfigurationEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // GetUserConfiguration copies the caller's version before conversion, like the other
            // request handlers.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // The request the base handler receives is the converted one; the original message
                // stays in e.Request untouched.
                res.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventGetUserConfiguration(this, res);

                //Setting the Result object.
                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // Created through the GetUserConfiguration alias when any step in the try fails.
                e.Response = new DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // The version the device sees is always the local setting, not the one it sent.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the SetMyPanelInfo event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtSetMyPanelInfoEventArgs</param>
        private void OnEventSetMyPanelInfo(object sender, DevExtSetMyPanelInfoEventArgs e)
        {
            //Creating response object
            SetMyPanelInfoEventArgs res = new SetMyPanelInfoEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // SetMyPanelInfo follows the request pattern unchanged.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Converted and passed to the base handler; the answer it leaves in res.Response
                // is converted in the next step.
                res.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventSetMyPanelInfo(this, res);

                //Setting the Result object.
                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // Fallback response built through the SetMyPanelInfo alias with the shared error
                // code.
                e.Response = new DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs after success or error, so the response always carries a version.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the NotifyLogout event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtNotifyLogoutEventArgs</param>
        private void OnEventNotifyLogout(object sender, DevExtNotifyLogoutEventArgs e)
        {
            //Creating response object
            NotifyLogoutEventArgs res = new NotifyLogoutEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // NotifyLogout, despite its name, has a Request and a Response and therefore uses the
            // request pattern, unlike LogoutNotification further down.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The try begins only after the version copy, so the conversion, the base call and the
            // conversion back are all that the catch covers.
            try
            {
                // The logout request is converted for the base class here.
                res.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventNotifyLogout(this, res);

                //Setting the Result object.
                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // Built through the NotifyLogout alias if anything in the try throws; the
                // exception message goes to the fatal trace.
                e.Response = new DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Local version stamped onto the logout response in every case.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        ///<summary>
        ///The method to receive the GetAccountMap event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtGetAccountMapEventArgs</param>
        private void OnEventGetAccountMap(object sender, DevExtGetAccountMapEventArgs e)
        {
            //Creating response object
            GetAccountMapEventArgs res = new GetAccountMapEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // GetAccountMap copies the caller's version into res, as in the other request
            // handlers.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // Converted with the GetAccountMap helper; the base handler decides the map
                // content.
                res.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);

                //Calling the base method.
                base.OnEventGetAccountMap(this, res);

                //Setting the Result object.
                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(res.Response);
            }
            catch (Exception ex)
            {
                // Uses the GetAccountMap alias for the error response.
                e.Response = new DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event", "129");

                // Output trace.
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Finally stamps the local version, so success and error responses agree on it.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }


		///<summary>
        ///The method to receive the GetCostCenterResetScreen event.
		///</summary>
		///<param name="sender">object</param>
		///<param name="e">DevExtGetCostCenterResetScreenEventArgs</param>
		private void OnEventGetCostCenterResetScreen(object sender, DevExtGetCostCenterResetScreenEventArgs e)
        {
            //Creating response object
            GetCostCenterResetScreenEventArgs res = new GetCostCenterResetScreenEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // The cost-center reset screen request is handled with the same copy, convert, call
            // and convert-back sequence.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Request.FunctionVersion.Special;
            try
            {
                // The converted request is handed to the base class through res.Request.
                res.Request = Convert.EventGetCostCenterResetScreenParameter.ToReqSdkIF(e.Request);

				//Calling the base method.
                base.OnEventGetCostCenterResetScreen(this, res);

				//Setting the Result object.
                e.Response = Convert.EventGetCostCenterResetScreenParameter.ToResMessage(res.Response);
			}
			catch (Exception ex)
			{
                // The error response is built through the GetCostCenterResetScreen alias.
                e.Response = new DevResExtGetCostCenterResetScreenNS.DevResExtGetCostCenterResetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCostCenterResetScreen Event", "129");

				// Output trace.
				SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
			}
			finally
			{
				// The version from m_Main's settings is written last, as in every request handler.
				e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
			}
        }

        ///<summary>
        ///The method to receive the AuthenticationStatus event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtAuthenticationStatusEventArgs</param>
        private void OnEventAuthenticationStatus(object sender, DevExtAuthenticationStatusEventArgs e)
        {
            //Creating response object
            AuthenticationStatusEventArgs res = new AuthenticationStatusEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // First of the report handlers: the version comes from e.Report, and nothing is sent
            // back, so there is neither a response nor a finally.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            // On failure the catch logs the exception message, its source, and the declaring type
            // and name of the method that threw, then returns without rethrowing, so the event's
            // raiser sees no error.
            try
            {
                // The report is converted into res.Report and then passed to the base handler; the
                // result of the base call is not read afterwards.
                res.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);

                //Calling the base method.
                base.OnEventAuthenticationStatus(this, res);
            }
            catch (Exception ex)
            {
                // Output trace.
                SDKTrace.Fatal(string.Format("Application exception occurred:" +
                    "\\Message: {0}" +
                    "\\Source : {1}" +
                    "\\Type   : {2}" +
                    "\\Name   : {3}"
                    , ex.Message
                    , ex.Source
                    , ex.TargetSite.DeclaringType.FullName
                    , ex.TargetSite.Name)
                    , m_MFPLogInfo);
            }
        }

        ///<summary>
        ///The method to receive the LogoutNotification event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtLogoutNotificationEventArgs</param>
        private void OnEventLogoutNotification(object sender, DevExtLogoutNotificationEventArgs e)
        {
            //Creating response object
            LogoutNotificationEventArgs res = new LogoutNotificationEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // LogoutNotification is a report event, so only the version and IP address are copied
            // before the conversion.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // The converted report reaches the base class; any exception from either step ends
                // in the detailed fatal trace.
                res.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);

                //Calling the base method.
                base.OnEventLogoutNotification(this, res);
            }
            catch (Exception ex)
            {
                // Output trace.
                SDKTrace.Fatal(string.Format("Application exception occurred:" +
                    "\\Message: {0}" +
                    "\\Source : {1}" +
                    "\\Type   : {2}" +
                    "\\Name   : {3}"
                    , ex.Message
                    , ex.Source
                    , ex.TargetSite.DeclaringType.FullName
                    , ex.TargetSite.Name)
                    , m_MFPLogInfo);
            }
        }

        ///<summary>
        ///The method to receive the NotifySMBFBInfo event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtNotifySMBFBInfoEventArgs</param>
        private void OnEventNotifySMBFBInfo(object sender, DevExtNotifySMBFBInfoEventArgs e)
        {
            //Creating response object
            NotifySMBFBInfoEventArgs res = new NotifySMBFBInfoEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // NotifySMBFBInfo uses the same report pattern, copying the version from e.Report.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // Converted with its own helper and forwarded to the base class; no response
                // object is created.
                res.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);

                //Calling the base method.
                base.OnEventNotifySMBFBInfo(this, res);
            }
            catch (Exception ex)
            {
                // Output trace.
                SDKTrace.Fatal(string.Format("Application exception occurred:" +
                    "\\Message: {0}" +
                    "\\Source : {1}" +
                    "\\Type   : {2}" +
                    "\\Name   : {3}"
                    , ex.Message
                    , ex.Source
                    , ex.TargetSite.DeclaringType.FullName
                    , ex.TargetSite.Name)
                    , m_MFPLogInfo);
            }
        }

        ///<summary>
        ///The method to receive the NotifyCostCenterResettingResult event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtNotifyCostCenterResettingResultEventArgs</param>
        private void OnEventNotifyCostCenterResettingResult(object sender, DevExtNotifyCostCenterResettingResultEventArgs e)
        {
            //Creating response object
            NotifyCostCenterResettingResultEventArgs res = new NotifyCostCenterResettingResultEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // The cost-center resetting result arrives as a report, so the handler only forwards
            // it.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // Conversion and forwarding happen together inside the try; a failure is logged
                // and swallowed.
                res.Report = Convert.EventNotifyCostCenterResettingResultParameter.ToReqSdkIF(e.Report);

                //Calling the base method.
                base.OnEventNotifyCostCenterResettingResult(this, res);
            }
            catch (Exception ex)
            {
                // Output trace.
                SDKTrace.Fatal(string.Format("Application exception occurred:" +
                    "\\Message: {0}" +
                    "\\Source : {1}" +
                    "\\Type   : {2}" +
                    "\\Name   : {3}"
                    , ex.Message
                    , ex.Source
                    , ex.TargetSite.DeclaringType.FullName
                    , ex.TargetSite.Name)
                    , m_MFPLogInfo);
            }
        }

        ///<summary>
        ///The method to receive the ClearUserPropertiesResult event.
        ///</summary>
        ///<param name="sender">object</param>
        ///<param name="e">DevExtClearUserPropertiesResultEventArgs</param>
        private void OnEventClearUserPropertiesResult(object sender, DevExtClearUserPropertiesResultEventArgs e)
        {
            //Creating response object
            ClearUserPropertiesResultEventArgs res = new ClearUserPropertiesResultEventArgs();

            //Setting the Request object
            res.IPAddress = e.IPAddress;
            // ClearUserPropertiesResult is the last report handler and follows the same
            // forward-and-log pattern.
            res.FunctionVersion = new VerIF.FunctionVersion();
            res.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            res.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            res.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            res.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            try
            {
                // The converted report is passed to the base class; nothing is returned to the
                // device.
                res.Report = Convert.EventClearUserPropertiesResultParameter.ToReqSdkIF(e.Report);

                //Calling the base method.
                base.OnEventClearUserPropertiesResult(this, res);
            }
            catch (Exception ex)
            {
                // Output trace.
                SDKTrace.Fatal(string.Format("Application exception occurred:" +
                    "\\Message: {0}" +
                    "\\Source : {1}" +
                    "\\Type   : {2}" +
                    "\\Name   : {3}"
                    , ex.Message
                    , ex.Source
                    , ex.TargetSite.DeclaringType.FullName
                    , ex.TargetSite.Name)
                    , m_MFPLogInfo);
            }
        }
        #endregion

        #region Utility methods
        /// <summary>
        /// To notify MFP that error has occurred in the DevExtApp.  
        /// </summary>
        /// <param name="description">Error description.</param>
        /// <param name="errorCode">Error code.</param>
        protected Result GetNackResultByApplicationError(string description, string errorCode)
        {
            // Builds a new Result on each call, so the caller can attach it to a response without
            // sharing it with other responses.
            Result nackResult = new Result();
            // ResultInfo is set to "2" in every result this helper returns; callers cannot change
            // it.
            nackResult.ResultInfo = "2";
            nackResult.ErrorInfo = new ErrorInfo();
            // The code comes from the caller; every caller in this class passes "129".
            nackResult.ErrorInfo.Code = errorCode;
            // In C# source "\\" is a single backslash, so the text contains literal backslashes.
            // For the description "Internal exception.\\:GetData Event" it reads: Application
            // Error\Please try again later,\or contact a system administrator.\\[Detail]\Internal
            // exception.\:GetData Event.
            nackResult.ErrorInfo.Description = "Application Error\\" +
                "\\Please try again later," +
                "\\or contact a system administrator." +
                "\\\\[Detail]\\" + description;
            // Only Result is filled here; the caller attaches it to the response, and the finally
            // block adds the function version.
            return nackResult;
        }
        #endregion

        #endregion

        #region Public property
        #region FunctionVersion
        /// <summary>
        /// Gets the version information of DevExtApp.
        /// </summary>
        public override FunctionVersion FunctionVersion
        {
            // Each get builds a new FunctionVersion from m_Main's settings, so a caller that
            // changes fields on the returned object does not change the stored setting.
            get
            {
                // The four fields are copied one by one from the same setting path that the
                // handlers' finally blocks use, so this property and the responses report the same
                // version.
                FunctionVersion funcVer = new FunctionVersion();
                funcVer.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                funcVer.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                funcVer.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                funcVer.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;

                // The result reflects the setting at the time of the call; a later change to the
                // setting is not seen by objects returned earlier.
                return funcVer;
            }
        }
        #endregion
        #endregion
    }
}
