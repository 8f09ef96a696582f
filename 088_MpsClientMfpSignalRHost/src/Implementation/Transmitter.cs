/*
 * Pushes messages from the service to connected devices through the DeviceHub context. Messages
 * are addressed by SignalR group name: a device's asset GUID, a customer GUID, or "all". Each
 * method names a client-side method and passes its arguments. A device receives a message only if
 * its connection joined the matching group in DeviceHub.OnConnected. Most methods are
 * fire-and-forget and return at once. Only the TransmitCardSwipe overload with a status code
 * waits, for up to five seconds, for the send to finish and reports the outcome as a bool.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.SignalRHost.Implementation
{
    /// <summary>
    /// Provides a interface to push a message to a device via SignalR
    /// </summary>
    public class Transmitter : ICardSwipeTransmitter, ICardReaderInitializationTransmitter, IApplicationVersionTransmitter, ISecurePrintFailoverForcedTransmitter
    {
        private readonly IExecutionEnvironment _executionEnvironment;

        public Transmitter(IExecutionEnvironment executionEnvironment)
        {
            _executionEnvironment = executionEnvironment;
        }

        public void TransmitCardSwipe(Guid assetId, SppCredentials credentials, Evritro.Rest.AccessToken accessToken)
        {
            FireAndForget(assetId, "ProcessCardSwipe", credentials, accessToken);
        }

        public bool TransmitCardSwipe(Guid assetId, SppCredentials credentials, Evritro.Rest.AccessToken accessToken, CardReaderStatusCode? statusCode)
        {
            try
            {
                // Wait returns false when the five-second timeout passes, and a faulted send
                // surfaces as AggregateException, which also yields false. The send is not
                // cancelled on timeout and may still complete later.
                return Send(assetId.ToString(), "ProcessCardSwipe", credentials, accessToken, statusCode).Wait(SendTimeout);
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        public void TransmitCardSwipeForce(Guid assetId, SppCredentials credentials, Evritro.Rest.AccessToken accessToken, CardReaderStatusCode? statusCode)
        {
            FireAndForget(assetId, "ProcessCardSwipe", credentials, accessToken, statusCode);
        }

        public void TransmitInterlockNotification(Guid assetId)
        {
            FireAndForget(assetId, "ProcessInterlockNotification");
        }

        public void InitializeCardReader(Guid assetId, string messageId, Dictionary<string, object> extraParameters)
        {
            FireAndForget(assetId, "InitializeCardReader", messageId, extraParameters);
        }

        public void TransmitApplicationVersion(Guid assetId)
        {
            // Sends this process's assembly version as reported by the execution environment.
            FireAndForget(assetId, "ProcessApplicationVersion", _executionEnvironment.AssemblyVersion);
        }

        public void TransmitSecurePrintFailoverForced(Guid customerId, bool securePrintFailoverForced)
        {
            FireAndForget(customerId, "ProcessSecurePrintFailoverForced", securePrintFailoverForced);
        }

        public void TransmitSecurePrintFailoverForcedAll(bool securePrintFailoverForced)
        {
            // This is the literal group name that every connection joins in DeviceHub.OnConnected.
            FireAndForget("all", "ProcessSecurePrintFailoverForced", securePrintFailoverForced);
        }

        protected void FireAndForget(Guid connectionId, string name, params object[] args)
        {
            // Guid.ToString() yields the lowercase, hyphenated 36-character form, which is used as
            // the group name.
            FireAndForget(connectionId.ToString(), name, args);
        }

        protected void FireAndForget(string connectionId, string name, params object[] args)
        {
            // The task returned by Invoke is dropped, so the caller never sees send failures. The
            // hub context comes from GlobalHost, which relies on SignalRHostStartup having set
            // GlobalHost.DependencyResolver to the resolver the hub pipeline uses.
            GlobalHost.ConnectionManager.GetHubContext<DeviceHub>().Clients.Group(connectionId).Invoke(name, args);
        }

        private static readonly TimeSpan SendTimeout = TimeSpan.FromSeconds(5);

        private Task Send(string connectionId, string name, params object[] args)
        {
            // This is the same lookup as FireAndForget, but the task is kept so the caller can
            // wait on it. Clients.Group returns a dynamic proxy, hence the cast to Task.
            return (Task)GlobalHost.ConnectionManager.GetHubContext<DeviceHub>().Clients.Group(connectionId).Invoke(name, args);
        }
    }
}
