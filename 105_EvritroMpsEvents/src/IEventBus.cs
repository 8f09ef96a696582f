/*
 * Declares the event bus contract used by EventBus: publish typed events, and subscribe handlers
 * either once per host or competing for single delivery.
 */
using System;

namespace Evritro.Mps.Events
{
    public interface IEventBus : IDisposable
    {
        void EnsureInitialized();

        void Publish<T>(T evt) where T : class;

        void SubscribeForBroadcast<T>(string serviceName, Action<T> action, string hostName = null)
            where T : class;

        void SubscribeForSingleDelivery<T>(
            string serviceName,
            Action<T> action,
            string eventName = null
            ) where T : class;
    }
}
