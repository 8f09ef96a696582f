/*
 * Builds the browser-facing vendor state for one device type from a server session, the incoming
 * request headers and a list of extra parameters. The constructor converts the generic session
 * once and copies its unlock flag and its context and card-reader identifiers. It then sets a
 * fixed authentication agent id, reads the UI context id from a request header and derives two
 * mode flags from the parameter list. Every value is copied at construction, so later session
 * changes do not show up here.
 */
using Mps.Client.Mfp.WebHost.Interfaces;
using Nancy;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Mps.Client.Mfp.WebHost.Model
{
    public class HpClientState : IVendorClientState
    {
        // -------------- HP specific values (go in device specific file) ---------------

        public string AuthenticationAgentId { get; set; }
        public string AuthenticationContextId { get; set; }

        // New hp specific fields
        public string UIContextId { get; set; }
        public bool IsUnlocked { get; set; }
        public bool IsAuthMode { get; set; }
        public bool IsButtonMode { get; set; }
        public string CardReaderAttachedMessageId { get; set; }
        public string CardReaderAttachedEvent { get; set; }
        public string AccessoryContextId { get; set; }

        private HpSession _session { get; }

        public HpClientState(
            ISession session,
            RequestHeaders requestHeaders,
            List<string> otherParamsList)
        {
            _session = HpSession.Convert(session);

            //7.0
            AuthenticationContextId = _session.AuthenticationContextId;
            IsUnlocked = _session.IsUnlocked;
            CardReaderAttachedEvent = _session.CardReaderAttachedEvent;
            CardReaderAttachedMessageId = _session.CardReaderAttachedMessageId;
            AccessoryContextId = _session.AccessoryContextId;

            // CHM Agent is a HP Core sample application, this app currently doesn't publish a API contract yet.  Hence, seen here as a manual contract.
            AuthenticationAgentId = "e3e11a81-1c4b-47f1-87f5-4195382694f8";
            //7.6
            UIContextId = GetUIContextIdHeader(requestHeaders);
            // Membership uses exact, case-sensitive string equality, so the list must be non-null
            // and must contain "hp:IsAuthMode" exactly as written.
            IsAuthMode = otherParamsList.Contains("hp:IsAuthMode");
            IsButtonMode = otherParamsList.Contains("hp:IsButtonMode");
        }

        private string GetUIContextIdHeader(RequestHeaders requestHeaders)
        {
            var value = requestHeaders // Nancy 1.4.3
                .FirstOrDefault(h => string.Equals(h.Key, "OXPd.UIContextId", System.StringComparison.OrdinalIgnoreCase)).Value;

            // A missing header yields a default pair whose Value is null, so null is returned.
            // Otherwise the first value of the header is returned; the header name is matched
            // ignoring case.
            return value is null
                ? (string)null
                : value
                .FirstOrDefault();
        }
    }
}
