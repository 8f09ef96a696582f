using Mps.Client.Mfp.MessageQueue.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Redis environment configuration for local mock setup.
    /// </summary>
    public class LocalRedisEnvironment : IRedisEnvironment
    {
        /// <summary>
        /// Gets the Redis server address (localhost for testing).
        /// </summary>
        public string Address => "localhost";

        /// <summary>
        /// Gets the Redis server port (default Redis port).
        /// </summary>
        public int Port => 6379;

        /// <summary>
        /// Gets the Redis authentication token (null for local testing without auth).
        /// </summary>
        public string Token => null;

        /// <summary>
        /// Gets a value indicating whether SSL is enabled (false for local testing).
        /// </summary>
        public bool UseSsl => false;

        /// <summary>
        /// Gets the Redis channel name for card events.
        /// </summary>
        public string ChannelName => "card-events-local";
    }
}
