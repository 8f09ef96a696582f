namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library
{
    /// <summary>
    /// デリゲートを定義（メッセージ受診リスナー起動）
    /// </summary>
    /// <param name="sender">要求情報</param>
    /// <param name="e">送信情報</param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
}
