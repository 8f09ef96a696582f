namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library {
/// <summary>
/// 画面終了通知情報を受信したときを通知するイベントハンドラー
/// </summary>
/// <param name="sender">イベント発生元</param>
/// <param name="e">イベントデータ</param>
public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
}
