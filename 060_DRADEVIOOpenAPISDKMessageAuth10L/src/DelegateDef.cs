/*
 * Declares the delegate types for nine events, each with the standard (sender, e) signature and
 * its own DevExt event-args class from the IF namespace, so handlers get all event data through
 * that args object.
 */
using DRADEVIO.OpenAPISDK.MessageAuth1_0Library.IF;

namespace DRADEVIO.OpenAPISDK.MessageAuth1_0Library
{
    /// <summary>
    /// Like every delegate here, it returns void, so a handler can give nothing back through a
    /// return value.
    /// </summary>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);

    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);

    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);

    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);

    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);

    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);

    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

}
