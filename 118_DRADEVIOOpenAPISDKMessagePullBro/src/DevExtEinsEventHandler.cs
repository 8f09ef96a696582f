/*
 * Declares eleven delegate types that serve as handler signatures, one per event. Each takes an
 * Object sender and the DevExt event-args class from the IF namespace that matches its name.
 */
using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_10Library.IF;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_10Library
{
    public delegate void AuthenticateEventHandler(Object sender, DevExtAuthenticateEventArgs e);
    public delegate void CloseScreenEventHandler(Object sender, DevExtCloseScreenEventArgs e);
    public delegate void ConfirmStartJobEventHandler(Object sender, DevExtConfirmStartJobEventArgs e);
    public delegate void ConnectEventHandler(Object sender, DevExtConnectEventArgs e);
    public delegate void DisconnectEventHandler(Object sender, DevExtDisconnectEventArgs e);
    public delegate void GetDataEventHandler(Object sender, DevExtGetDataEventArgs e);
    public delegate void GetScreenEventHandler(Object sender, DevExtGetScreenEventArgs e);
    public delegate void JobStatusEventHandler(Object sender, DevExtJobStatusEventArgs e);
    /// <summary>
    /// This delegate and CloseScreenEventHandler take different argument types, so a method written
    /// for one cannot be attached where the other is expected.
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(Object sender, DevExtNotifyCloseScreenEventArgs e);
    public delegate void SetPrintLimitationEventHandler(Object sender, DevExtSetPrintLimitationEventArgs e);
    /// <summary>
    /// This is distinct from ConfirmStartJobEventHandler, and its handlers receive
    /// DevExtStartJobEventArgs instead.
    /// </summary>
    public delegate void StartJobEventHandler(Object sender, DevExtStartJobEventArgs e);

}
