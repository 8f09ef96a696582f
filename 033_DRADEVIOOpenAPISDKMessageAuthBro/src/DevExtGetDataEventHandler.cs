using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Data acquisition execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of data acquisition execution method</param>
    public delegate void GetDataEventHandler(Object sender, DevExtGetDataEventArgs e);
}
