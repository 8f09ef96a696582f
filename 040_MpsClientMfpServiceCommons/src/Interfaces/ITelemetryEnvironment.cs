/*
 * Supplies the URL of the telemetry service.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ITelemetryEnvironment
    {
        string TelemetryServiceUrl { get; }
    }
}
