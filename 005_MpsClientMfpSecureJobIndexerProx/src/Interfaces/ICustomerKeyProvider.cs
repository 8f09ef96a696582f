namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    /// <summary>
    /// Registration is meant to be read after LoadRegistration has run.
    /// </summary>
    public interface ICustomerKeyProvider
    {
        /// <summary>
        /// Device registration
        /// </summary>
        ICustomerKey Registration { get; }

        /// <summary>
        /// Load registration from customerKeystore
        /// </summary>
        /// <param name="cancelToken">An optional token for canceling pending operations.</param>
        void LoadRegistration(CancellationToken cancelToken);
    }
}
