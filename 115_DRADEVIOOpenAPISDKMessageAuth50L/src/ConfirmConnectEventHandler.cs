namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the ConfirmConnect event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtConfirmConnectEventArgs"/> that contains the event data.</param>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
}
