/*
 * Declares the handler delegate for my-panel info events, taking the sender and
 * DevExtSetMyPanelInfoEventArgs.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
}
