/*
 * SignalR hub that devices connect to. Each connection is sorted into named groups so the
 * Transmitter can later push to one device, one customer or every device. Client calls on the hub
 * are handed straight to injected services. A connection always joins the "all" group. With a
 * DeviceId query value it also joins a group named by that value, and, if CustomerId is present
 * too, a group named by the customer. The hub then pushes the running application version to that
 * device's group, and does the same on reconnect.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SignalRHost
{
    public class DeviceHub : Hub
    {
        private readonly ILogProvider _logger;
        private readonly ICardReaderInitializedHandler _cardReaderInitializedHandler;
        private readonly IApplicationVersionTransmitter _applicationVersionTransmitter;
        private readonly ISecurePrintFailoverForcedTransmitter _securePrintFailoverForcedTransmitter;
        private readonly ISecurePrintFailoverForcedCommunicationHelper _securePrintFailoverForcedCommunicationHelper;

        public DeviceHub(ILogProvider logger, ICardReaderInitializedHandler cardReaderInitializedHandler, IApplicationVersionTransmitter applicationVersionTransmitter, ISecurePrintFailoverForcedTransmitter securePrintFailoverForcedTransmitter, ISecurePrintFailoverForcedCommunicationHelper securePrintFailoverForcedCommunicationHelper)
        {
            _logger = logger;
            _cardReaderInitializedHandler = cardReaderInitializedHandler;
            _applicationVersionTransmitter = applicationVersionTransmitter;
            _securePrintFailoverForcedTransmitter = securePrintFailoverForcedTransmitter;
            _securePrintFailoverForcedCommunicationHelper = securePrintFailoverForcedCommunicationHelper;
        }

        public override Task OnConnected()
        {
            // Both values come from the query string of the connect request. DeviceId must be a
            // GUID string, since Guid.Parse below throws on anything else.
            string deviceId = Context.Request.QueryString["DeviceId"];
            string customerId = Context.Request.QueryString["CustomerId"];

            // Joining "all" comes before any check, so a connection without a DeviceId still
            // receives TransmitSecurePrintFailoverForcedAll broadcasts.
            Groups.Add(Context.ConnectionId, "all");

            if (!string.IsNullOrWhiteSpace(deviceId))
            {
                Groups.Add(Context.ConnectionId, deviceId);

                // The customer group is joined only when a device id is also present.
                if (!string.IsNullOrEmpty(customerId))
                {
                    Groups.Add(Context.ConnectionId, customerId);
                }

                _logger.Runtime.LogVerbose(Constants.Vendor.Evritro, "Connection from " + deviceId + " for customer " + customerId + " as " + Context.ConnectionId);

                // The Transmitter addresses the group named by the parsed GUID's string form.
                _applicationVersionTransmitter.TransmitApplicationVersion(Guid.Parse(deviceId));
            }
            else
            {
                _logger.Runtime.LogError(Constants.Vendor.Evritro, "<NULL> connection attempt as " + Context.ConnectionId);
            }

            return base.OnConnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            return base.OnDisconnected(stopCalled);
        }

        public override Task OnReconnected()
        {
            // CustomerId is read but not used on this path; only the version push is repeated.
            string deviceId = Context.Request.QueryString["DeviceId"];
            string customerId = Context.Request.QueryString["CustomerId"];

            _applicationVersionTransmitter.TransmitApplicationVersion(Guid.Parse(deviceId));

            return base.OnReconnected();
        }

        public void CardReaderInitialized(string messageId, Guid customerId, Guid assetId)
        {
            _cardReaderInitializedHandler.CardReaderInitialized(messageId, customerId, assetId);
        }

        /// <summary>
        /// Any connected client may call this. The value is pushed to every connection in that
        /// customer's group.
        /// </summary>
        public void SecurePrintFailoverForcedChanged(Guid customerId, bool securePrintFailoverForced)
        {
            _securePrintFailoverForcedTransmitter.TransmitSecurePrintFailoverForced(customerId, securePrintFailoverForced);
        }

        /// <summary>
        /// The value is pushed to every connection, because each one joined the "all" group on
        /// connect.
        /// </summary>
        public void SecurePrintFailoverForcedAllChanged(bool securePrintFailoverForced)
        {
            _securePrintFailoverForcedTransmitter.TransmitSecurePrintFailoverForcedAll(securePrintFailoverForced);
        }
    }
}
