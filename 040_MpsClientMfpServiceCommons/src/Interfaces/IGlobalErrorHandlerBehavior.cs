using System.ServiceModel.Description;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Endpoint behavior that adds the global error handler to a WCF endpoint's channel dispatcher.
    /// </summary>
    public interface IGlobalErrorHandlerBehavior : IEndpointBehavior
    {
    }
}
