namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library {
/// <summary>
/// ログアウト通知情報を受信したときを通知するイベントハンドラー
/// </summary>
/// <param name="sender">イベント発生元</param>
/// <param name="e">イベントデータ</param>
public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
}
