/*
 * Declares a handler signature for cost-center resetting results, with the sender and event
 * arguments.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void NotifyCostCenterResettingResultEventHandler(object sender, DevExtNotifyCostCenterResettingResultEventArgs e);
}
