/*
 * Settings for SignalR scale-out over a Redis backplane, and the shared key that
 * message-protection keys are derived from.
 */
namespace Mps.Client.Mfp.SignalRHost.Interfaces
{
    public interface IBackChannelEnvironment
    {
        bool UseRedisBackplane { get; }
        string BackplaneEventKey { get; }
        string BackplaneConnectionString { get; }
        string SharedSignalrKey { get; }
    }
}
