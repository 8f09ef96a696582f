/*
 * Holds the state of one Canon authentication session in settable properties; the setter methods
 * simply assign the matching property.
 */
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class CanonWebSession : IEngineWebSession
    {
        public bool NeedsToRegister { get; set; }
        public string CardId { get; set; }
        public string AccessToken { get; set; }
        public IAuthenticationWorkflows AuthenticationWorkflows { get; set; }
        public string SessionErrorMessage { get; set; }
        public string SessionId { get; set; }
        public SppCredentials Credentials { get; set; }
        /// <summary>
        /// MemberwiseClone copies only the field values, so the copy shares the same
        /// AuthenticationWorkflows and Credentials objects with the original; a change made inside
        /// those objects shows through both sessions.
        /// </summary>
        public CanonWebSession ShallowCopy() {
            return (CanonWebSession)MemberwiseClone();
        }
        public void ProcessSessionData()
        {
        }
        public void SetErrorDetails(string sessionErrorMessage) {
            SessionErrorMessage = sessionErrorMessage;
        }

        public void SetNeedsToRegister(bool needsToRegister) {
            NeedsToRegister = needsToRegister;
        }
    }
}
