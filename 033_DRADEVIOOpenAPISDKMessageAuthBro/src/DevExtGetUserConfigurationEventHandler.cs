using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// User configuration acquisition execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of user configuration acquisition execution method</param>
    public delegate void GetUserConfigurationEventHandler(Object sender, DevExtGetUserConfigurationEventArgs e);
}
