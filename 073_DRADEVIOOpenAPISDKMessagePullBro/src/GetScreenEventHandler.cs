using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of GetScreenEvent.<br />
    /// This delegate needs to be implemented in applications who receive requests for displaying screen.<br />
    /// Set this delegate to DevExtGetScreen.GetScreenEvent.
    /// </remarks>
    /// <param name="sender">Instance of DevExtGetScreen</param>
    /// <param name="e">DevExtGetScreenEvent argument</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
}
