using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Counter notification execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of counter notification execution method</param>
    public delegate void NotifyCounterEventHandler(Object sender, DevExtNotifyCounterEventArgs e);
}
