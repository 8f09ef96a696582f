using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of ConfirmStartJobEvent.<br />
    /// This delegate needs to be implemented in applications that start jobs.<br />
    /// Set this delegate to DevExtConfirmStartJob.ConfirmStartJobEvent, and do processing to start jobs.<br />
    /// When it's completed, it is necessary to set ConfirmStartJobFinishEvent to DevExtConfirmStartJob.
    /// </remarks>
    /// <param name="sender">Instance of DevExtConfirmStartJob</param>
    /// <param name="e">DevExtConfirmStartJobEvent argument</param>
    public delegate void ConfirmStartJobEventHandler(object sender, DevExtConfirmStartJobEventArgs e);
}
