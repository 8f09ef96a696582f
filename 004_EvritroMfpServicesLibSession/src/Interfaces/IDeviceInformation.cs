using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface IDeviceInformation
    {
        Vendor Vendor { get; set; }

        Guid AssetId { get; set; }

        IAuthenticationWorkflows AuthWorkflows { get; set; }

        string MACAddress { get; set; }

        string AttestationToken { get; set; }
    }
}
