using Mps.Client.Mfp.WebHost.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Mps.Client.Mfp.WebHost.Model
{
    /// <summary>
    /// Solvimex state; only the unlock flag is exposed, copied from the session when constructed.
    /// </summary>
    public class SolvimexClientState : IVendorClientState
    {
        public bool IsUnlocked { get; set; }
        private SolvimexSession _session { get; }

        public SolvimexClientState(ISession session)
        {
            _session = SolvimexSession.Convert(session);
            IsUnlocked = _session.IsUnlocked;
        }
    }
}
