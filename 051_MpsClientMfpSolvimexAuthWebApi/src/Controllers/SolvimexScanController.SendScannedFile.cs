using System;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Newtonsoft.Json;

namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Controllers
{
    public partial class SolvimexScanController
    {
        /// <summary>
        /// Hands the retrieved pages, with the destination the scan configuration names, to the
        /// scanned-data service for delivery.
        /// </summary>
        private async Task SendScannedFile(string scanConfig, string assetId)
        {
            _scannedResponse = JsonConvert.DeserializeObject<ScannedResponse>(scanConfig) ?? new ScannedResponse();
            _scannedResponse.fileStreamList = _fileStreamList;
            _scannedResponse.scannedCount = _fileStreamList.Count;
            _scannedResponse.validPageCount = _fileStreamList.Count;
            Guid.TryParse(assetId, out var assetGuid);

            await _scannedDataService.ProcessScannedData(_scannedResponse, assetGuid);
        }
    }
}
