namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    /// <summary>
    /// Redis connection settings and the pub/sub channel card events travel on.
    /// </summary>
    public interface IRedisEnvironment
    {
        string Address { get; }
        int Port { get; }
        string Token { get; }
        bool UseSsl { get; }
        string ChannelName { get; }
    }
}
