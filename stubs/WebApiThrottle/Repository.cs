// Stand-in for WebApiThrottle: in-memory store of the request counters of each throttle window.
using System;
using System.Collections.Concurrent;
using System.Net.Http;

namespace WebApiThrottle
{
    public struct ThrottleCounter
    {
        public DateTime Timestamp { get; set; }

        public long TotalRequests { get; set; }
    }

    public interface IThrottleRepository
    {
        bool Any(string id);

        ThrottleCounter? FirstOrDefault(string id);

        void Save(string id, ThrottleCounter throttleCounter, TimeSpan expirationTime);

        void Remove(string id);

        void Clear();
    }

    public class MemoryCacheRepository : IThrottleRepository
    {
        private readonly ConcurrentDictionary<string, Tuple<ThrottleCounter, DateTime>> _entries = new ConcurrentDictionary<string, Tuple<ThrottleCounter, DateTime>>();

        public bool Any(string id) => FirstOrDefault(id).HasValue;

        public ThrottleCounter? FirstOrDefault(string id)
        {
            if (_entries.TryGetValue(id, out var entry))
            {
                if (entry.Item2 > DateTime.UtcNow)
                {
                    return entry.Item1;
                }
                _entries.TryRemove(id, out _);
            }
            return null;
        }

        public void Save(string id, ThrottleCounter throttleCounter, TimeSpan expirationTime)
        {
            _entries[id] = Tuple.Create(throttleCounter, throttleCounter.Timestamp + expirationTime);
        }

        public void Remove(string id) => _entries.TryRemove(id, out _);

        public void Clear() => _entries.Clear();
    }

    public class ThrottleLogEntry
    {
        public string RequestId { get; set; }

        public string ClientIp { get; set; }

        public string ClientKey { get; set; }

        public string Endpoint { get; set; }

        public long TotalRequests { get; set; }

        public DateTime StartPeriod { get; set; }

        public long RateLimit { get; set; }

        public string RateLimitPeriod { get; set; }

        public DateTime LogDate { get; set; }

        public HttpRequestMessage Request { get; set; }
    }

    public interface IThrottleLogger
    {
        void Log(ThrottleLogEntry entry);
    }
}
