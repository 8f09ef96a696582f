using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Delegate of logout notice execution method
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of logout notice execution method</param>
    public delegate void NotifyLogoutEventHandler(Object sender, DevExtNotifyLogoutEventArgs e);
}
