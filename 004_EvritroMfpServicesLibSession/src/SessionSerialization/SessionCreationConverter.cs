using System;
using Newtonsoft.Json.Converters;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;

namespace Evritro.Mfp.Services.Lib.Session.SessionSerialization
{
    /// <summary>
    /// Instantiates a generic session so it can be fully deserialized.
    /// </summary>
    public class SessionCreationConverter : CustomCreationConverter<ISession>
    {
        private readonly Func<IDeviceInformation, IUserInformation, Guid, ISession> _sessionFactory;
        private readonly Func<Guid, IDeviceInformation> _deviceInfoFactory;
        private readonly Func<IUserInformation> _userInfoFactory;

        public SessionCreationConverter(Func<IDeviceInformation, IUserInformation, Guid, ISession> sessionFactory,
            Func<Guid, IDeviceInformation> deviceInfoFactory, Func<IUserInformation> userInfoFactory)
        {
            _sessionFactory = sessionFactory;
            _deviceInfoFactory = deviceInfoFactory;
            _userInfoFactory = userInfoFactory;
        }

        /// <summary>
        /// Creates a blank junk session object that ought to be well populated from the json supplied.
        /// </summary>
        public override ISession Create(Type objectType)
        {
            // Uses empty ids as placeholders. Json.NET then fills in the settable members from the
            // JSON. Get-only members such as Device, User and AdditionalInfo are filled in place
            // on the objects the factories created.
            var session = _sessionFactory(_deviceInfoFactory(Guid.Empty), _userInfoFactory(), Guid.Empty);
            return session;
        }
    }
}
