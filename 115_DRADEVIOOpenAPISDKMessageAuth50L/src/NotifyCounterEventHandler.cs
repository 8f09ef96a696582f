namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the NotifyCounter event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtNotifyCounterEventArgs"/> that contains the event data.</param>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
}
