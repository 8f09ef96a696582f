namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library {
/// <summary>
/// カウンタ連携のチケット情報取得要求を受信したときを通知するイベントハンドラー
/// </summary>
/// <param name="sender">イベント発生元</param>
/// <param name="e">イベントデータ</param>
public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
}
