using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Default application setting execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of default application setting execution method</param>
    public delegate void SetDefaultApplicationEventHandler(Object sender, DevExtSetDefaultApplicationEventArgs e);
}
