using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library
{
    /// <summary>
    /// Expanded function, delegation of the receiving screen data event
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
}
