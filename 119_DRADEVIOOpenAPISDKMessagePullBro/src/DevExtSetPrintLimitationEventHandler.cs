namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    /// <summary>
    /// Occurs when a SetPrintLimitation event.
    /// </summary>
    /// <param name="sender">Delegate Object itself.</param>
    /// <param name="e">Event Argument.</param>
    public delegate void SetPrintLimitationEventHandler(object sender, DevExtSetPrintLimitationEventArgs e);
}
