namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the NotifySMBFBInfo event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtNotifySMBFBInfoEventArgs"/> that contains the event data.</param>
    public delegate void NotifySMBFBInfoEventHandler(object sender, DevExtNotifySMBFBInfoEventArgs e);
}
