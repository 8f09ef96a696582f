using System.Collections.Generic;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Evritro.Mfp.Services.Lib.Session
{
    /// <summary>
    /// Base for vendor views. Every ISession member is passed to the wrapped session, so a wrapper
    /// and its inner session share all their state.
    /// </summary>
    public class SessionWrapper : ISession
    {
        protected readonly ISession _sessionInternal;

        protected SessionWrapper(ISession sessionToWrap)
        {
            _sessionInternal = sessionToWrap;
        }

        /// <summary>
        /// Returns the inner session. The serializer uses it so the wrapper type is never written
        /// to JSON.
        /// </summary>
        public ISession UnWrap()
        {
            return _sessionInternal;
        }

        #region ISession interface implementation

        /// <summary>
        /// Device specific sub-components of the service functions.
        /// </summary>
        public IDeviceInformation Device => _sessionInternal.Device;

        /// <summary>
        /// User credentials sub-component for device service functions.
        /// </summary>
        public IUserInformation User => _sessionInternal.User;

        /// <summary>
        /// A catch-all key-value pair container that can be used for custom data used during session transactions.
        /// </summary>
        public Dictionary<string, string> AdditionalInfo => _sessionInternal.AdditionalInfo;
        public System.Guid CustomerId => _sessionInternal.CustomerId;

        public void UpdateFromCredentials(SppCredentials credentials)
        {
            _sessionInternal.UpdateFromCredentials(credentials);
        }
        #endregion

        protected string GetAdditionalInfoValueString(string keyName)
        {
            // A missing key leaves value null, and that null is returned.
            _sessionInternal.AdditionalInfo.TryGetValue(keyName, out var value);
            return (value);
        }

        protected bool GetAdditionalInfoValueBoolean(string keyName)
        {
            _sessionInternal.AdditionalInfo.TryGetValue(keyName, out var value);
            // A failed parse leaves result false, so anything other than "true" or "false" (any
            // case) reads as false.
            bool.TryParse(value, out var result);
            return (result);
        }
    }
}
