namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library
{
    /// <summary>
    /// Event handler called by the event subscription from the server.
    /// Get account map.
    /// You need to return the result via DevExtGetAccountMapEventArgs.
    /// </summary>
    /// <param name="sender">Message authentication delegation destination registered with CSServerMsgAuthDel_Regist().</param>
    /// <param name="e">The event which has the information related event.</param>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
}
