using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library
{
    /// <summary>
    /// My panel setting information registration execution method delegate
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Argument of my panel setting information registration execution method</param>
    public delegate void SetMyPanelInfoEventHandler(Object sender, DevExtSetMyPanelInfoEventArgs e);
}
