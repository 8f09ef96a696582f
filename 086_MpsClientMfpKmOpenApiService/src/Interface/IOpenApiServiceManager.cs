namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    /// <summary>
    /// Starts and stops the KM OpenAPI listeners (authentication browser and pull print browser).
    /// </summary>
    public interface IOpenApiServiceManager
    {
        void Start();

        void Stop();
    }
}
