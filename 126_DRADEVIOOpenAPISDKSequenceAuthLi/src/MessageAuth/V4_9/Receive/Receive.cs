/*
 * Bridges the receive events raised by a MainControlManager to the SDK-side events of the
 * DevReqManager base class. StartReceiveEventControl starts m_Main's receive processing and then
 * subscribes one private handler per event, and StopReceiveEventControl stops it and removes the
 * same handlers. Each handler copies the sender IP address and the incoming function version into
 * new SDK event args, converts the message with the matching Convert.*Parameter.ToReqSdkIF, and
 * calls the base class's On* method of the same name. For request-style events the handler
 * converts args.Response back with ToResMessage, forces the error code of a NACK to "1",
 * substitutes a generic application-error NACK if anything in that path throws, and then
 * overwrites the response's function version with the configured one. For the four report-style
 * events (NotifyCloseScreen, AuthenticationStatus, LogoutNotification, NotifySMBFBInfo) there is
 * no response, and exceptions are only logged.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Receive
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_9Library;

    using IF = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;

    /// <summary>
    /// 受信良品クラス
    /// </summary>
    class Receive : DevReqManager
    {
        /// <summary>
        /// メイン制御オブジェクト
        /// </summary>
        MainControlManager m_Main;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="main"></param>
        public Receive(MainControlManager main)
        {
            // No null check is made here; every other member dereferences m_Main, so a null main
            // is accepted by the constructor but throws NullReferenceException on the first Start,
            // Stop or FunctionVersion call.
            m_Main = main;
        }

        /// <summary>
        /// ReceiveEventControlを開始する
        /// </summary>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // 受信スレッド開始
            m_Main.StartReceiveEventControl(isCreateCache);

            // コールバックの登録
            m_Main.EventAuthenticate += new AuthenticateEventHandler(this.OnEventAuthenticate);
            // Each += adds one subscription to the event on m_Main. A second call without
            // StopReceiveEventControl in between adds a second subscription for every handler, so
            // each event would then be handled twice.
            m_Main.EventGetControlData += new GetControlDataEventHandler(this.OnEventGetControlData);
            m_Main.EventGetData += new GetDataEventHandler(this.OnEventGetData);
            m_Main.EventGetScreen += new GetScreenEventHandler(this.OnEventGetScreen);
            m_Main.EventConfirmConnect += new ConfirmConnectEventHandler(this.OnEventConfirmConnect);
            // The nineteen subscriptions here pair one-to-one with the nineteen removals in
            // StopReceiveEventControl. A handler added here but left out there would stay attached
            // and keep this object reachable from m_Main after Stop.
            m_Main.EventGetFunctionLimitation += new GetFunctionLimitationEventHandler(this.OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new GetCounterTicketEventHandler(this.OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new ReturnCounterTicketEventHandler(this.OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new NotifyCounterEventHandler(this.OnEventNotifyCounter);
            // NotifyCloseScreen is the first of the report-style events, whose handler converts
            // e.Report and has no response to fill or version to stamp.
            m_Main.EventNotifyCloseScreen += new NotifyCloseScreenEventHandler(this.OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new SetDefaultApplicationEventHandler(this.OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new GetUserConfigurationEventHandler(this.OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new SetMyPanelInfoEventHandler(this.OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new NotifyLogoutEventHandler(this.OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new GetAccountMapEventHandler(this.OnEventGetAccountMap);
            m_Main.EventNotifyScreenData += new NotifyScreenDataEventHandler(this.OnEventNotifyScreenData);
            // AuthenticationStatus, LogoutNotification and NotifySMBFBInfo are also report-style:
            // their event args carry Report rather than Request and Response.
            m_Main.EventAuthenticationStatus += new AuthenticationStatusEventHandler(this.OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new LogoutNotificationEventHandler(this.OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new NotifySMBFBInfoEventHandler(this.OnEventNotifySMBFBInfo);
        }

        /// <summary>
        /// ReceiveEventControlを開始する
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // The parameterless overload behaves exactly like passing false. The flag is only
            // forwarded to m_Main.StartReceiveEventControl and is not read anywhere in this class.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// ReceiveEventControlを停止する
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // 受信スレッド停止
            m_Main.StopReceiveEventControl();

            // コールバックの登録解除
            m_Main.EventAuthenticate -= new AuthenticateEventHandler(this.OnEventAuthenticate);
            // Removing with a freshly built delegate works because C# delegates compare equal when
            // they wrap the same method on the same target. This therefore detaches the
            // subscription added in StartReceiveEventControl, and removing one that was never
            // added has no effect.
            m_Main.EventGetControlData -= new GetControlDataEventHandler(this.OnEventGetControlData);
            m_Main.EventGetData -= new GetDataEventHandler(this.OnEventGetData);
            m_Main.EventGetScreen -= new GetScreenEventHandler(this.OnEventGetScreen);
            m_Main.EventConfirmConnect -= new ConfirmConnectEventHandler(this.OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new GetFunctionLimitationEventHandler(this.OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new GetCounterTicketEventHandler(this.OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new ReturnCounterTicketEventHandler(this.OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new NotifyCounterEventHandler(this.OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen -= new NotifyCloseScreenEventHandler(this.OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new SetDefaultApplicationEventHandler(this.OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new GetUserConfigurationEventHandler(this.OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new SetMyPanelInfoEventHandler(this.OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new NotifyLogoutEventHandler(this.OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new GetAccountMapEventHandler(this.OnEventGetAccountMap);
            m_Main.EventNotifyScreenData -= new NotifyScreenDataEventHandler(this.OnEventNotifyScreenData);
            m_Main.EventAuthenticationStatus -= new AuthenticationStatusEventHandler(this.OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new LogoutNotificationEventHandler(this.OnEventLogoutNotification);
            // After a single Start followed by this Stop, m_Main holds none of these handlers, and
            // a later Start can subscribe them again.
            m_Main.EventNotifySMBFBInfo -= new NotifySMBFBInfoEventHandler(this.OnEventNotifySMBFBInfo);
        }

        /// <summary>
        /// EventAuthenticate処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventAuthenticate(object sender, DevExtAuthenticateEventArgs e)
        {
            // コールバック用のEventArgsを生成
            AuthenticateEventArgs args = new AuthenticateEventArgs();
            // The IP address and the four version fields are read from the incoming request before
            // the try. An exception thrown while reading them, for example through a null
            // e.Request, leaves this method without setting e.Response.
            args.IPAddress = e.IPAddress;
            // A new SequenceAuthLibrary FunctionVersion is built and filled field by field, so the
            // callback gets its own object rather than the request's.
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            // This copy is what the application callback sees. The response sent back does not
            // echo it: the finally block replaces it with the version from m_Main's device
            // communication settings, whatever the request carried.
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // Conversion, the callback, response conversion and the NACK check all sit inside this
            // try, so any exception they throw becomes a NACK response instead of escaping to
            // m_Main. The finally block then stamps the configured FunctionVersion on whichever
            // response was assigned, on success and on failure alike.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // This must come after ToReqSdkIF, because that call replaces args.Request. The
                // FileStream value is taken directly from the device request and placed on the
                // converted request before the callback runs.
                args.Request.FileStream = e.Request.FileStream;

                // コールバックを呼び出し
                base.OnEventAuthenticate(this, args);

                // レスポンス編集
                e.Response = Convert.EventAuthenticateParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定 
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                // The catch discards anything assigned to e.Response in the try and builds a fresh
                // response carrying the generic application-error NACK. The detail text ends in
                // "Internal exception.\:Authenticate Event". Only ex.Message is written to the
                // log; nothing from the exception goes to the device.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:Authenticate Event");

                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventGetControlData処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGetControlData(object sender, DevExtGetControlDataEventArgs e)
        {
            // コールバック用のEventArgsを生成
            GetControlDataEventArgs args = new GetControlDataEventArgs();
            // Same mapping as in the Authenticate handler: the IP address plus a separate copy of
            // the request's function version for the callback.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // Unlike Authenticate, no field is patched onto the converted request here. The base
            // callback is expected to fill args.Response, which ToResMessage turns back into the
            // device message before CheckNackResultByApplication adjusts the code of a NACK.
            try
            {
               
                // メッセージを内部用に変更
                args.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventGetControlData(this, args);

                // レスポンス編集
                e.Response = Convert.EventGetControlDataParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                // This fallback has ResultInfo "2" and code "1", the same pair
                // CheckNackResultByApplication produces for a NACK returned by the callback. The
                // device can tell the two cases apart only by the description text.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:GetControlData Event");

                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }

        }

        /// <summary>
        /// EventGetData処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGetData(object sender, DevExtGetDataEventArgs e)
        {
            // コールバック用のEventArgsを生成
            GetDataEventArgs args = new GetDataEventArgs();
            // The request's version is copied for the callback; the reply's version comes from the
            // settings in the finally block.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // If ToResMessage returns a response whose Result is null,
            // CheckNackResultByApplication throws on result.ResultInfo and control moves to the
            // catch below, so the device still receives a NACK.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventGetData(this, args);

                // レスポンス編集
                e.Response = Convert.EventGetDataParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // A new, otherwise empty GetData response replaces anything assigned in the try,
                // so no partly converted data from the callback reaches the device.
                e.Response = new IF.DevResExtGetDataNS.DevResExtGetData();
                // The event name after the backslash and colon is the only part of the description
                // that differs between handlers. It is what identifies the failed event in the
                // device-side text.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:GetData Event");

                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventGetScreen処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGetScreen(object sender, DevExtGetScreenEventArgs e)
        {
            // コールバック用のEventArgsを生成
            GetScreenEventArgs args = new GetScreenEventArgs();
            // The IP address and a separate copy of the request's function version are passed to
            // the callback.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The steps in this try must stay in this order: the request has to be converted
            // before the base callback runs, and the response conversion has to follow the
            // callback because it reads the args.Response that the callback set.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventGetScreen(this, args);

                // レスポンス編集
                e.Response = Convert.EventGetScreenParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtGetScreenNS.DevResExtGetScreen();
                // This is the fallback NACK for GetScreen. It is assigned before the finally block
                // runs, so the finally always has a response to stamp the version on.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:GetScreen Event");

                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventConfirmConnect処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventConfirmConnect(object sender, DevExtConfirmConnectEventArgs e)
        {
            // コールバック用のEventArgsを生成
            ConfirmConnectEventArgs args = new ConfirmConnectEventArgs();
            // ConfirmConnect follows the same request-response pattern: the callback sees the
            // request's version, and the reply carries the configured one.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // A NACK returned by the callback keeps its ResultInfo and description, but its error
            // code is overwritten with "1" by CheckNackResultByApplication.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventConfirmConnect(this, args);

                // レスポンス編集
                e.Response = Convert.EventConfirmConnectParameter.ToResMessage(args.Response);

                // アプリケーションエラーどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //アプリケーション処理エラー
                e.Response = new IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                // This description ends with ":ConfirmConnect Event".
                // GetNackResultByApplicationError puts it after the fixed retry text and the
                // [Detail] marker.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:ConfirmConnect Event");

                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応 
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventGetFunctionLimitation処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGetFunctionLimitation(object sender, DevExtGetFunctionLimitationEventArgs e)
        {
            // コールバック用のEventArgsを生成
            GetFunctionLimitationEventArgs args = new GetFunctionLimitationEventArgs();
            // Fields are copied from e.Request, so this handler depends on the device event always
            // carrying a request object.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // Any exception thrown by the application's handler for this event, or by either
            // converter, is caught here and turned into a NACK.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventGetFunctionLimitation(this, args);

                // レスポンス編集
                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                // Fresh GetFunctionLimitation response with the generic NACK. Any limitation data
                // the callback produced before the exception is not sent.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:GetFunctionLimitation Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventGetCounterTicket処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGetCounterTicket(object sender, DevExtGetCounterTicketEventArgs e)
        {
            // コールバック用のEventArgsを生成
            GetCounterTicketEventArgs args = new GetCounterTicketEventArgs();
            // The counter-ticket request's IP address and version are passed to the callback
            // unchanged.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // A success result from the callback passes through CheckNackResultByApplication
            // unchanged; only ResultInfo "2" is rewritten.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventGetCounterTicket(this, args);

                // レスポンス編集
                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                // The fallback NACK's description ends with ":GetCounterTicket Event". The
                // exception text itself is logged through SDKTrace.Fatal, not returned.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:GetCounterTicket Event");

                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventReturnCounterTicket処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventReturnCounterTicket(object sender, DevExtReturnCounterTicketEventArgs e)
        {
            // コールバック用のEventArgsを生成
            ReturnCounterTicketEventArgs args = new ReturnCounterTicketEventArgs();
            // This is the same copy as in the GetCounterTicket handler, now for the return path of
            // the ticket.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The try wraps conversion both ways, so a failure in ToResMessage after a successful
            // callback still results in a NACK rather than an unhandled exception.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventReturnCounterTicket(this, args);

                // レスポンス編集
                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                // A ReturnCounterTicket NACK built here replaces any response the callback had
                // produced before the failure.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:ReturnCounterTicket Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventNotifyCounter処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventNotifyCounter(object sender, DevExtNotifyCounterEventArgs e)
        {
            // コールバック用のEventArgsを生成
            NotifyCounterEventArgs args = new NotifyCounterEventArgs();
            // Although the name begins with Notify, this event uses Request and Response and gets
            // a reply, unlike the report-style handlers further down.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The callback's Response is converted back and sent; a NACK in it has its error code
            // forced to "1".
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventNotifyCounter(this, args);

                // レスポンス編集
                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                // The generic NACK here is built with the detail ":NotifyCounter Event" after the
                // fixed text.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:NotifyCounter Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventNotifyCloseScreen処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventNotifyCloseScreen(object sender, DevExtNotifyCloseScreenEventArgs e)
        {
            // コールバック用のEventArgsを生成
            NotifyCloseScreenEventArgs args = new NotifyCloseScreenEventArgs();
            // Report-style event: the version fields come from e.Report, and there is no response
            // to fill.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // Only request conversion and the callback are guarded. There is no finally block
            // because there is no response whose version needs stamping.
            try
            {
                // メッセージを内部用に変更
                args.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);

                // コールバックを呼び出し
                base.OnEventNotifyCloseScreen(this, args);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                // ロギング
                string traceMsg = "Application exception occurred:" + "\\" +
                                  "Message: {0}" + "\\" +
                                  "Source : {1}" + "\\" +
                                  "Type   : {2}" + "\\" +
                                  "Name   : {3}";
                // The log line fills {0} to {3} with the exception message, its source, the full
                // name of the type that declares the throwing method, and that method's name.
                // Nothing is returned to the device.
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(String.Format(traceMsg, ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }

        }

        /// <summary>
        /// EventSetDefaultApplication処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventSetDefaultApplication(object sender, DevExtSetDefaultApplicationEventArgs e)
        {
            // コールバック用のEventArgsを生成
            SetDefaultApplicationEventArgs args = new SetDefaultApplicationEventArgs();
            // The request's IP address and version are copied for the callback, as in the other
            // request-style handlers.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The callback's answer is converted back with ToResMessage, and a NACK in it gets
            // error code "1".
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventSetDefaultApplication(this, args);

                // レスポンス編集
                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // A new SetDefaultApplication response replaces any value assigned in the try
                // before the generic NACK is attached.
                e.Response = new IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                // The detail string ends with ":SetDefaultApplication Event". It is passed on
                // unchanged into the final part of the description.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:SetDefaultApplication Event");

                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応 
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventGetUserConfiguration処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGetUserConfiguration(object sender, DevExtGetUserConfigurationEventArgs e)
        {
            // コールバック用のEventArgsを生成
            GetUserConfigurationEventArgs args = new GetUserConfigurationEventArgs();
            // The IP address and version are copied into GetUserConfigurationEventArgs before
            // conversion.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // If the callback leaves args.Response unset, the outcome depends on ToResMessage. Any
            // exception it or the NACK check throws is still caught below and turned into a NACK.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventGetUserConfiguration(this, args);

                // レスポンス編集
                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                // The fallback NACK for GetUserConfiguration; the version is stamped afterwards in
                // the finally block.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:GetUserConfiguration Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventSetMyPanelInfo処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventSetMyPanelInfo(object sender, DevExtSetMyPanelInfoEventArgs e)
        {
            // コールバック用のEventArgsを生成
            SetMyPanelInfoEventArgs args = new SetMyPanelInfoEventArgs();
            // Copies the request's IP address and function version for the SetMyPanelInfo
            // callback.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The request is converted, the base callback runs, and the response is converted back
            // and checked, in that order.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventSetMyPanelInfo(this, args);

                // レスポンス編集
                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                // The generic NACK here ends with ":SetMyPanelInfo Event". It is built fresh, so
                // it shares no state with earlier responses.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:SetMyPanelInfo Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventNotifyLogout処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventNotifyLogout(object sender, DevExtNotifyLogoutEventArgs e)
        {
            // コールバック用のEventArgsを生成
            NotifyLogoutEventArgs args = new NotifyLogoutEventArgs();
            // NotifyLogout uses Request and Response and is answered; LogoutNotification, handled
            // further down, is report-style and is not answered.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The same guarded path is used as in the other request-style handlers, including the
            // NACK code check after conversion.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventNotifyLogout(this, args);

                // レスポンス編集
                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // This catch replaces the response with a new NotifyLogout object, so no partly
                // converted reply survives.
                e.Response = new IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                // The detail names NotifyLogout, which keeps it distinct from the
                // LogoutNotification event.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:NotifyLogout Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }

        }

        /// <summary>
        /// EventGetAccountMap Read処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventGetAccountMap(object sender, DevExtGetAccountMapEventArgs e)
        {
            // コールバック用のEventArgsを生成
            GetAccountMapEventArgs args = new GetAccountMapEventArgs();
            // The IP address and version are copied for the GetAccountMap callback.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // The account map returned by the callback travels back only through args.Response and
            // ToResMessage.
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventGetAccountMap(this, args);

                // レスポンス編集
                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                // On failure the device gets an empty GetAccountMap response with the generic NACK
                // rather than a partial map.
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:GetAccountMap Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventNotifyScreenData処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventNotifyScreenData(object sender, DevExtNotifyScreenDataEventArgs e)
        {
            // コールバック用のEventArgsを生成
            NotifyScreenDataEventArgs args = new NotifyScreenDataEventArgs();
            // Despite its Notify name, this event carries Request and Response and is answered.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // A NACK from the callback keeps its description but has its code rewritten to "1".
            try
            {
                // メッセージを内部用に変更
                args.Request = Convert.EventNotifyScreenDataParameter.ToReqSdkIF(e.Request);

                // コールバックを呼び出し
                base.OnEventNotifyScreenData(this, args);

                // レスポンス編集
                e.Response = Convert.EventNotifyScreenDataParameter.ToResMessage(args.Response);

                // アプリケーションエラーかどうかの判定
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                e.Response = new IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();
                // The fallback NACK's detail ends with ":NotifyScreenData Event".
                e.Response.Result = GetNackResultByApplicationError("Internal exception." + "\\:NotifyScreenData Event");
                
                // ロギング
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // J.x.x対応
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// EventAuthenticationStatus処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventAuthenticationStatus(object sender, DevExtAuthenticationStatusEventArgs e)
        {
            // コールバック用のEventArgsを生成
            AuthenticationStatusEventArgs args = new AuthenticationStatusEventArgs();
            // Report-style event: the version is read from e.Report, and nothing is sent back.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;
            // Only conversion of the report and the callback are guarded; there is no finally
            // block because no response exists.
            try
            {
                // メッセージを内部用に変更
                args.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);

                // コールバックを呼び出し
                base.OnEventAuthenticationStatus(this, args);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                // ロギング
                string traceMsg = "Application exception occurred:" + "\\" +
                                  "Message: {0}" + "\\" +
                                  "Source : {1}" + "\\" +
                                  "Type   : {2}" + "\\" +
                                  "Name   : {3}";
                // This uses the same four-field log format as the NotifyCloseScreen handler. The
                // exception is logged and not rethrown, so m_Main does not see it.
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(String.Format(traceMsg, ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// EventLogoutNotification処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventLogoutNotification(object sender, DevExtLogoutNotificationEventArgs e)
        {
            // コールバック用のEventArgsを生成
            LogoutNotificationEventArgs args = new LogoutNotificationEventArgs();
            // Report-style logout event: the IP address and the report's version go to the
            // callback.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // Conversion and the callback share one try, so a failure in either one is only
            // logged.
            try
            {
                // メッセージを内部用に変更
                args.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);

                // コールバックを呼び出し
                base.OnEventLogoutNotification(this, args);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                // ロギング
                string traceMsg = "Application exception occurred:" + "\\" +
                                  "Message: {0}" + "\\" +
                                  "Source : {1}" + "\\" +
                                  "Type   : {2}" + "\\" +
                                  "Name   : {3}";
                // This is the same formatted Fatal log as the other report handlers; the exception
                // is not rethrown.
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(String.Format(traceMsg, ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);

            }
        }

        /// <summary>
        /// EventNotifySMBFBInfo処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventNotifySMBFBInfo(object sender, DevExtNotifySMBFBInfoEventArgs e)
        {
            // コールバック用のEventArgsを生成
            NotifySMBFBInfoEventArgs args = new NotifySMBFBInfoEventArgs();
            // This is the last report-style event; the version fields come from e.Report.
            args.IPAddress = e.IPAddress;
            args.FunctionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            args.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            args.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            args.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            args.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // The report is converted and handed to the base callback, and there is no reply.
            try
            {
                // メッセージを内部用に変更
                args.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);

                // コールバックを呼び出し
                base.OnEventNotifySMBFBInfo(this, args);
            }
            catch (Exception ex)
            {
                // アプリケーション処理エラー
                // ロギング
                string traceMsg = "Application exception occurred:" + "\\" +
                                  "Message: {0}" + "\\" +
                                  "Source : {1}" + "\\" +
                                  "Type   : {2}" + "\\" +
                                  "Name   : {3}";
                // The exception is logged with its message, source, declaring type and method
                // name, and is then swallowed.
                DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace.Fatal(String.Format(traceMsg, ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name), m_MFPLogInfo);
            }
        }

        #region 共通メソッド

        /// <summary>
        /// NACK 応答時に返却するResultオブジェクトを編集Applicationエラー用
        /// </summary>
        /// <param name="description">エラーの詳細を設定する文字列</param>
        /// <returns>NACK 応答時に返却するResult</returns>
        protected IF.Common.ResultNS.Result GetNackResultByApplicationError(string description)
        {
            // Every call builds a new Result, so responses never share one.
            IF.Common.ResultNS.Result result = new IF.Common.ResultNS.Result();
            // "2" is the NACK marker that CheckNackResultByApplication also tests for, so the two
            // methods must use the same value.
            result.ResultInfo = "2";
            // A fresh ErrorInfo is always attached, so a Result built here never has a null
            // ErrorInfo.
            result.ErrorInfo = new IF.Common.ResultNS.ErrorInfo();
            result.ErrorInfo.Code = "1";		// J.5.0以前を意識した固定値でOK
            // In these C# literals each \\ is one backslash character and \\\\ is two. For
            // example, the description "Internal exception.\:GetData Event" produces text starting
            // "Application Error" plus two backslashes, then the retry advice, and ending
            // "\[Detail]\Internal exception.\:GetData Event".
            result.ErrorInfo.Description = "Application Error\\\\" +
                                           "Please try again later,\\" +
                                           "or contact a system administrator.\\" +
                                           "\\[Detail]\\" + description;

            // The result is handed straight back; the handlers assign it to the new response's
            // Result in their catch blocks.
            return result;
        }

        /// <summary>
        /// NACK応答時、MessageAuth.4.9のResult中身をAPPlicationエラー用に変更
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected IF.Common.ResultNS.Result CheckNackResultByApplication(IF.Common.ResultNS.Result result)
        {
            // Only an exact string match on "2" counts. Any other ResultInfo, including a success
            // value or null, passes through untouched.
            if (result.ResultInfo == "2")
            {
                // Overwrites whatever code the application set with "1", the same code
                // GetNackResultByApplicationError uses. If a NACK arrives with a null ErrorInfo,
                // this line throws, and the calling handler's catch replaces the response with the
                // generic NACK.
                result.ErrorInfo.Code = "1";
            }
            // The same object comes back, changed in place, so assigning it to e.Response.Result
            // leaves the response pointing at the object it already held.
            return result;
        }

        #endregion 共通メソッド

        /// <summary>
        ///  機能Versionを取得する
        /// </summary>
        public override SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
        {
            // Each read builds a new object from the current settings. Later changes to the
            // settings appear on the next read, and changing the returned object does not affect
            // the settings.
            get
            {
                // This reads from the same settings source that the finally blocks stamp onto
                // responses, so callers see the version the device replies carry.
                SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion = new SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                // The four fields are copied one by one onto the new SequenceAuthLibrary object
                // rather than returning the settings object itself.
                functionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                functionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                functionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                functionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;
                // The caller owns the returned object.
                return functionVersion;
            }
        }
    }
}
