namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library
{
    /// <summary>
    /// デリゲートを定義（メッセージ受信リスナー起動）
    /// </summary>
    /// <param name="sender">要求情報</param>
    /// <param name="e">受信情報</param>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
}
