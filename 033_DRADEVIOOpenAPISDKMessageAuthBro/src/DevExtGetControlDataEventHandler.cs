using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Control data acquisition execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of control data acquisition execution method</param>
    public delegate void GetControlDataEventHandler(Object sender, DevExtGetControlDataEventArgs e);
}
