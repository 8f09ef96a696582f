/*
 * Base for vendor-specific session views. It forwards the ISession members to a wrapped session
 * and adds helpers that read typed values from its AdditionalInfo. Subclasses store their own
 * values in that dictionary, so everything stays in the wrapped session.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using System;
using System.Collections.Generic;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class SessionWrapper : ISession
    {
        protected readonly ISession _sessionInternal;

        protected SessionWrapper(ISession sessionToWrap)
        {
            _sessionInternal = sessionToWrap;
        }

        public ISession UnWrap()
        {
            return _sessionInternal;
        }

        public Interfaces.IDeviceInformation Device => _sessionInternal.Device;
        public IUserInformation User => _sessionInternal.User;
        /// <summary>
        /// This is the wrapped session's own dictionary, not a copy, so writes through any wrapper
        /// change the underlying session.
        /// </summary>
        public Dictionary<string, string> AdditionalInfo => _sessionInternal.AdditionalInfo;
        /// <summary>
        /// This property is read-only through the wrapper; changing the customer id needs the
        /// wrapped session.
        /// </summary>
        public Guid CustomerId => _sessionInternal.CustomerId;

        public void UpdateFromCredentials(SppCredentials credentials)
        {
            _sessionInternal.UpdateFromCredentials(credentials);
        }

        protected string GetAdditionalInfoValueString(string keyName)
        {
            // A missing key leaves the value null, so an unset property reads as null.
            _sessionInternal.AdditionalInfo.TryGetValue(keyName, out var value);
            return value;
        }

        protected bool GetAdditionalInfoValueBoolean(string keyName)
        {
            _sessionInternal.AdditionalInfo.TryGetValue(keyName, out var value);
            // A missing key or text other than "true" or "false" (case ignored) leaves the result
            // false.
            bool.TryParse(value, out var result);
            return result;
        }
    }
}
