/*
 * Event argument types that carry a connection session or the reason a session was rejected. Both
 * values are set only in the constructor.
 */
using System;

namespace Evritro.Mps.JsonRpc
{
    public class ConnectionSessionEventArgs : EventArgs
    {
        public ConnectionSessionEventArgs(IConnectionSession session)
        {
            Session = session;
        }

        public IConnectionSession Session { get; private set; }
    }
    
    public class SessionRejectedEventArgs : EventArgs
    {
        public SessionRejectedEventArgs(SessionRejectionReason reason)
        {
            Reason = reason;
        }
        
        public SessionRejectionReason Reason { get; }
    }
}
