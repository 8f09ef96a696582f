/*
 * A single flag, EnableHpCallbackAgent, switches the callback agent on.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IHpCallbackEnvironment
    {
        bool EnableHpCallbackAgent { get; }
    }
}
