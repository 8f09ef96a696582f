/*
 * Bridges the MessageAuth 4.11 library's device-to-client events to the SDK-side events raised
 * through DevReqManager. StartReceiveEventControl starts the library receiver on m_Main and
 * attaches one private handler per library event, and StopReceiveEventControl stops it and
 * detaches the same handlers. Each handler copies the sender's IP address and function version
 * into a new SDK args object, converts the library request or report with the matching Convert
 * class, and raises the base-class event so the application can act. Request-style handlers then
 * convert the application's answer back into the library response, recast failures as NACK results
 * and stamp the locally configured function version on it. Report-style handlers only log
 * failures.
 */
using System;
using Log = DRADEVIO.OpenAPISDK.CommonLibrary.Logging;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    namespace MessageAuth
    {
        namespace V4_11
        {
            namespace Receive
            {
                /// <summary>
                /// Receive
                /// </summary>
                internal class Receive : DevReqManager
                {
                    /// <summary>
                    /// MessageAuth メインAPIオブジェクト
                    /// </summary>
                    private DRADEVIO.OpenAPISDK.MessageAuth4_11Library.MainControlManager m_Main;

                    /// <summary>
                    /// Receiveコンストラクタ
                    /// </summary>
                    /// <param name="main">マシンコントロールManagerクラス</param>
                    public Receive(DRADEVIO.OpenAPISDK.MessageAuth4_11Library.MainControlManager main)
                    {
                        // The manager is stored without a null check. Start, stop, every request
                        // handler's finally block and the FunctionVersion getter all dereference
                        // it, so a null argument only fails at the first of those calls.
                        m_Main = main;                        
                    }

                    /// <summary>
                    /// Device to Clientのイベント受信を開始
                    /// </summary>
                    public override void StartReceiveEventControl(bool isCreateCache)
                    {
                        // The library receiver is started before any handler is attached, and
                        // isCreateCache is passed through unchanged. Nothing guards against a
                        // second call. C# events keep duplicate subscriptions, so calling this
                        // twice without StopReceiveEventControl in between attaches every handler
                        // twice, and each incoming event is then converted and raised to the
                        // application twice.
                        m_Main.StartReceiveEventControl(isCreateCache);

                        //MessageAuth メインAPIの該当イベントリスナー登録
                        m_Main.EventAuthenticate += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.AuthenticateEventHandler(OnEventAuthenticate);
                        // Each line pairs one library event with the private handler of the same
                        // stem below. These nineteen subscriptions must stay in one-to-one step
                        // with the nineteen removals in StopReceiveEventControl, or a handler
                        // added here stays attached after stopping.
                        m_Main.EventGetControlData += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetControlDataEventHandler(OnEventGetControlData);
                        m_Main.EventGetData += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetDataEventHandler(OnEventGetData);
                        m_Main.EventGetScreen += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetScreenEventHandler(OnEventGetScreen);
                        // Fifteen of the handlers wired here are request-style and fill e.Response
                        // on the library args. The other four (NotifyCloseScreen,
                        // AuthenticationStatus, LogoutNotification and NotifySMBFBInfo) receive an
                        // e.Report and build nothing to send back.
                        m_Main.EventConfirmConnect += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
                        m_Main.EventGetFunctionLimitation += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
                        m_Main.EventGetCounterTicket += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
                        m_Main.EventReturnCounterTicket += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
                        // NotifyCounter is request-style despite its name: its handler builds a
                        // response with a Result, like the Get handlers.
                        m_Main.EventNotifyCounter += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyCounterEventHandler(OnEventNotifyCounter);
                        // NotifyCloseScreen is the first report-style subscription. Its handler
                        // has no response to build, so a failure there is only logged.
                        m_Main.EventNotifyCloseScreen += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
                        m_Main.EventSetDefaultApplication += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
                        m_Main.EventGetUserConfiguration += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
                        m_Main.EventSetMyPanelInfo += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
                        // NotifyLogout is request-style, unlike LogoutNotification further down,
                        // which is report-style. The two must not be swapped when handlers are
                        // added or moved.
                        m_Main.EventNotifyLogout += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
                        m_Main.EventGetAccountMap += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetAccountMapEventHandler(OnEventGetAccountMap);
                        m_Main.EventNotifyScreenData += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyScreenDataEventHandler(OnEventNotifyScreenData);
                        // AuthenticationStatus and the two subscriptions after it are also
                        // report-style, carrying e.Report instead of e.Request.
                        m_Main.EventAuthenticationStatus += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
                        m_Main.EventLogoutNotification += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
                        m_Main.EventNotifySMBFBInfo += new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
                    }

                    /// <summary>
                    /// Device to Clientのイベント受信を開始
                    /// </summary>
                    public override void StartReceiveEventControl()
                    {
                        // Equivalent to calling the other overload with isCreateCache false, so
                        // registration logic lives in one place only.
                        StartReceiveEventControl(false);
                    }

                    /// <summary>
                    /// Device to Clientのイベント受信を終了
                    /// </summary>
                    public override void StopReceiveEventControl()
                    {
                        // The library receiver is stopped first and the handlers are detached
                        // afterwards, mirroring the order in StartReceiveEventControl. Each
                        // removal builds a new delegate. That still works because delegates
                        // compare equal when they wrap the same method on the same instance, so
                        // each matches the one added at start.
                        m_Main.StopReceiveEventControl();

                        //MessageAuth メインAPIの該当イベントリスナー削除
                        m_Main.EventAuthenticate -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.AuthenticateEventHandler(OnEventAuthenticate);
                        // Each -= here undoes exactly one += from StartReceiveEventControl. If
                        // Start had run twice, a single Stop removes only one of the two copies of
                        // each handler, and the other stays subscribed.
                        m_Main.EventGetControlData -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetControlDataEventHandler(OnEventGetControlData);
                        m_Main.EventGetData -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetDataEventHandler(OnEventGetData);
                        m_Main.EventGetScreen -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetScreenEventHandler(OnEventGetScreen);
                        m_Main.EventConfirmConnect -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.ConfirmConnectEventHandler(OnEventConfirmConnect);
                        m_Main.EventGetFunctionLimitation -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetFunctionLimitationEventHandler(OnEventGetFunctionLimitation);
                        m_Main.EventGetCounterTicket -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetCounterTicketEventHandler(OnEventGetCounterTicket);
                        m_Main.EventReturnCounterTicket -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.ReturnCounterTicketEventHandler(OnEventReturnCounterTicket);
                        m_Main.EventNotifyCounter -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyCounterEventHandler(OnEventNotifyCounter);
                        m_Main.EventNotifyCloseScreen -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
                        m_Main.EventSetDefaultApplication -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.SetDefaultApplicationEventHandler(OnEventSetDefaultApplication);
                        m_Main.EventGetUserConfiguration -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetUserConfigurationEventHandler(OnEventGetUserConfiguration);
                        m_Main.EventSetMyPanelInfo -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.SetMyPanelInfoEventHandler(OnEventSetMyPanelInfo);
                        m_Main.EventNotifyLogout -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyLogoutEventHandler(OnEventNotifyLogout);
                        m_Main.EventGetAccountMap -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.GetAccountMapEventHandler(OnEventGetAccountMap);
                        m_Main.EventNotifyScreenData -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifyScreenDataEventHandler(OnEventNotifyScreenData);
                        m_Main.EventAuthenticationStatus -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.AuthenticationStatusEventHandler(OnEventAuthenticationStatus);
                        m_Main.EventLogoutNotification -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.LogoutNotificationEventHandler(OnEventLogoutNotification);
                        m_Main.EventNotifySMBFBInfo -= new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.NotifySMBFBInfoEventHandler(OnEventNotifySMBFBInfo);
                    }

                    #region ReceiveEvent呼び出し

                    /// <summary>
                    /// OnEventAuthenticateイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventAuthenticate(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtAuthenticateEventArgs e)
                    {
                        // A fresh SDK args object is built for every incoming event, so nothing
                        // carries over between requests. The application reads eParam.Request, and
                        // its answer is read back from eParam.Response after the base call
                        // returns.
                        AuthenticateEventArgs eParam = new AuthenticateEventArgs();
                        // The sender's IP address is copied unchanged from the library args so the
                        // application can see where the request came from.
                        eParam.IPAddress = e.IPAddress;
                        // The version is copied field by field because the library and the SDK use
                        // separate FunctionVersion classes. These copies sit outside the try
                        // block, so any exception they throw propagates to the library instead of
                        // being turned into a NACK response.
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // Order matters inside the try. The request is converted first. FileStream
                        // is then copied from the library request onto the converted object; this
                        // must follow the conversion because the conversion is what creates
                        // eParam.Request. Next the application's handler runs, and only after it
                        // returns is eParam.Response converted and its Result passed through
                        // CheckNackResultByApplication.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventAuthenticateParameter.ToReqSdkIF(e.Request);

                            //ND-0024840 Error handling S
                            //FileStreamはParcelERで受け取らない様に変更したので、Messageから取得したものをセットする。
                            eParam.Request.FileStream = e.Request.FileStream;
                            //ND-0024840 Error handling E

                            //SDK側へイベント呼び出し
                            base.OnEventAuthenticate(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventAuthenticateParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // Any exception in the try lands here, including one thrown by the
                            // application's handler, a converter or CheckNackResultByApplication.
                            // Whatever partial response existed is replaced by a brand-new empty
                            // response, whose Result becomes the generic application-error NACK.
                            // The finally block still runs afterwards, so this failure response
                            // also carries the configured function version.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event");

                            // Only the exception message is logged, at Fatal level, with
                            // m_MFPLogInfo from the base class. Source and throwing method are not
                            // recorded here, unlike in the report-style handlers further down.
                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventGetControlDataイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventGetControlData(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtGetControlDataEventArgs e)
                    {
                        // Same bridging sequence as OnEventAuthenticate, without the FileStream
                        // step: convert the request, raise the base GetControlData event, convert
                        // the answer and run the NACK check.
                        GetControlDataEventArgs eParam = new GetControlDataEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        // The copied version is the one the sender declared in its request. The
                        // response sent back gets the locally configured version instead, in the
                        // finally block, so the two can differ.
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // e.Response is assigned only after the application's handler returns and
                        // the conversion succeeds. If the handler throws, this success response is
                        // never built, and the catch supplies one instead.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventGetControlDataParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventGetControlData(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventGetControlDataParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // The failure response is created with its parameterless constructor,
                            // so every field other than Result and FunctionVersion keeps whatever
                            // default that type gives it.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event");

                            // Logging happens after the NACK result is already in place, so the
                            // response is ready before the log call runs.
                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventGetDataイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventGetData(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtGetDataEventArgs e)
                    {
                        // Request-style GetData handler. Its steps and error handling match the
                        // handlers above, so a change to the common pattern should be made in all
                        // fifteen request-style handlers together.
                        GetDataEventArgs eParam = new GetDataEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // Worked trace of the success path. If the application's answer converts
                        // to a Result with ResultInfo "2" and ErrorInfo.Code "7",
                        // CheckNackResultByApplication rewrites Code to "1" and keeps the
                        // description. A Result with any other ResultInfo, for example "0", passes
                        // back untouched.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventGetDataParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventGetData(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventGetDataParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // The detail text names the event, so the description sent back ends,
                            // after the fixed "[Detail]" marker and a backslash, with "Internal
                            // exception.\:GetData Event".
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.DevResExtGetData();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventGetScreenイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventGetScreen(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtGetScreenEventArgs e)
                    {
                        // Request-style GetScreen handler, same conversion and error path as the
                        // handlers above.
                        GetScreenEventArgs eParam = new GetScreenEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // base.OnEventGetScreen runs the application's handler synchronously
                        // inside this try. The library response is not assigned until the
                        // application returns, and anything the application throws is caught
                        // below.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventGetScreenParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventGetScreen(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventGetScreenParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // The failure path discards any response assigned earlier in the try
                            // and builds an empty GetScreen response, so no half-converted screen
                            // data is returned.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventConfirmConnectイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventConfirmConnect(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtConfirmConnectEventArgs e)
                    {
                        // Request-style ConfirmConnect handler, following the same convert, raise,
                        // convert-back sequence.
                        ConfirmConnectEventArgs eParam = new ConfirmConnectEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // The finally block after this try runs on both paths and writes
                        // e.Response.FunctionVersion last. Any version the converter copied from
                        // the application's answer is therefore replaced by m_Main's configured
                        // version.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventConfirmConnectParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventConfirmConnect(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventConfirmConnectParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // Like the other request-style failure paths, this response carries
                            // only a NACK Result and the version stamped in finally.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventGetFunctionLimitationイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventGetFunctionLimitation(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtGetFunctionLimitationEventArgs e)
                    {
                        // Request-style GetFunctionLimitation handler. The SDK args type, the
                        // Convert class and the response type all change together per event, and
                        // the three must match the library args type in the signature.
                        GetFunctionLimitationEventArgs eParam = new GetFunctionLimitationEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // The converter class used in this try must be the one for
                        // GetFunctionLimitation in both directions. ToReqSdkIF feeds the
                        // application, and ToResMessage builds the library response from
                        // eParam.Response.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventGetFunctionLimitationParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventGetFunctionLimitation(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventGetFunctionLimitationParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // The exception is swallowed here after the NACK is built, so the
                            // library receives a normal response object rather than an exception
                            // from this handler.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventGetCounterTicketイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventGetCounterTicket(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtGetCounterTicketEventArgs e)
                    {
                        // Request-style GetCounterTicket handler, same structure as the handlers
                        // above.
                        GetCounterTicketEventArgs eParam = new GetCounterTicketEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // If the application sets a NACK itself, that is a Result with ResultInfo
                        // "2", its description is kept and only its code is forced to "1" by the
                        // check at the end of this try.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventGetCounterTicketParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventGetCounterTicket(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventGetCounterTicketParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // The failure path produces an empty GetCounterTicket response whose
                            // Result comes from GetNackResultByApplicationError, with the event
                            // name in the detail text.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventReturnCounterTicketイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventReturnCounterTicket(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtReturnCounterTicketEventArgs e)
                    {
                        // Request-style ReturnCounterTicket handler, same structure as the
                        // handlers above.
                        ReturnCounterTicketEventArgs eParam = new ReturnCounterTicketEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // Conversion in both directions uses EventReturnCounterTicketParameter.
                        // Reusing another event's converter here would build the wrong message
                        // type.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventReturnCounterTicketParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventReturnCounterTicket(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventReturnCounterTicketParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // Empty ReturnCounterTicket response for the failure path. Its Result
                            // and FunctionVersion are the only fields this handler sets on it.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventNotifyCounterイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventNotifyCounter(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtNotifyCounterEventArgs e)
                    {
                        //ND-0034877 Update of parameter S
                        NotifyCounterEventArgs eParam = new NotifyCounterEventArgs();
                        // Despite its name, NotifyCounter is handled as request/response. It reads
                        // e.Request, and it builds and returns e.Response with a Result like the
                        // Get handlers.
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // Same sequence as the other request-style handlers: convert, raise
                        // NotifyCounter to the application, convert its answer, then run the NACK
                        // check.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventNotifyCounterParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventNotifyCounter(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventNotifyCounterParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // On failure the response is rebuilt empty with a NACK Result, and the
                            // finally block below adds the function version.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                        //ND-0034877 Update of parameter E
                    }

                    /// <summary>
                    /// OnEventNotifyCloseScreenイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventNotifyCloseScreen(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtNotifyCloseScreenEventArgs e)
                    {
                        // Report-style handler: the args carry e.Report, and there is no response
                        // to fill, so no finally block stamps a version.
                        NotifyCloseScreenEventArgs eParam = new NotifyCloseScreenEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        // The version is read from e.Report rather than e.Request. These copies
                        // run before the try block, so an exception here is not caught by this
                        // handler.
                        eParam.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Report.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Report.FunctionVersion.Special;
                        // The report is converted into eParam.Report with a converter named
                        // ToReqSdkIF, and the base event is raised. Nothing is read back from the
                        // application afterwards.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Report = Convert.EventNotifyCloseScreenParameter.ToReqSdkIF(e.Report);

                            //SDK側へイベント呼び出し
                            base.OnEventNotifyCloseScreen(this, eParam);
                        }
                        catch (System.Exception exp)
                        {
                            // The log entry joins the message, source, declaring type and name of
                            // the throwing method. Each "\\" in the source is one backslash
                            // character separating those fields. No response is affected, so the
                            // exception ends here once logged.
                            Log.SDKTrace.Fatal(String.Format("Application exception occurred:\\" +
                                                       "Message: {0}\\" +
                                                       "Source : {1}\\" +
                                                       "Type   : {2}\\" +
                                                       "Name   : {3}",
                                                       exp.Message,
                                                       exp.Source,
                                                       exp.TargetSite.DeclaringType.FullName,
                                                       exp.TargetSite.Name),
                                                       m_MFPLogInfo);
                        }
                    }

                    /// <summary>
                    /// OnEventSetDefaultApplicationイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventSetDefaultApplication(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtSetDefaultApplicationEventArgs e)
                    {
                        // Request-style SetDefaultApplication handler, same structure as the
                        // handlers above.
                        SetDefaultApplicationEventArgs eParam = new SetDefaultApplicationEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // The application's answer becomes the library response only if the whole
                        // try completes, including the final NACK check.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventSetDefaultApplicationParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventSetDefaultApplication(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventSetDefaultApplicationParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // Failure response for SetDefaultApplication: empty apart from the
                            // NACK Result and the function version set in finally.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventGetUserConfigurationイベント呼び出し
                    /// </summary>
                    private void OnEventGetUserConfiguration(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtGetUserConfigurationEventArgs e)
                    {
                        // Request-style GetUserConfiguration handler, same structure as the
                        // handlers above.
                        GetUserConfigurationEventArgs eParam = new GetUserConfigurationEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // The user configuration returned to the sender is whatever the
                        // application placed in eParam.Response, converted by
                        // EventGetUserConfigurationParameter.ToResMessage.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventGetUserConfigurationParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventGetUserConfiguration(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventGetUserConfigurationParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // On failure no configuration data is returned, only an empty response
                            // with the generic NACK.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventSetMyPanelInfoイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventSetMyPanelInfo(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtSetMyPanelInfoEventArgs e)
                    {
                        // Request-style SetMyPanelInfo handler, same structure as the handlers
                        // above.
                        SetMyPanelInfoEventArgs eParam = new SetMyPanelInfoEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // The panel information reaches the application through eParam.Request
                        // after conversion. The acknowledgement goes back through eParam.Response.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventSetMyPanelInfoParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventSetMyPanelInfo(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventSetMyPanelInfoParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // Empty SetMyPanelInfo response for the failure path, carrying the
                            // NACK Result built below.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventNotifyLogoutイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventNotifyLogout(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtNotifyLogoutEventArgs e)
                    {
                        // Request-style NotifyLogout handler. It answers with a response, unlike
                        // the report-style OnEventLogoutNotification further down.
                        NotifyLogoutEventArgs eParam = new NotifyLogoutEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // Same convert, raise, convert-back and NACK-check sequence as the other
                        // request-style handlers.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventNotifyLogoutParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventNotifyLogout(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventNotifyLogoutParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // On failure the sender still gets a NotifyLogout response, with the
                            // generic NACK, rather than no answer.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventGetAccountMapイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventGetAccountMap(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtGetAccountMapEventArgs e)
                    {
                        // Request-style GetAccountMap handler, same structure as the handlers
                        // above.
                        GetAccountMapEventArgs eParam = new GetAccountMapEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // The account map sent back is built from eParam.Response by
                        // EventGetAccountMapParameter.ToResMessage after the application returns.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventGetAccountMapParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventGetAccountMap(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventGetAccountMapParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // Failure response for GetAccountMap: no map data, only the NACK
                            // Result and the version set in finally.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventNotifyScreenDataイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventNotifyScreenData(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtNotifyScreenDataEventArgs e)
                    {
                        // Request-style NotifyScreenData handler. Like NotifyCounter, it builds a
                        // response despite the Notify prefix.
                        NotifyScreenDataEventArgs eParam = new NotifyScreenDataEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Request.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Request.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Request.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Request.FunctionVersion.Special;

                        // Screen data is converted into eParam.Request before the application sees
                        // it, and its answer is converted back and NACK-checked.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Request = Convert.EventNotifyScreenDataParameter.ToReqSdkIF(e.Request);

                            //SDK側へイベント呼び出し
                            base.OnEventNotifyScreenData(this, eParam);

                            //OKレスポンスの形成
                            e.Response = Convert.EventNotifyScreenDataParameter.ToResMessage(eParam.Response);

                            //Result情報の作成
                            e.Response.Result = CheckNackResultByApplication(e.Response.Result);
                        }
                        catch (System.Exception exp)
                        {
                            // On failure an empty NotifyScreenData response with the generic NACK
                            // is returned instead.
                            e.Response = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();
                            //エラーレスポンス形成
                            e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyScreenData Event");

                            Log.SDKTrace.Fatal(exp.Message, m_MFPLogInfo);
                        }
                        finally
                        {
                            //ファンクションバージョン生成
                            e.Response.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                        }
                    }

                    /// <summary>
                    /// OnEventAuthenticationStatusイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventAuthenticationStatus(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtAuthenticationStatusEventArgs e)
                    {
                        // Report-style handler for AuthenticationStatus. It reads e.Report and
                        // sends nothing back.
                        AuthenticationStatusEventArgs eParam = new AuthenticationStatusEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Report.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Report.FunctionVersion.Special;
                        // Only conversion and the base event run here. With no response to build,
                        // there is no NACK check and no finally block.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Report = Convert.EventAuthenticationStatusParameter.ToReqSdkIF(e.Report);

                            //SDK側へイベント呼び出し
                            base.OnEventAuthenticationStatus(this, eParam);

                        }
                        catch (System.Exception exp)
                        {
                            // Same detailed Fatal log as OnEventNotifyCloseScreen. The exception
                            // is swallowed after logging, so the library's call into this handler
                            // returns normally.
                            Log.SDKTrace.Fatal(String.Format("Application exception occurred:\\" +
                                                       "Message: {0}\\" +
                                                       "Source : {1}\\" +
                                                       "Type   : {2}\\" +
                                                       "Name   : {3}",
                                                       exp.Message,
                                                       exp.Source,
                                                       exp.TargetSite.DeclaringType.FullName,
                                                       exp.TargetSite.Name),
                                                       m_MFPLogInfo);
                        }
                    }

                    /// <summary>
                    /// OnEventLogoutNotificationイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventLogoutNotification(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtLogoutNotificationEventArgs e)
                    {
                        // Report-style LogoutNotification handler, distinct from the request-style
                        // NotifyLogout above.
                        LogoutNotificationEventArgs eParam = new LogoutNotificationEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Report.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Report.FunctionVersion.Special;
                        // The report is converted and passed to the application. Nothing is read
                        // back afterwards.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Report = Convert.EventLogoutNotificationParameter.ToReqSdkIF(e.Report);

                            //SDK側へイベント呼び出し
                            base.OnEventLogoutNotification(this, eParam);
                        }
                        catch (System.Exception exp)
                        {
                            // Failures are only logged with message, source, declaring type and
                            // method name. The exception goes no further.
                            Log.SDKTrace.Fatal(String.Format("Application exception occurred:\\" +
                                                       "Message: {0}\\" +
                                                       "Source : {1}\\" +
                                                       "Type   : {2}\\" +
                                                       "Name   : {3}",
                                                       exp.Message,
                                                       exp.Source,
                                                       exp.TargetSite.DeclaringType.FullName,
                                                       exp.TargetSite.Name),
                                                       m_MFPLogInfo);
                        }
                    }
                    /// <summary>
                    /// OnEventNotifySMBFBInfoイベント呼び出し
                    /// </summary>
                    /// <param name="sender">Sender</param>
                    /// <param name="e">Eventパラメータ</param>
                    private void OnEventNotifySMBFBInfo(object sender, DRADEVIO.OpenAPISDK.MessageAuth4_11Library.DevExtNotifySMBFBInfoEventArgs e)
                    {
                        // Report-style NotifySMBFBInfo handler, the last of the four that carry
                        // e.Report.
                        NotifySMBFBInfoEventArgs eParam = new NotifySMBFBInfoEventArgs();
                        eParam.IPAddress = e.IPAddress;
                        eParam.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
                        eParam.FunctionVersion.ApplicationType = e.Report.FunctionVersion.ApplicationType;
                        eParam.FunctionVersion.Major = e.Report.FunctionVersion.Major;
                        eParam.FunctionVersion.Minor = e.Report.FunctionVersion.Minor;
                        eParam.FunctionVersion.Special = e.Report.FunctionVersion.Special;
                        // The report is converted with EventNotifySMBFBInfoParameter.ToReqSdkIF
                        // and raised to the application. As with the other report handlers, the
                        // version fields above are copied outside this try.
                        try
                        {
                            //Message→SDKパラメータ変換
                            eParam.Report = Convert.EventNotifySMBFBInfoParameter.ToReqSdkIF(e.Report);

                            //SDK側へイベント呼び出し
                            base.OnEventNotifySMBFBInfo(this, eParam);
                        }
                        catch (System.Exception exp)
                        {
                            // Failures are logged in the same detailed format as the other
                            // report-style handlers, and then swallowed.
                            Log.SDKTrace.Fatal(String.Format("Application exception occurred:\\" +
                                                       "Message: {0}\\" +
                                                       "Source : {1}\\" +
                                                       "Type   : {2}\\" +
                                                       "Name   : {3}",
                                                       exp.Message,
                                                       exp.Source,
                                                       exp.TargetSite.DeclaringType.FullName,
                                                       exp.TargetSite.Name),
                                                       m_MFPLogInfo);
                        }
                    }
                    #endregion

                    #region ヘルパーメソッド

                    /// <summary>
                    /// アプリケーションのエラー用にNAckのResult情報を作成する
                    /// </summary>
                    protected DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ResultNS.Result GetNackResultByApplicationError(string description)
                    {
                        // Builds the Result used for every failure path of the request-style
                        // handlers. A new object is created on each call, so no two responses
                        // share an ErrorInfo.
                        DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ResultNS.Result result = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ResultNS.Result();

                        // This is the same "2" that CheckNackResultByApplication tests for, so
                        // both helpers agree on which results count as NACK.
                        result.ResultInfo = "2";
                        result.ErrorInfo = new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ResultNS.ErrorInfo();
                        // Error code "1" here matches the code CheckNackResultByApplication
                        // forces. Every NACK this class returns therefore carries code "1",
                        // whether it came from an exception or from the application.
                        result.ErrorInfo.Code = "1";
                        // Fixed text comes first and the caller's detail follows the "[Detail]"
                        // marker. "\\\\" in the source is two backslash characters and "\\" is
                        // one. For "Internal exception.\\:GetData Event" the stored text ends
                        // "[Detail]\Internal exception.\:GetData Event".
                        result.ErrorInfo.Description = "Application Error\\\\" + "Please try again later,\\or contact a system administrator.\\\\" + "[Detail]\\" + description;

                        // The caller assigns this directly to e.Response.Result on the freshly
                        // created failure response.
                        return result;
                    }

                    /// <summary>
                    /// システムエラーの場合Result情報をアプリケーション用に変更する
                    /// </summary>
                    protected DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ResultNS.Result CheckNackResultByApplication(DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ResultNS.Result result)
                    {
                        // Plain string comparison on ResultInfo. result must be non-null, and when
                        // ResultInfo is "2", ErrorInfo must be non-null too. Either one being null
                        // throws here, and the calling handler's catch then replaces the response
                        // with the generic NACK.
                        if (result.ResultInfo == "2")
                        {
                            // Only the code is overwritten. The description stays as the
                            // application set it, so the sender still sees the application's own
                            // message, now under code "1".
                            result.ErrorInfo.Code = "1";
                        }
                        // The same object is modified and returned, so each handler's assignment
                        // writes back the instance it passed in.
                        return result;
                    }
                    #endregion

                    #region プロパティ
                    /// <summary>
                    /// プロトコルバージョン情報
                    /// </summary>
                    public override SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
                    {
                        // Builds a new SDK-side FunctionVersion on every read, so callers that
                        // modify the returned object do not change m_Main's configured version.
                        get
                        {
                            // The SDK type is distinct from the library's FunctionVersion type, so
                            // the four fields are copied individually rather than the object being
                            // returned.
                            SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion =
                                new IF.Common.FunctionVersionNS.FunctionVersion();
                            // The source is the same m_Main setting that every request handler's
                            // finally block writes into the responses, so this property reports
                            // the version those responses carry.
                            functionVersion.ApplicationType = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType;

                            // Major, Minor and Special are read afresh on each access, so a change
                            // to the setting shows up in the next read of this property.
                            functionVersion.Major = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major;
                            functionVersion.Minor = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor;
                            functionVersion.Special = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special;

                            // The returned object is independent of m_Main and of any earlier
                            // result of this getter.
                            return functionVersion;
                        }
                    }

                    #endregion
                }
            }
        }
    }
}
