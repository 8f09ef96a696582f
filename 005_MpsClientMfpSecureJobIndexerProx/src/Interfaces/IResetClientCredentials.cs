/*
 * Declares a single parameterless call that resets stored client credentials.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IResetClientCredentials
    {
        void ResetClientCredentials();
    }
}
