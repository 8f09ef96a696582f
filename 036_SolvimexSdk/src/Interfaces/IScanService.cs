using System.Collections.Generic;
using Solvimex.Sdk.Model;
using Solvimex.Sdk.Scan;
using Solvimex.Sdk.ScanEventService;
using Solvimex.Sdk.ScanService;

namespace Solvimex.Sdk.Interfaces
{
    /// <summary>
    /// Clients are passed in, so opening and closing them lies with the caller; ISolvimexSdkService
    /// has Open and Close methods for each.
    /// </summary>
    public interface IScanService
    {
        ScannerConfigurationType GetScanCapabilities(ScannerUnitParameter scannerUnitParameter,
            ScannerServiceTypeClient scannerServiceTypeClient, EventSourceClient eventSourceClient);
        
        ValidatedScanTicketResponse ValidateScanTicket(string scanConfiguration,
            ScannerUnitParameter scannerUnitParameter,
            ScannerServiceTypeClient scannerServiceTypeClient, EventSourceClient eventSourceClient);

        ScanResponse StartScanJob(string scanConfiguration,
            ScannerUnitParameter scannerUnitParameter,
            ScannerServiceTypeClient scannerServiceTypeClient, EventSourceClient eventSourceClient);

        /// <summary>
        /// Unlike the other members, this takes no EventSourceClient and no ScannerUnitParameter.
        /// </summary>
        List<byte[]> RetrieveScannedFile(SubscriptionManagerClient subscriptionManagerClient,
            ScannerServiceTypeClient scannerServiceTypeClient);
    }
}
