namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade.Enumration
{
    /// <summary>
    /// Represents the type of biometric data.
    /// </summary>
    public enum BioDataType
    {
        /// <summary>
        /// Registered biometric data that matches the BioData.
        /// </summary>
        BioMetric = 1,
        /// <summary>
        /// Registered biological data that agrees with BioData.
        /// </summary>
        Biological
    }
}
