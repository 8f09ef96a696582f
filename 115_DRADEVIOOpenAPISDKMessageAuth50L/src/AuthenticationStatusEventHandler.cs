namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the AuthenticationStatus event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtAuthenticationStatusEventArgs"/> that contains the event data.</param>
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);
}
