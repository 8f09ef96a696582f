using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// Counter ticket return execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of counter ticket return execution method</param>
    public delegate void ReturnCounterTicketEventHandler(Object sender, DevExtReturnCounterTicketEventArgs e);
}
