using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library
{
    /// <summary>
    /// Expanded function, delegation of the acceptance of the send screen data notice event
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);
}
