/*
 * Turns a Canon job event and an asset ID into copy or scan job data; the controller treats a null
 * result as a failure.
 */
using System;
using Mps.Client.Mfp.Canon.Auth.WebApi.Implementation;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces
{
  public interface IBeaconConversionHelper
  {
    CanonCopyJob TranslateToBeaconCopyJob(Guid assetId, CanonJobEvent jobEvent);
    CanonScanJob TranslateToBeaconScanJob(Guid assetId, CanonJobEvent jobEvent);
  }
}
