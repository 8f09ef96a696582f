using System;
using System.Linq;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of DisconnectEvent.<br />
    /// This delegate needs to be implemented to applications that are currently connected to servers.<br />
    /// Set this delegate to DevExtDisconnect.DisconnectEvent, and do processing to disconnect from server.<br />
    /// When it's completed, set DisconnectFinishedEvent to DevExtDisconnect.
    /// </remarks>
    /// <param name="sender">Instance of DevExtDisconnect</param>
    /// <param name="e">DevExtDisconnectEvent argument</param>
    public delegate void DisconnectEventHandler(object sender, DevExtDisconnectEventArgs e);
}
