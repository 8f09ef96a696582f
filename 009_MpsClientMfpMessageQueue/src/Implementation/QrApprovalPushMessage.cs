/*
 * A push message that carries a device code for QR sign-in and is valid for 120 seconds from
 * construction. Its idempotent id is built from the asset id and device code, so repeats of the
 * same approval map to one cache entry.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using System;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class QrApprovalPushMessage : IPushMessage
    {
        public string MessageType => "QrApproval";
        public string IdempotentId { get; }
        public Guid AssetId { get; }
        public Guid CustomerId { get; }
        public string DeviceCode { get; }
        public bool Processed { get; set; }
        public DateTime ExpiresAt { get; }

        [Newtonsoft.Json.JsonConstructor]
        public QrApprovalPushMessage(Guid assetId, Guid customerId, string deviceCode)
        {
            AssetId = assetId;
            CustomerId = customerId;
            DeviceCode = deviceCode;
            IdempotentId = $"QrApproval:{assetId}:{deviceCode}";
            // Also applies on JSON deserialisation, since the expiry comes from the current time
            // rather than from the payload.
            ExpiresAt = DateTime.UtcNow.AddSeconds(120);
        }
    }
}
