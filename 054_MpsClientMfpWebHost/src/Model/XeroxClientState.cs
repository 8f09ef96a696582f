/*
 * Vendor client state that exposes only the device-home-navigated flag. The flag is copied once
 * from the converted session at construction, so later session changes are not reflected.
 */
using Mps.Client.Mfp.WebHost.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Mps.Client.Mfp.WebHost.Model
{
    public class XeroxClientState : IVendorClientState
    {
        public bool IsDeviceHomeNavigated { get; set; }
        private XeroxSession _session { get; }

        public XeroxClientState(ISession session)
        {
            _session = XeroxSession.Convert(session);
            IsDeviceHomeNavigated = _session.IsDeviceHomeNavigated;
        }
    }
}
