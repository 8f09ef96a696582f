/*
 * Plain settable property bag for IHpAuthSessionData with no logic. Profile is nullable and may
 * stay unset, and Other may be null unless assigned.
 */
using System.Collections.Generic;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Implementation
{
    public class HpAuthSessionData : IHpAuthSessionData
    {
        public string DeviceAddress { get; set; }
        public string DeviceId { get; set; }
        public string ServerContextId { get; set; }
        public string AW { get; set; }

        public string UI { get; set; }
        public string UN { get; set; }
        public string Version { get; set; }
        public string Vendor { get; set; }
        public string OxPdAuthenticationContextId { get; set; }
        public bool? Profile { get; set; }
        public List<string> Other { get; set; }
    }
}
