using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Close notification execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of close notification execution method</param>
    public delegate void NotifyCloseScreenEventHandler(Object sender, DevExtNotifyCloseScreenEventArgs e);
}
