/*
 * Declares posting a sign-in telemetry event with the login time taken, the customer and the
 * vendor.
 */
using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface ISignInTelemetryHelper
    {
        Task PostSignInEventAsync(long loginTimeTaken, Guid customerId, Vendor vendor);
    }
}
