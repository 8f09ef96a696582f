/*
 * Defines the handler delegate for account-map retrieval events, following the usual .NET pattern.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
}
