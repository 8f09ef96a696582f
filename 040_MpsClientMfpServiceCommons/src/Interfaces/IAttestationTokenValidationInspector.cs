using System.ServiceModel.Dispatcher;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IAttestationTokenValidationInspector : IDispatchMessageInspector
    {
    }
}
