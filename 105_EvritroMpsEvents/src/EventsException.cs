using System;

namespace Evritro.Mps.Events
{
    /// <summary>
    /// A failure of the event bus, such as a name over the broker's limits or a broker call that
    /// failed while connecting, subscribing or publishing.
    /// </summary>
    [Serializable]
    public class EventsException : Exception
    {
        public EventsException(string message) : base(message)
        {
        }

        public EventsException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
