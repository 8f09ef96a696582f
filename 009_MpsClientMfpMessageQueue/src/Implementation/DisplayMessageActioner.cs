/*
 * Turns a DisplayPushMessage into a flat dictionary of its payload fields for the caller to pass
 * on. It accepts only that message type and never reports a short-circuit.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class DisplayMessageActioner : IPushMessageActioner
    {
        public bool CanHandle(IPushMessage message)
        {
            return message is DisplayPushMessage;
        }

        public Task<bool> ShortCircuitAsync(IPushMessage message)
        {
            return Task.FromResult(false);
        }

        public Task<Dictionary<string, object>> ActionAsync(IPushMessage message)
        {
            // The direct cast relies on CanHandle having picked this actioner; any other type
            // throws InvalidCastException. A null Payload yields four null entries rather than an
            // exception.
            var displayMessage = (DisplayPushMessage)message;
            
            // For display messages, we just pass through the payload as is
            // The SignalR hub will handle the actual UI display
            return Task.FromResult(new Dictionary<string, object>
            {
                ["Title"] = displayMessage.Payload?.Title,
                ["Body"] = displayMessage.Payload?.Body,
                ["Severity"] = displayMessage.Payload?.Severity,
                ["ExtendedData"] = displayMessage.Payload?.ExtendedData
            });
        }
    }
}
