using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of ConnectEvent.<br />
    /// This delegate needs to be implemented in applications who receive connections to server.<br />
    /// Set this delegate to DevExtConnect.ConnectEvent, and do processing to connect with server.<br />
    /// When it's completed, set ConnectFinishedEvent to DevExtConnect.
    /// </remarks>
    /// <param name="sender">Instance of DevExtConnect</param>
    /// <param name="e">DevExtConnect argument</param>
    public delegate void ConnectEventHandler(object sender, DevExtConnectEventArgs e);
}
