/*
 * Entry point that takes one device job event for an asset and the token used for the resulting
 * transaction calls.
 */
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Evritro.Rest;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Interfaces
{
    public interface ISolvimexTrackingController
    {
        Task ProcessBeaconData(Guid assetId, SolvimexJobEvent jobEvent, AccessToken token);
    }
}
