namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library
{
    /// <summary>
    /// Event handler called by the event subscription from the server.
    /// Get the screen information.
    /// You need to return the result via DevExtGetScreenEventArgs.
    /// </summary>
    /// <param name="sender">Message authentication delegation destination registered with CSServerMsgAuthDel_Regist().</param>
    /// <param name="e">The event which has the information related event.</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
}
