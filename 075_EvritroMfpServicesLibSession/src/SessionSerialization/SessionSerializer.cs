/*
 * Turns sessions into JSON and back with Json.NET. Json.NET cannot construct interface types
 * itself, so deserialization relies on creation converters. One builds the ISession through the
 * injected factories, and another creates IAuthenticationWorkflows values. Json.NET then fills the
 * created objects from the JSON. Serialization removes one layer of vendor wrapping so the stored
 * JSON describes the underlying session.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;

namespace Evritro.Mfp.Services.Lib.Session.SessionSerialization
{
    /// <summary>
    /// Lets Json.NET create an interface-typed value by calling the implementation's parameterless
    /// constructor, which the new() constraint requires.
    /// </summary>
    public class InterfaceCreationConverter<TInterface, TImplementation> : Newtonsoft.Json.Converters.CustomCreationConverter<TInterface>
       where TImplementation : TInterface, new()
    {
        public override TInterface Create(Type objectType)
        {
            return new TImplementation();
        }
    }

    public class SessionCreationConverter : Newtonsoft.Json.Converters.CustomCreationConverter<ISession>
    {
        private readonly Func<IDeviceInformation, IUserInformation, Guid, ISession> _sessionFactory;
        private readonly Func<Guid, IDeviceInformation> _deviceInfoFactory;
        private readonly Func<IUserInformation> _userInfoFactory;

        public SessionCreationConverter(Func<IDeviceInformation, IUserInformation, Guid, ISession> sessionFactory, Func<Guid, IDeviceInformation> deviceInfoFactory, Func<IUserInformation> userInfoFactory)
        {
            _sessionFactory = sessionFactory;
            _deviceInfoFactory = deviceInfoFactory;
            _userInfoFactory = userInfoFactory;
        }

        /// <summary>
        /// The session is created with empty asset and customer ids. Json.NET then populates the
        /// returned object from the JSON, which can overwrite those ids when matching settable
        /// members are present.
        /// </summary>
        public override ISession Create(Type objectType)
        {
            return _sessionFactory(_deviceInfoFactory(Guid.Empty), _userInfoFactory(), Guid.Empty);
        }
    }

    public class SessionSerializer : ISessionSerializer
    {
        private readonly Newtonsoft.Json.Converters.CustomCreationConverter<ISession> _jsonSessionConverter;
        private readonly Newtonsoft.Json.Converters.CustomCreationConverter<IAuthenticationWorkflows> _authWorkflowConverter;

        public SessionSerializer(Newtonsoft.Json.Converters.CustomCreationConverter<ISession> jsonConverter, Newtonsoft.Json.Converters.CustomCreationConverter<IAuthenticationWorkflows> authWorkflowConverter)
        {
            _jsonSessionConverter = jsonConverter;
            _authWorkflowConverter = authWorkflowConverter;
        }

        public string Serialize(ISession session)
        {
            // A wrapper is replaced by the session it wraps. Any other session is serialized as it
            // is.
            return Newtonsoft.Json.JsonConvert.SerializeObject((session as SessionWrapper)?.UnWrap() ?? session);
        }

        public ISession Deserialize(string json)
        {
            // Two converters are supplied: one creates the top-level ISession, and one creates any
            // IAuthenticationWorkflows value found inside it.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ISession>(json, _authWorkflowConverter, _jsonSessionConverter);
        }
    }
}
