using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of SetPrintLimitationEvent.<br />
    /// This delegate needs to be implemented in applications that set printing limitation.<br />
    /// Set this delegate to DevExtSetPrintLimitation.SetPrintLimitationEvent.
    /// </remarks>
    /// <param name="sender">Instance of DevExtSetPrintLimitation</param>
    /// <param name="e">DevExtSetPrintLimitationEvent argument</param>
    public delegate void SetPrintLimitationEventHandler(object sender, DevExtSetPrintLimitationEventArgs e);
}
