namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the ReturnCounterTicket event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtReturnCounterTicketEventArgs"/> that contains the event data.</param>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
}
