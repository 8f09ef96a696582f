/*
 * Sets the handler signature for cost-center reset-screen events, with the sender and arguments.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void GetCostCenterResetScreenEventHandler(object sender, DevExtGetCostCenterResetScreenEventArgs e);
}
