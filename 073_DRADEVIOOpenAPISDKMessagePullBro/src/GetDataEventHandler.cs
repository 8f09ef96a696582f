using System;
using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library
{
    /// <remarks>
    /// Delegate of GetDataEvent.<br />
    /// This delegate needs to be implemented in applications that respond to process status.<br />
    /// Set this delegate to DevExtGetData.GetDataEvent, return setting information in DevExtSetting class.<br />
    /// When it's completed, set GetDataFinishedEvent to DevExtGetData.
    /// </remarks>
    /// <param name="sender">Instance of DevExtGetData</param>
    /// <param name="e">DevExtGetDataEvent argument</param>
    /// <seealso cref="DevExtSetting" />
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
}
