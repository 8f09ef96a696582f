/*
 * Gives default-application setting events a standard sender-plus-arguments handler signature.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);
}
