namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    using System;
    using global::Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation;

    /// <summary>
    /// method will called from external services to store the filestream data
    /// </summary>
    public interface IScannedDataHandler
    {
        /// <summary>
        /// filestream data for uploading
        /// </summary>
        /// <param name="scanJobData"></param>
        /// <param name="assetId"></param>
        void ScannedDataService(ScannedResponse scanJobData, Guid assetId);
    }
}
