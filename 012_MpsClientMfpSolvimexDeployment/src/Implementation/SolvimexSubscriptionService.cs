using System.Linq;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using Solvimex.Sdk.Interfaces;
using Solvimex.Sdk.OmService;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    /// <summary>
    /// Subscribes the event receiver to card-reading and log-out user events and to the scan and
    /// copy job logs the job tracking reads; a subscription the device already holds is left as it is.
    /// </summary>
    public class SolvimexSubscriptionService : ISolvimexSubscriptionService
    {
        private static readonly userEventNameType[] UserEvents = { userEventNameType.CardReading, userEventNameType.LogOut };
        private static readonly string[] LogEvents = { "Scan", "Print" };

        public void Subscribe(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword, string eventReceiverUrl)
        {
            var receivers = new[] { eventReceiverUrl };
            if (!solvimexSdkService.GetAllUserEventSubscriptionAddresses(adminName, adminPassword).Contains(eventReceiverUrl))
            {
                solvimexSdkService.SubscribeUserEvent(adminName, adminPassword, UserEvents, receivers);
            }

            if (!solvimexSdkService.GetAllLogEventSubscriptionAddresses(adminName, adminPassword).Contains(eventReceiverUrl))
            {
                solvimexSdkService.SubscribeLogEvent(adminName, adminPassword, LogEvents, receivers);
            }
        }

        public void UnSubscribe(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword, string eventReceiverUrl)
        {
            var receivers = new[] { eventReceiverUrl };
            solvimexSdkService.UnSubscribeUserEvent(adminName, adminPassword, UserEvents, receivers);
            solvimexSdkService.UnSubscribeLogEvent(adminName, adminPassword, LogEvents, receivers);
        }
    }
}
