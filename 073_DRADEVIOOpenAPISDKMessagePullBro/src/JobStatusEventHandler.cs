using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of JobStatusEvent.<br />
    /// This delegate needs to be implemented in applications that handle process status.<br />
    /// Set this delegate to DevExtJobStatus.JobStatusEvent.
    /// </remarks>
    /// <param name="sender">Instance of DevExtJobStatus</param>
    /// <param name="e">DevExtJobStatusEvent argument</param>
    public delegate void JobStatusEventHandler(object sender, DevExtJobStatusEventArgs e);
}
