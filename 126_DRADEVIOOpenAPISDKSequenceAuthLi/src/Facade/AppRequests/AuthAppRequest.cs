using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// Provides a base class for app requests in the OpenAPI SDK authentication sequence library.
    /// </summary>
    public abstract class AuthAppRequest : IAppRequest
    {
        /// <summary>
        /// Never assigned in this class; stays null until a derived request sets it, so read
        /// HasNackError before relying on it.
        /// </summary>
        protected NackError m_NackError;

        /// <summary>
        /// Left null here; each derived request supplies its own message name.
        /// </summary>
        protected String m_MessageName;

        protected OpenAPIClientProtocol m_ClientProtocol;

        protected Boolean m_HasNackError;

        /// <summary>
        /// Initializes a new instance of the AuthAppRequest class. Sets up the client protocol with application type 
        /// and marks that there is no NackError.
        /// </summary>
        public AuthAppRequest()
        {
            m_ClientProtocol = new OpenAPIClientProtocol();
            // Every derived request goes out tagged as an authentication application, so
            // subclasses need not set the type themselves.
            m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.Authentication;
            // Starts false; a derived request should set it together with m_NackError so the two
            // stay consistent.
            m_HasNackError = false;
        }

        /// <summary>
        /// Gets the NackError for the AuthAppRequest, representing any error encountered.
        /// </summary>
        public NackError NackError
        {
            get { return m_NackError; }
        }

        /// <summary>
        /// Gets the OpenAPI message name being used in the AuthAppRequest.
        /// </summary>
        public String OpenAPIMessageName
        {
            get { return m_MessageName; }
        }

        /// <summary>
        /// Gets the OpenAPI client protocol used for the AuthAppRequest.
        /// </summary>
        public OpenAPIClientProtocol ClientProtocol
        {
            get { return m_ClientProtocol; }
        }

        /// <summary>
        /// Gets whether or not the AuthAppRequest has a NackError.
        /// </summary>
        public Boolean HasNackError
        {
            get { return m_HasNackError; }
        }
    }
}
