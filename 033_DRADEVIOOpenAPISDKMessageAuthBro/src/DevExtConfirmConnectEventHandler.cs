using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Connection confirmation execution method
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of connection confirmation execution method</param>
    public delegate void ConfirmConnectEventHandler(Object sender, DevExtConfirmConnectEventArgs e);
}
