using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// User list map acquisition execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of user list map acquisition execution method</param>
    public delegate void GetAccountMapEventHandler(Object sender, DevExtGetAccountMapEventArgs e);
}
