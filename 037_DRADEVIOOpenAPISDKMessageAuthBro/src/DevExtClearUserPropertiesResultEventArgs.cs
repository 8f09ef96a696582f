/*
 * Gives handlers of clear-user-properties results the standard sender and event-arguments
 * signature.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void ClearUserPropertiesResultEventHandler(object sender, DevExtClearUserPropertiesResultEventArgs e);
}
