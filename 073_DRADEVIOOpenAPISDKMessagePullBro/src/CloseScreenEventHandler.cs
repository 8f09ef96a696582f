using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of CloseScreenEvent.<br />
    /// This delegate needs to be implemented in applications who receive request to close screen.<br />
    /// Set this delegate to DevExtCloseScreen.CloseScreenEvent, and do processing to close screen.<br />
    /// When it's completed, set CloseScreenFinishedEvent to DevExtCloseScreen.
    /// </remarks>
    /// <param name="sender">Instance of DevExtCloseScreen</param>
    /// <param name="e">DevExtCloseScreenEvent argument</param>
    public delegate void CloseScreenEventHandler(object sender, DevExtCloseScreenEventArgs e);
}
