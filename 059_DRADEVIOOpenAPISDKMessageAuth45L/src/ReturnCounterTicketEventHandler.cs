using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library
{
    /// <summary>
    /// Expanded function, delegation of the acceptance of the return counter authority request event.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
}
