namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library
{
    /// <summary>
    /// Event handler called by the event subscription from the server.
    /// Occurs when you get counter ticket.
    /// You need to return the result via DevExtGetCounterTicketEventArgs.
    /// If you do not return a response within the specified time(default 3 seconds), returns counter ticket will fail.
    /// </summary>
    /// <param name="sender">Message notification destination delegation registered with CSServerMsgAuthDel_Regist().</param>
    /// <param name="e">The event which has the information related event.</param>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
}
