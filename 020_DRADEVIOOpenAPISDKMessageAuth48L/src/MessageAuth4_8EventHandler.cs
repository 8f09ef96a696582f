namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library
{
    /// <summary>
    /// 認証要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
    /// <summary>
    /// 本体認証開始要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);
    /// <summary>
    /// 接続確認要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
    /// <summary>
    /// 外部アプリケーション上のユーザーと本体上の利用者の対応情報取得要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
    /// <summary>
    /// 機能制限設定情報取得要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
    /// <summary>
    /// 集計伝票関連情報取得要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
    /// <summary>
    /// 各種情報取得要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
    /// <summary>
    /// 機能使用可能数取得要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
    /// <summary>
    /// 表示データ取得要求イベントハンドラデリゲートです。
    /// </summary>
    /// <param name="sender">イベント発行者のインスタンス</param>
    /// <param name="e">取得結果を含むイベント情報</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    /// <summary>
    /// ユーザ設定情報取得要求イベントハンドラデリゲートです。
    /// </summary>
    /// <param name="sender">イベント発行者のインスタンス</param>
    /// <param name="e">取得結果を含むイベント情報</param>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);
    /// <summary>
    /// 画面クローズ通知
    /// </summary>
    /// <param name="sender">イベント発行者のインスタンス</param>
    /// <param name="e">イベント情報</param>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
    /// <summary>
    /// カウンタ通知イベントハンドラデリゲートです。
    /// </summary>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
    /// <summary>
    /// ログアウト通知イベントハンドラデリゲートです。
    /// </summary>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
    /// <summary>
    /// 表示データ通知イベントハンドラデリゲートです。
    /// </summary>
    /// <param name="sender">イベント発行者のインスタンス</param>
    /// <param name="e">通知元アプリケーション情報を格納しているイベント情報</param>
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);
    /// <summary>
    /// 集計伝票返却要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
    /// <summary>
    /// デフォルトアプリケーション登録要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);
    /// <summary>
    /// My画面情報設定要求イベントハンドラデリゲートです。
    /// </summary>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
}
