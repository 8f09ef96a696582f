/*
 * Decides how a push message reaches its device. The first registered actioner that can handle the
 * message may claim it through ShortCircuitAsync. Otherwise an interlock notification for the
 * message's asset goes out through the card swipe transmitter. The method returns true only when
 * an actioner short-circuits. A sent notification, a transmitter exception and a missing
 * transmitter all return false, and errors are logged, not thrown.
 */
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using Constants = ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class PushMessageNotifier : IPushMessageNotifier
    {
        private readonly ICardSwipeTransmitter _cardSwipeTransmitter;
        private readonly ILogProvider _logger;
        private readonly IEnumerable<IPushMessageActioner> _actioners;

        public PushMessageNotifier(ICardSwipeTransmitter cardSwipeTransmitter, ILogProvider logger, 
            IEnumerable<IPushMessageActioner> actioners)
        {
            _cardSwipeTransmitter = cardSwipeTransmitter;
            _logger = logger;
            _actioners = actioners;
        }

        public async Task<bool> NotifyAsync(IPushMessage message)
        {
            const string methodName = "PushMessageNotifier.NotifyAsync";

            // Tier 1: Fast path — handler says "Ready, we're done"
            var actioner = _actioners.FirstOrDefault(a => a.CanHandle(message));
            if (actioner != null && await actioner.ShortCircuitAsync(message))
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.iMFPOPT,
                    $"[{methodName}] Short-circuited {message.MessageType} for asset {message.AssetId} — no SignalR poke needed.");
                return true; // handled
            }

            // Tier 2: SignalR exists — poke it
            if (_cardSwipeTransmitter != null)
            {
                try
                {
                    // Only the asset id is transmitted, not the message itself.
                    _cardSwipeTransmitter.TransmitInterlockNotification(message.AssetId);
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.iMFPOPT, ex,
                        $"[{methodName}] Exception firing interlock notification for asset {message.AssetId}");
                }
            }
            else
            {
                _logger.Runtime.LogError(Constants.Vendor.iMFPOPT,
                    $"[{methodName}] SignalR connection is down for asset {message.AssetId}");
            }

            return false; // not handled
        }
    }
}
