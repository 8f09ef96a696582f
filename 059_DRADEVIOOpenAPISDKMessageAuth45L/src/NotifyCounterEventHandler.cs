using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library
{
    /// <summary>
    /// Expanded function, delegation of the receiving counter value notice event.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
}
