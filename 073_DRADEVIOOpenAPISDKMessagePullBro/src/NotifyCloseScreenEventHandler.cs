using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of NotifyCloseScreenEvent.<br />
    /// This delegate needs to be implemented in applications that notify screen closing event.<br />
    /// Set this delegate to DevExtNotifyCloseScreen.NotifyCloseScreenEvent.
    /// </remarks>
    /// <param name="sender">Instance of DevExtNotifyCloseScreen</param>
    /// <param name="e">DevExtNotifyCloseScreenEvent argument</param>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
}
