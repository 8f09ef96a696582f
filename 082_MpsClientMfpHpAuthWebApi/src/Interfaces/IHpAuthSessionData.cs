/*
 * Contract for session request data: the controllers decode ServerContextId, require AW for the
 * workflows, and fill in OxPdAuthenticationContextId, Vendor and Other themselves.
 */
using System.Collections.Generic;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces
{
    public interface IHpAuthSessionData
    {
        string AW { get; set; }
        string DeviceAddress { get; set; }
        string UI { get; set; }
        string Vendor { get; set; }
        string DeviceId { get; set; }
        string OxPdAuthenticationContextId { get; set; }
        string ServerContextId { get; set; }
        bool? Profile { get; set; }
        List<string> Other { get; set; }
    }
}
