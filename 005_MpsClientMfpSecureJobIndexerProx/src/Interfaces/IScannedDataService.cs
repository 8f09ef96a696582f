/*
 * Declares processing of scanned job data for a device asset, with an optional token and email
 * address.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

public interface IScannedDataService
{
    Task ProcessScannedData(ScannedResponse scanJobData, Guid assetId, string? token = null, string? emailAddress = null);
    /// <summary>
    /// This variant also takes temporary file paths and an optional network handler that defaults
    /// to null.
    /// </summary>
    Task ProcessScannedDataWithFiles(ScannedResponse scanJobData, Guid assetId, List<string> tempFilePaths, string? token = null, string? emailAddress = null, IScanToNetworkHandler networkHandler = null);
}
