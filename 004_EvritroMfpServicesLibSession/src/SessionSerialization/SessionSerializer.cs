using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session.SessionSerialization
{
    /// <summary>
    /// Serializes and deserializes sessions to and from JSON.
    /// </summary>
    public class SessionSerializer : ISessionSerializer
    {
        private readonly CustomCreationConverter<ISession> _jsonSessionConverter;
        private readonly CustomCreationConverter<IAuthenticationWorkflows> _authWorkflowConverter;

        /// <summary>
        /// Gets concrete session from constructor, assigns this to interface ISession type.
        /// </summary>
        /// <param name="jsonConverter"> JSON based concrete session that is based on ISession that is passed in at Constructor.</param>
        public SessionSerializer(CustomCreationConverter<ISession> jsonConverter,
            CustomCreationConverter<IAuthenticationWorkflows> authWorkflowConverter)
        {
            _jsonSessionConverter = jsonConverter;
            _authWorkflowConverter = authWorkflowConverter;
        }

        /// <summary>
        /// Serializes the supplied session in Json notation. Returns Json notation as a string.
        /// </summary>
        public string Serialize(ISession session)
        {
            // Serializes the inner session, so the JSON never depends on the wrapper type. Vendor
            // views have to be converted again after deserializing.
            var wrappedSession = (session as SessionWrapper)?.UnWrap() ?? session;
            return (JsonConvert.SerializeObject(wrappedSession));
        }

        /// <summary>
        /// Deserializes a session from JSON into an ISession.
        /// </summary>
        public ISession Deserialize(string json)
        {
            // The workflow converter lets IAuthenticationWorkflows values be created. The session
            // converter supplies the root ISession. Without them Json.NET cannot create objects
            // for interface types.
            return (JsonConvert.DeserializeObject<ISession>(json,
                _authWorkflowConverter, _jsonSessionConverter));
        }
    }
}
