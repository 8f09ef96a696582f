using System;

namespace Evritro.Mps.Events
{
    /// <summary>
    /// This scope causes single delivery semantics across all subscribers.
    /// </summary>
    internal class SingleDeliverySubscriberScope
    {
        /// <summary>
        /// We expect the same eventName and subscriberServiceName to match across
        /// many hosts, so that a single delivery of any given event
        /// causes the eventing code across all hosts to race to win the work.
        /// The moment any host does ack a message in this queue, no other host will
        /// be able to pick up the work.
        /// 
        /// Example: "EventName-sender-name"
        /// You can use <see cref="From{T}(string,string)"/> helpers to create this scope in a safe way.
        /// </summary>
        private readonly string _scope;

        /// <summary>
        /// Every host must build the same scope string for the same subscription, or the hosts
        /// would get separate queues and each receive a copy.
        /// </summary>
        private SingleDeliverySubscriberScope(string scope)
        {
            if (string.IsNullOrWhiteSpace(scope))
            {
                throw new ArgumentException(
                    $"{nameof(scope)} cannot be null or whitespace",
                    nameof(scope));
            }

            _scope = scope;
        }

        public override string ToString()
        {
            return _scope;
        }

        /// <summary>
        /// Without an explicit eventName, the type name is used with a trailing "event" removed in
        /// any case. For example, OrderCreatedEvent becomes "OrderCreated-billing".
        /// </summary>
        public static SingleDeliverySubscriberScope From<T>(
            string subscriberServiceName,
            string eventName = null
            ) where T : class
        {
            if (eventName == null)
            {
                eventName = typeof(T).Name;

                if (eventName.EndsWith("event", StringComparison.OrdinalIgnoreCase))
                    eventName = eventName.Substring(0, eventName.Length - "event".Length);
            }

            // A type named exactly "Event" becomes an empty name after trimming, so it requires an
            // explicit eventName.
            if (string.IsNullOrWhiteSpace(eventName))
            {
                throw new ArgumentException(
                    $"{nameof(eventName)} cannot be null or whitespace",
                    nameof(eventName));
            };

            return new SingleDeliverySubscriberScope(
                $"{eventName}-{subscriberServiceName}");
        }
    }
}
