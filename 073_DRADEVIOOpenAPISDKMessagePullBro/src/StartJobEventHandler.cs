using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of StartJobEvent.<br />
    /// This delegate needs to be implemented in applications which handling job start processing.<br />
    /// Set this delegate to DevExtStartJob.StartJobEvent.
    /// </remarks>
    /// <param name="sender">Instance of DevExtStartJob</param>
    /// <param name="e">DevExtStartJobEvent argument</param>
    public delegate void StartJobEventHandler(object sender, DevExtStartJobEventArgs e);
}
