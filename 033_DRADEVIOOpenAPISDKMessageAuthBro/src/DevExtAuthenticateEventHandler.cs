using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Authentication information acquisition execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of authentication information acquisition execution method</param>
    public delegate void AuthenticateEventHandler(Object sender, DevExtAuthenticateEventArgs e);
}
