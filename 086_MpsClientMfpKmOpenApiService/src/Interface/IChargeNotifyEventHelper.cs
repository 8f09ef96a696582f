/*
 * Builds an MpsJob of the copy, print, scan or fax kind; no method takes input, so the helper
 * holds its source.
 */
using Mps.Client.Mfp.Km.OpenApiService.Implementation;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IChargeNotifyEventHelper
    {
        MpsJob TranslateToBeaconCopyJob();
        MpsJob TranslateToBeaconPrintJob();
        MpsJob TranslateToBeaconScanJob();
        MpsJob TranslateToBeaconFaxJob();
    }
}
