/*
 * Pushes the running application version to one device, named by asset GUID.
 */
using System;

namespace Mps.Client.Mfp.SignalRHost.Interfaces
{
    public interface IApplicationVersionTransmitter
    {
        void TransmitApplicationVersion(Guid assetId);
    }
}
