using System;
using DRADEVIO.OpenAPISDK.DispatchMessageLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth1_1Library
{
    /// <summary>
    /// 認証イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void AuthenticateEventHandler(Object sender, DevExtAuthenticateEventArgs e);
    /// <summary>
    /// 機能制限取得イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void GetFunctionLimitationEventHandler(Object sender, DevExtGetFunctionLimitationEventArgs e);
    /// <summary>
    /// 操作情報通知イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void NotifyCounterEventHandler(Object sender, DevExtNotifyCounterEventArgs e);
    /// <summary>
    /// カウンターチケット取得イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void GetCounterTicketEventHandler(Object sender, DevExtGetCounterTicketEventArgs e);
    /// <summary>
    /// カウンターチケット返却イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void ReturnCounterTicketEventHandler(Object sender, DevExtReturnCounterTicketEventArgs e);
    /// <summary>
    /// 制御データ取得イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void GetControlDataEventHandler(Object sender, DevExtGetControlDataEventArgs e);
    /// <summary>
    /// データ取得イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void GetDataEventHandler(Object sender, DevExtGetDataEventArgs e);
    /// <summary>
    /// 接続確認イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void ConfirmConnectEventHandler(Object sender, DevExtConfirmConnectEventArgs e);
    /// <summary>
    /// 画面取得通知イベントハンドラのデリゲートクラス
    /// </summary>
    /// <param name="sender">呼び出し元</param>
    /// <param name="e">イベント引数</param>
    public delegate void GetScreenEventHandler(Object sender, DevExtGetScreenEventArgs e);
}
