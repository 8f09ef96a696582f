namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library {
/// <summary>
/// マイパネル登録情報要求を受信したときを通知するイベントハンドラー
/// </summary>
/// <param name="sender">イベント発生元</param>
/// <param name="e">イベントデータ</param>
public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
}
