/*
 * Accepts charge-notify events for queuing, with a bool reporting the outcome.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IJobProcessor
    {
        bool QueueJob(ChargeNotifyEventArgs chargeNotifyEvent);
    }
}
