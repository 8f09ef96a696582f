using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of Authenticate event.<br />
    /// This delegate needs to be implemented multiply in applications executing authentication via network.<br />
    /// Set this delegate to DevExtAuthenticate.AuthenticateEvent, and do authentication processing.<br />
    /// When it's completed, it is necessary to set AuthenticateFinishedEvent to DevExtAuthenticate.
    /// </remarks>
    /// <param name="sender">Instance of DevExtAuthenticate</param>
    /// <param name="e">DevExtAuthenticateEvent argument</param>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
}
