namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library {
/// <summary>
/// 機能制限解除情報要求要求を受信したときを通知するイベントハンドラー
/// </summary>
/// <param name="sender">イベント発生元</param>
/// <param name="e">イベントデータ</param>
public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
}
