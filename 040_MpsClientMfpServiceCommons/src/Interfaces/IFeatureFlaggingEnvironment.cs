/*
 * Supplies the URL of the feature flagging service.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IFeatureFlaggingEnvironment
    {
        string FeatureFlaggingServiceUrl { get; }
    }
}
