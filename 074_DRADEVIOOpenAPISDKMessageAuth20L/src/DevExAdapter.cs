using DRADEVIO.OpenAPISDK.BaseLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.SkiaCloud_DevEx;


namespace DRADEVIO.OpenAPISDK.MessageAuth2_0Library
{
    /// <summary>
    /// 認証完了時処理イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);

    /// <summary>
    /// 画面を閉じる処理の通知受信時処理イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);

    /// <summary>
    /// 標準認証設定取得要求受信時イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);

    /// <summary>
    /// 個人情報認証結果確認要求受信時イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>
    /// データの取得処理イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    /// <summary>
    /// カウンタ通知処理イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);

    /// <summary>
    /// ログアウト通知処理イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);

    /// <summary>
    /// 画面情報取得処理イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    /// <summary>
    /// 個人情報の通知取得時処理イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);

    /// <summary>
    /// カウンタチケット送信イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);

    /// <summary>
    /// カウンタチケット戻しイベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);

    /// <summary>
    /// 使用可能機能取得イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);

    /// <summary>
    /// 初期起動機能取得通知受信イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>
    /// マイパネル設定情報通知イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);

    /// <summary>
    /// アカウントマップ取得イベントハンドラのデリゲートメソッド
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベント情報</param>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
}
