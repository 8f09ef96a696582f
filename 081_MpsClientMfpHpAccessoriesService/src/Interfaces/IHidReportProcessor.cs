/*
 * Declares one method that takes a HidReportEventData for processing.
 */
using OXPd.Service.Accessories;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface IHidReportProcessor
    {
        void ProcessHidReportEvent(HidReportEventData hidReportEventData);
    }
}
