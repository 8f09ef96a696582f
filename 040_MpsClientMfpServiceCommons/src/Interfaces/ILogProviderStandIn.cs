using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// The log provider whose Runtime, Deployment and Timing loggers back the category loggers.
    /// </summary>
    public interface ILogProviderStandIn : ILogProvider
    {
    }
}
