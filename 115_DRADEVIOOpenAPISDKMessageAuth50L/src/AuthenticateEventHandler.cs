namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the Authenticate event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtAuthenticateEventArgs"/> that contains the event data.</param>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
}
