using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library
{
    /// <summary>
    /// Expanded function, delegation of the acceptance of control data extraction request event.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
}
