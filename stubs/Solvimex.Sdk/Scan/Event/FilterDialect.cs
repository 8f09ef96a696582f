// Stand-in for the printer SDK's scanner event names: each name, appended to the WS-Scan namespace, is the action URI a subscription filters on.
namespace Solvimex.Sdk.Scan.Event
{
    public enum FilterDialect
    {
        ScannerElementsChangeEvent,
        ScannerStatusSummaryEvent,
        ScannerStatusConditionEvent,
        ScannerStatusConditionClearedEvent,
        JobStatusEvent,
        JobEndStateEvent,
    }
}
