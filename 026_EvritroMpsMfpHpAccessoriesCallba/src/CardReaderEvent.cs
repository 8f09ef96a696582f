/*
 * Holds one card reader event as plain settable properties. It ties an event type to an asset, a
 * customer, the reader, a card, device access details and a status code.
 */
namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    using System;

    public class CardReaderEvent
    {
        public string EventType { get; set; }

        public Guid AssetId { get; set; }

        public Guid CustomerId { get; set; }

        public int Vid { get; set; }

        public int Pid { get; set; }

        public string AccessoriesContextId { get; set; }

        public string CardId { get; set; }

        public string UiType { get; set; }

        public string DeviceAttestationUsername { get; set; }

        public string DeviceAttestationToken { get; set; }

        public string DevicePassword { get; set; }

        public string DeviceIpAddress { get; set; }

        /// <summary>
        /// This status code type comes from the Evritro.Mps.AccessoriesCallbackService.Interfaces
        /// namespace, not from this one.
        /// </summary>
        public Evritro.Mps.AccessoriesCallbackService.Interfaces.CardReaderStatusCode StatusCode { get; set; }
    }
}
