/*
 * Bridges the device-side message control held in m_Main to the SDK-side event model of
 * DevReqManager for the 4.10 message set. StartReceiveEventControl starts m_Main's receiver and
 * then attaches one private handler per device event. StopReceiveEventControl stops the receiver
 * and detaches the same handlers. Each request handler copies the sender's IP address and function
 * version into an SDK event-args object, converts the request with a Convert helper, and raises
 * the matching base event so the application can fill in a response. It then converts that
 * response back and normalises its result; a failure is answered with the result built by
 * GetNackResultByApplicationError, and every reply is stamped with the device setting's function
 * version. Report handlers raise the base event but send nothing back.
 */
using System;
using FunctionVersionNS = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Receive
{
    /// <summary>
    /// 受信デバイスメッセージコントロールクラス
    /// </summary>
    class Receive : DevReqManager
    {
        #region プロパティ

        #region 公開

        /// <summary>
        /// 公開プロパティ
        /// </summary>
        public override FunctionVersionNS.FunctionVersion FunctionVersion
        {
            // Each read builds a new FunctionVersion, so a caller that edits the returned object
            // leaves the device communication setting unchanged.
            get
            {
                FunctionVersionNS.FunctionVersion functionVersion = new FunctionVersionNS.FunctionVersion();

                // The four fields are read from the same setting object that every request handler
                // attaches to its reply in its finally block, so this property reports the version
                // those replies carry.
                functionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;
                functionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                functionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                functionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;

                return functionVersion;
            }
        }
        #endregion

        #region 内部

        /// <summary>
        ///  MainControlManager
        /// </summary>
        private MessageAuthBrowser4_10Library.MainControlManager m_Main = null;
        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Receive(MessageAuthBrowser4_10Library.MainControlManager main)
            : base()
        {
            // 初期化
            this.m_Main = main;
        }
        #endregion

        #region 公開関数

        /// <summary>
        /// イベント受信
        /// </summary>
        /// <param name="isCreateCache">キャッシュ付加フラグ</param>
        public override void StartReceiveEventControl(bool isCreateCache)
        {
            // m_Main is used without a null check, so an instance constructed with null fails here
            // with a NullReferenceException. The receiver is started before any handler is
            // attached, and the cache flag is passed to it unchanged.
            m_Main.StartReceiveEventControl(isCreateCache);      // 受信用コントロールを起動する

            // Every device event is paired with the private handler of the same name. Because +=
            // appends a delegate, calling this method again before StopReceiveEventControl
            // attaches each handler a second time, and every device event is then converted and
            // raised to the application twice.
            m_Main.EventAuthenticate += new MessageAuthBrowser4_10Library.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData += new MessageAuthBrowser4_10Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData += new MessageAuthBrowser4_10Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen += new MessageAuthBrowser4_10Library.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect += new MessageAuthBrowser4_10Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation += new MessageAuthBrowser4_10Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket += new MessageAuthBrowser4_10Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket += new MessageAuthBrowser4_10Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter += new MessageAuthBrowser4_10Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            // NotifyCloseScreen, like the last three subscriptions, is routed to a handler that
            // reads e.Report and writes no response back.
            m_Main.EventNotifyCloseScreen += new MessageAuthBrowser4_10Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication += new MessageAuthBrowser4_10Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration += new MessageAuthBrowser4_10Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo += new MessageAuthBrowser4_10Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout += new MessageAuthBrowser4_10Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap += new MessageAuthBrowser4_10Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventAuthenticationStatus += new MessageAuthBrowser4_10Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification += new MessageAuthBrowser4_10Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo += new MessageAuthBrowser4_10Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
        }

        /// <summary>
        /// イベント受信
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // Forwards false, so this overload and StartReceiveEventControl(false) behave the
            // same.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// イベント受信を停止
        /// </summary>
        public override void StopReceiveEventControl()
        {
            // 受信用コントロールを停止する
            m_Main.StopReceiveEventControl();

            // The receiver is stopped before the handlers are detached, and all 18 are removed in
            // the order they were added. A newly built delegate removes the earlier one because
            // delegates compare equal when they wrap the same method on the same target instance.
            m_Main.EventAuthenticate -= new MessageAuthBrowser4_10Library.AuthenticateEventHandler(OnEventAuthenticate);
            m_Main.EventGetControlData -= new MessageAuthBrowser4_10Library.GetControlDataEventHandler(OnEventGetControlData);
            m_Main.EventGetData -= new MessageAuthBrowser4_10Library.GetDataEventHandler(OnEventGetData);
            m_Main.EventGetScreen -= new MessageAuthBrowser4_10Library.GetScreenEventHandler(OnEventGetScreen);
            m_Main.EventConfirmConnect -= new MessageAuthBrowser4_10Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
            m_Main.EventGetFunctionLimitation -= new MessageAuthBrowser4_10Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
            m_Main.EventGetCounterTicket -= new MessageAuthBrowser4_10Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
            m_Main.EventReturnCounterTicket -= new MessageAuthBrowser4_10Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
            m_Main.EventNotifyCounter -= new MessageAuthBrowser4_10Library.NotifyCounterEventHandler(OnEventNotifyCounter);
            m_Main.EventNotifyCloseScreen -= new MessageAuthBrowser4_10Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_Main.EventSetDefaultApplication -= new MessageAuthBrowser4_10Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
            m_Main.EventGetUserConfiguration -= new MessageAuthBrowser4_10Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
            m_Main.EventSetMyPanelInfo -= new MessageAuthBrowser4_10Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
            m_Main.EventNotifyLogout -= new MessageAuthBrowser4_10Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
            m_Main.EventGetAccountMap -= new MessageAuthBrowser4_10Library.GetAccountMapEventHandler(OnEventGetAccountMap);
            m_Main.EventAuthenticationStatus -= new MessageAuthBrowser4_10Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
            m_Main.EventLogoutNotification -= new MessageAuthBrowser4_10Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
            m_Main.EventNotifySMBFBInfo -= new MessageAuthBrowser4_10Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
        }
        #endregion

        #region プライベート関数

        /// <summary>
        /// Authenticateイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventAuthenticate(System.Object sender, MessageAuthBrowser4_10Library.DevExtAuthenticateEventArgs e)
        {
            // The IP address and version are copied before the try block, so if e.Request or its
            // FunctionVersion is null the exception leaves this handler instead of becoming an
            // error reply.
            AuthenticateEventArgs uie = new AuthenticateEventArgs();
            uie.IPAddress = e.IPAddress;
            // uie.FunctionVersion is a new SDK-side object filled field by field, so the
            // application never holds e.Request.FunctionVersion itself.
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            // Conversion, the raise, response conversion and result normalisation share one try.
            // An exception from any of them ends in the same catch and produces the same kind of
            // error reply.
            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);
                // This runs after ToReqSdkIF returns, so the converted request's FileStream is
                // always the one on the message request, whatever the converter set.
                uie.Request.FileStream = e.Request.FileStream;
                // Raises the SDK-level event with this object as sender. Whatever uie.Response
                // holds when this call returns is what the next step converts into the device
                // reply.
                base.OnEventAuthenticate(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventAuthenticateParameter.ToResMessage(uie.Response);
                // Normalisation comes after conversion. If the converted result has ResultInfo
                // "2", its error code is forced to "1" by CheckNackResultByApplication; any other
                // result passes through unchanged.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                // The error reply starts as a new, empty DevResExtAuthenticate, so anything the
                // application put into uie.Response is dropped and only this Result and the
                // version from finally are filled in. The \\: in the literal becomes a backslash
                // before the colon in the text.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:Authenticate Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Runs on both paths, so every Authenticate reply carries the device setting's
                // version rather than the requester's, and this assigns the setting's own object
                // instead of copying fields. e.Response is non-null here: if ToResMessage returned
                // null, the previous line throws and the catch assigns a new reply.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetControlDataイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventGetControlData(System.Object sender, MessageAuthBrowser4_10Library.DevExtGetControlDataEventArgs e)
        {
            // Follows the Authenticate handler step for step except that no file stream is carried
            // over. The request reaches the application exactly as ToReqSdkIF returns it.
            GetControlDataEventArgs uie = new GetControlDataEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);
                base.OnEventGetControlData(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventGetControlDataParameter.ToResMessage(uie.Response);
                // If the application left ResultInfo at "2" with no ErrorInfo object,
                // CheckNackResultByApplication throws on the null ErrorInfo, and the catch below
                // replaces the whole reply with the error response.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:GetControlData Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Applied whether e.Response came from the application or from the catch, so any
                // version ToResMessage placed on the reply is overwritten.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetDataイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventGetData(System.Object sender, MessageAuthBrowser4_10Library.DevExtGetDataEventArgs e)
        {
            // A fresh GetDataEventArgs is built per call, so nothing set while handling one
            // GetData request is visible to the next.
            GetDataEventArgs uie = new GetDataEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);
                // The response conversion below reads uie.Response after base.OnEventGetData
                // returns, and whatever it holds at that point is what gets sent.
                base.OnEventGetData(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventGetDataParameter.ToResMessage(uie.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtGetDataNS.DevResExtGetData();
                // The detail text names the event, so the reply distinguishes a GetData failure
                // from those of the other handlers. The exception message itself goes only to the
                // trace log, not into the reply.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:GetData Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetScreenイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventGetScreen(System.Object sender, MessageAuthBrowser4_10Library.DevExtGetScreenEventArgs e)
        {
            // Same convert, raise and reply sequence as the other request handlers, using the
            // converter pair in Convert.EventGetScreenParameter.
            GetScreenEventArgs uie = new GetScreenEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);
                // An exception escaping base.OnEventGetScreen is caught below, logged with its
                // message only, and answered with the error result instead of the application's
                // reply.
                base.OnEventGetScreen(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventGetScreenParameter.ToResMessage(uie.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:GetScreen Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Set last, after either branch has assigned e.Response.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// ConfirmConnectイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventConfirmConnect(System.Object sender, MessageAuthBrowser4_10Library.DevExtConfirmConnectEventArgs e)
        {
            // uie carries the sender's IP address and requested version alongside the converted
            // request, so the application sees who is asking and with which version.
            ConfirmConnectEventArgs uie = new ConfirmConnectEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);
                // The raise happens only after ToReqSdkIF succeeds. If conversion throws, the
                // application never sees this ConfirmConnect request and the device gets the error
                // reply.
                base.OnEventConfirmConnect(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventConfirmConnectParameter.ToResMessage(uie.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                // The error reply uses ResultInfo "2" with ErrorInfo code "1", the same pair
                // CheckNackResultByApplication leaves on an application-set "2" result. Both kinds
                // of failure therefore carry the same codes, and only the description tells them
                // apart.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetFunctionLimitationイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventGetFunctionLimitation(System.Object sender, MessageAuthBrowser4_10Library.DevExtGetFunctionLimitationEventArgs e)
        {
            // If e.Request.FunctionVersion is null, this block throws before the try and no reply
            // is assigned by this handler.
            GetFunctionLimitationEventArgs uie = new GetFunctionLimitationEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);
                base.OnEventGetFunctionLimitation(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(uie.Response);
                // A result whose ResultInfo is anything other than "2", including null, is
                // returned untouched, so the application's own error code is kept in that case.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Set after either branch, like every request handler's finally.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetCounterTicketイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventGetCounterTicket(System.Object sender, MessageAuthBrowser4_10Library.DevExtGetCounterTicketEventArgs e)
        {
            // Request and reply handler for GetCounterTicket, structured like Authenticate without
            // the file stream.
            GetCounterTicketEventArgs uie = new GetCounterTicketEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);
                // The counter-ticket request is handed to the application through the base class's
                // event. This class makes no decision about the ticket itself.
                base.OnEventGetCounterTicket(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(uie.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                // Only ex.Message is written to the trace, with m_MFPLogInfo as log context; the
                // stack trace is not recorded.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// ReturnCounterTicketイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventReturnCounterTicket(System.Object sender, MessageAuthBrowser4_10Library.DevExtReturnCounterTicketEventArgs e)
        {
            // Mirrors the GetCounterTicket handler with the ReturnCounterTicket converters and
            // base event.
            ReturnCounterTicketEventArgs uie = new ReturnCounterTicketEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);
                base.OnEventReturnCounterTicket(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(uie.Response);
                // The result object is edited in place and assigned back to itself, so
                // e.Response.Result keeps the same instance.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result); 
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Overwrites any version set during conversion.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// NotifyCounterイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventNotifyCounter(System.Object sender, MessageAuthBrowser4_10Library.DevExtNotifyCounterEventArgs e)
        {
            // Reads e.Request and returns e.Response like the request handlers, unlike
            // NotifyCloseScreen and the last three handlers, which read e.Report.
            NotifyCounterEventArgs uie = new NotifyCounterEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);
                // The reply is built from uie.Response after this returns, exactly as in the Get
                // handlers.
                base.OnEventNotifyCounter(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventNotifyCounterParameter.ToResMessage(uie.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                // The detail string here, "Internal exception.\:NotifyCounter Event" once the
                // double backslash collapses, follows "[Detail]" in the reply description.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// NotifyCloseScreenイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventNotifyCloseScreen(System.Object sender, MessageAuthBrowser4_10Library.DevExtNotifyCloseScreenEventArgs e)
        {
            // Report handler: it converts e.Report and raises the base event, but there is no
            // response to build, convert or stamp with a version.
            NotifyCloseScreenEventArgs uie = new NotifyCloseScreenEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            // The version comes from e.Report rather than e.Request, the field these device event
            // args carry.
            uie.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // Only conversion and the raise are guarded; the version copy above stays outside the
            // try.
            try
            {
                // メッセージに不備がなければイベント発生
                uie.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);
                // An exception from conversion or from the application's handler is caught by the
                // empty catch below and discarded. Unlike the other report handlers, nothing is
                // written to the trace log.
                base.OnEventNotifyCloseScreen(this, uie);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// SetDefaultApplicationイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventSetDefaultApplication(System.Object sender, MessageAuthBrowser4_10Library.DevExtSetDefaultApplicationEventArgs e)
        {
            // Request and reply flow for SetDefaultApplication, the same shape as the other
            // request handlers.
            SetDefaultApplicationEventArgs uie = new SetDefaultApplicationEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);
                base.OnEventSetDefaultApplication(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(uie.Response);
                // For example, a converted result with ResultInfo "2" and ErrorInfo.Code "7"
                // leaves this line with Code "1" and its description unchanged, while a ResultInfo
                // of "1" is left as it is.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetUserConfigurationイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventGetUserConfiguration(System.Object sender, MessageAuthBrowser4_10Library.DevExtGetUserConfigurationEventArgs e)
        {
            // Request and reply handler for GetUserConfiguration; uie is discarded after the reply
            // is built.
            GetUserConfigurationEventArgs uie = new GetUserConfigurationEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);
                base.OnEventGetUserConfiguration(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(uie.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                // Used only when something in the try threw. The application's partial reply, if
                // any, is replaced entirely.
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// SetMyPanelInfoイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventSetMyPanelInfo(System.Object sender, MessageAuthBrowser4_10Library.DevExtSetMyPanelInfoEventArgs e)
        {
            // Request and reply handler for SetMyPanelInfo, following the same conversion and
            // version rules as the others.
            SetMyPanelInfoEventArgs uie = new SetMyPanelInfoEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);
                base.OnEventSetMyPanelInfo(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(uie.Response);
                // Normalised after conversion, so the check sees the message-side result, not the
                // SDK-side one.
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// NotifyLogoutイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventNotifyLogout(System.Object sender, MessageAuthBrowser4_10Library.DevExtNotifyLogoutEventArgs e)
        {
            // Request and reply handler. The separate LogoutNotification handler below reads a
            // report and sends nothing back.
            NotifyLogoutEventArgs uie = new NotifyLogoutEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);
                // The application's handler for the logout request runs here; its reply is
                // converted on the next step.
                base.OnEventNotifyLogout(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(uie.Response);
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Stamped on both the application's reply and the error reply.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// GetAccountMapイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventGetAccountMap(System.Object sender, MessageAuthBrowser4_10Library.DevExtGetAccountMapEventArgs e)
        {
            // Request and reply handler for GetAccountMap, identical in shape to
            // GetUserConfiguration.
            GetAccountMapEventArgs uie = new GetAccountMapEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Request.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Request.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);
                base.OnEventGetAccountMap(this, uie);

                // 応答メッセージを送信
                e.Response = Convert.EventGetAccountMapParameter.ToResMessage(uie.Response);
                // A result of "2" from the application keeps its description but always leaves
                // with code "1".
                e.Response.Result = CheckNackResultByApplication(e.Response.Result);
            }
            catch (Exception ex)
            {
                //エラー応答作成
                e.Response = new MessageAuthBrowser4_10Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                e.Response.Result = this.GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event");
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // Set after the try or the catch, so the reply always has a version.
                e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            }
        }
        
        /// <summary>
        /// AuthenticationStatusイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventAuthenticationStatus(System.Object sender, MessageAuthBrowser4_10Library.DevExtAuthenticationStatusEventArgs e)
        {
            // Report handler like NotifyCloseScreen, but a failure is logged instead of being
            // discarded.
            AuthenticationStatusEventArgs uie = new AuthenticationStatusEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            // Read from e.Report, which must be non-null since this copy sits outside the try.
            uie.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            // The try covers only conversion and the raise; there is no reply, so no finally block
            // is needed to stamp a version.
            try
            {
                // メッセージに不備がなければイベント発生
                uie.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);
                // On failure the catch logs the message, source, and the declaring type and name
                // of the method that threw, each field preceded by a literal backslash in the
                // text.
                base.OnEventAuthenticationStatus(this, uie);
            }
            catch (Exception ex)
            {
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                                                               ex.Message,
                                                               ex.Source,
                                                               ex.TargetSite.DeclaringType.FullName,
                                                               ex.TargetSite.Name),
                                                               m_MFPLogInfo);
            }
        }

        /// <summary>
        /// LogoutNotificationイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventLogoutNotification(System.Object sender, MessageAuthBrowser4_10Library.DevExtLogoutNotificationEventArgs e)
        {
            // Report handler for LogoutNotification, built the same way as AuthenticationStatus.
            LogoutNotificationEventArgs uie = new LogoutNotificationEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);
                // Once the application's handler returns, the method ends; nothing is sent back to
                // the device.
                base.OnEventLogoutNotification(this, uie);
            }
            catch (Exception ex)
            {
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                                                               ex.Message,
                                                               ex.Source,
                                                               ex.TargetSite.DeclaringType.FullName,
                                                               ex.TargetSite.Name),
                                                               m_MFPLogInfo);
            }
        }

        /// <summary>
        /// NotifySMBFBInfoイベント受信時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnEventNotifySMBFBInfo(System.Object sender, MessageAuthBrowser4_10Library.DevExtNotifySMBFBInfoEventArgs e)
        {
            // Report handler for NotifySMBFBInfo, built the same way as AuthenticationStatus.
            NotifySMBFBInfoEventArgs uie = new NotifySMBFBInfoEventArgs();
            uie.IPAddress = e.IPAddress;
            uie.FunctionVersion = new FunctionVersionNS.FunctionVersion();
            uie.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
            uie.FunctionVersion.Major = e.Report.FunctionVersion.Major;
            uie.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
            uie.FunctionVersion.Special = e.Report.FunctionVersion.Special;

            try
            {
                // メッセージに不備がなければイベント発生
                uie.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);
                // Conversion or application failures are logged in the same detailed format as the
                // two handlers above.
                base.OnEventNotifySMBFBInfo(this, uie);
            }
            catch (Exception ex)
            {
                // 例外内容を出力
                CommonLibrary.Logging.SDKTrace.Fatal(String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}",
                                                               ex.Message,
                                                               ex.Source,
                                                               ex.TargetSite.DeclaringType.FullName,
                                                               ex.TargetSite.Name),
                                                               m_MFPLogInfo);
            }
        }

        /// <summary>
        /// NACK応答時の結果応答チェック処理
        /// </summary>
        /// <param name="description">詳細</param>
        /// <returns>NACK時の応答用結果応答</returns>
        protected MessageAuthBrowser4_10Library.IF.Common.ResultNS.Result GetNackResultByApplicationError(string description)
        {
            // A new Result is built on every call, so error replies never share a Result object.
            MessageAuthBrowser4_10Library.IF.Common.ResultNS.Result nackResult = new MessageAuthBrowser4_10Library.IF.Common.ResultNS.Result();

            // ResultInfo "2" is the value CheckNackResultByApplication tests for. Since the code
            // below is already "1", passing this result through that method would change nothing.
            nackResult.ResultInfo = "2";

            nackResult.ErrorInfo = new MessageAuthBrowser4_10Library.IF.Common.ResultNS.ErrorInfo();
            // Code "1" matches what CheckNackResultByApplication forces onto application-set "2"
            // results.
            nackResult.ErrorInfo.Code = "1";
            // The description is fixed text followed by the caller's detail. Each \\ in the
            // literal is one backslash in the resulting string, so the GetData handler's detail
            // ends up as "Internal exception.\:GetData Event" after "[Detail]" and a backslash.
            nackResult.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;

            // Callers assign this straight to e.Response.Result.
            return nackResult;
        }

        /// <summary>
        /// ACK応答時の結果応答チェック処理
        /// </summary>
        /// <param name="result">結果応答</param>
        /// <returns>ACK時の応答用結果応答</returns>
        protected MessageAuthBrowser4_10Library.IF.Common.ResultNS.Result CheckNackResultByApplication(MessageAuthBrowser4_10Library.IF.Common.ResultNS.Result result)
        {
            // Mutates the given result in place. result must be non-null, and when ResultInfo is
            // "2" its ErrorInfo must be non-null too; otherwise a NullReferenceException is
            // thrown, which every calling handler catches and turns into the error reply. The test
            // is ordinal string equality, so " 2" or "02" do not match.
            if (result.ResultInfo == "2")
            {
                // Only the code is overwritten and the application's ErrorInfo.Description is
                // kept; for example, Code "5" becomes "1" with its text unchanged.
                result.ErrorInfo.Code = "1";
            }

            // Returns the same object it received, so callers that assign it back to
            // e.Response.Result keep that instance with only the code edited.
            return result;
        }
        #endregion
    }
}
