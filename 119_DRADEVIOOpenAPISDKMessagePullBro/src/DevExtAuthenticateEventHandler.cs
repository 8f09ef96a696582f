namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    /// <summary>
    /// Occurs when a authenticate event.
    /// </summary>
    /// <param name="sender">Delegate Object itself.</param>
    /// <param name="e">Event Argument.</param>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
}
