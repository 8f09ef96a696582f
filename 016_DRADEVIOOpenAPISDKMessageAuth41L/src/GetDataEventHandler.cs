namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library
{
    /// <summary>
    /// Event handler called by the event subscription from the server.
    /// Called when image data is required.
    /// You need to return the result via DevExtGetDataEventArgs.
    /// </summary>
    /// <param name="sender">Message notification destination delegation registered with CSServerMsgAuthDel_Regist().</param>
    /// <param name="e">The event which has the information related event.</param>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
}
