/*
 * Declares the callback shape that receives connection-confirmation event arguments with their
 * sender.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
}
