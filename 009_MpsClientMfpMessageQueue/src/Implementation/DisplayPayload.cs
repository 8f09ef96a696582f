using System.Collections.Generic;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Represents the payload structure for display messages.
    /// </summary>
    public class DisplayPayload
    {
        /// <summary>
        /// Gets or sets the title of the notification.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the body content of the notification.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the severity level of the notification.
        /// </summary>
        public string Severity { get; set; }

        /// <summary>
        /// Gets or sets additional data used by the client.
        /// </summary>
        public Dictionary<string, object> ExtendedData { get; set; }
    }
}
