/*
 * Turns a job event for one asset into a typed copy, scan or fax-send job. The controller treats a
 * null result as nothing to send.
 */
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Interfaces
{
    public interface IBeaconConversionHelper
    {
        SolvimexCopyJob TranslateToBeaconCopyJob(Guid assetId, SolvimexJobEvent jobEvent);
        SolvimexScanJob TranslateToBeaconScanJob(Guid assetId, SolvimexJobEvent jobEvent);
        SolvimexFaxSendJob TranslateToBeaconFaxSendJob(Guid assetId, SolvimexJobEvent jobEvent);
    }
}
