/*
 * Pushes the secure print failover forced flag to one customer's devices or to all connected
 * devices.
 */
using System;

namespace Mps.Client.Mfp.SignalRHost.Interfaces
{
    public interface ISecurePrintFailoverForcedTransmitter
    {
        void TransmitSecurePrintFailoverForced(Guid customerId, bool securePrintFailoverForced);
        void TransmitSecurePrintFailoverForcedAll(bool securePrintFailoverForced);
    }
}
