using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Authentication status acquisition execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of authentication status acquisition execution method</param>
    public delegate void AuthenticationStatusEventHandler(Object sender, DevExtAuthenticationStatusEventArgs e);
}
