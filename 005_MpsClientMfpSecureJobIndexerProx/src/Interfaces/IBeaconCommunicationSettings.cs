/*
 * Exposes one read-only CommunicationConfiguration object that holds communication settings.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IBeaconCommunicationSettings
    {
        CommunicationConfiguration CommunicationConfig { get; }
    }
}
