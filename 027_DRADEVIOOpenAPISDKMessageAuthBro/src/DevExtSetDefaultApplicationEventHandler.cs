namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library {
/// <summary>
/// デフォルトアプリケーション設定要求を受信したときを通知するイベントハンドラー
/// </summary>
/// <param name="sender">イベント発生元</param>
/// <param name="e">イベントデータ</param>
public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);
}
