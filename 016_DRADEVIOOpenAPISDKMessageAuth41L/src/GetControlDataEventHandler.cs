namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library
{
    /// <summary>
    /// Event handler called by the event subscription from the server.
    /// Get control data.
    /// You need to return the result via DevExtGetControlDataEventArgs.
    /// If you do not return a response within the specified time(default 3 seconds), getting control data will fail.
    /// </summary>
    /// <param name="sender">Message authentication delegation destination registered with CSServerMsgAuthDel_Regist().</param>
    /// <param name="e">The event which has the information related event.</param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
}
