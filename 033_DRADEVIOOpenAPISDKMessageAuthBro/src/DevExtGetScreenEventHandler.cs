using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Screen acquisition execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of screen acquisition execution method</param>
    public delegate void GetScreenEventHandler(Object sender, DevExtGetScreenEventArgs e);
}
