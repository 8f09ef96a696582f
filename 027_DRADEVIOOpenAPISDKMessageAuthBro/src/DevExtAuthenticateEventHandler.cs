namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library {
/// <summary>
/// 認証開始要求を受信したときを通知するイベントハンドラー
/// </summary>
/// <param name="sender">イベント発生元</param>
/// <param name="e">イベントデータ</param>
public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
}
