using Mps.Client.Mfp.WebHost.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Mps.Client.Mfp.WebHost.Model
{
    /// <summary>
    /// DradeVio state; only the unlock flag is sent to the browser.
    /// </summary>
    public class KmClientState : IVendorClientState
    {
        public bool IsUnlocked { get; set; }
        private KmSession _session { get; }

        /// <summary>
        /// The flag is copied from the session once, at construction.
        /// </summary>
        public KmClientState(ISession session)
        {
            _session = KmSession.Convert(session);
            IsUnlocked = _session.IsUnlocked;
        }
    }
}
