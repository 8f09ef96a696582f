/*
 * Declares conversions from one Ricoh job event plus an asset id into copy, scan or fax-send job
 * objects, with one method per job kind.
 */
using System;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces
{
    public interface IBeaconConversionHelper
    {
        RicohCopyJob TranslateToBeaconCopyJob(Guid assetId, RicohJobEvent jobEvent);
        RicohScanJob TranslateToBeaconScanJob(Guid assetId, RicohJobEvent jobEvent);
        RicohFaxSendJob TranslateToBeaconFaxSendJob(Guid assetId, RicohJobEvent jobEvent);
    }
}
