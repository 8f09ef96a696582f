namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    /// <summary>
    /// Status of a service.
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// Service is operational.
        /// </summary>
        OK,

        /// <summary>
        /// Service is not operational.
        /// </summary>
        Error
    }
}
