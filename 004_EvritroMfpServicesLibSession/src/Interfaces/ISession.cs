using System;
using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Types;

namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface ISession
    {
        IDeviceInformation Device { get; }

        IUserInformation User { get; }

        Guid CustomerId { get; }

        Dictionary<string, string> AdditionalInfo { get; }

        void UpdateFromCredentials(SppCredentials credentials);
    }
}
