namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    /// <summary>
    /// Occurs when a NotifyCloseScreen event.
    /// </summary>
    /// <param name="sender">Delegate Object itself.</param>
    /// <param name="e">Event Argument.</param>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
}
