using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// Shared user entry used by both the clear and get property requests; each request shape has
    /// its own To and Parse pair.
    /// </summary>
    public class User
    {
        private string m_ID;

        public  User()
        {
            m_ID = string.Empty;
        }

        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User ToReqClearUserProperties()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User baseObject = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User();
            // The ID is copied as is, so an empty ID is sent as an empty element value.
            baseObject.ID = m_ID;
            return baseObject;
        }

        public virtual void Parse( DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User source )
        {
            if(null == source)
            {
                throw new global::System.ArgumentNullException("source");
            }

            m_ID = source.ID;
        }
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User ToReqGetUserProperties()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User baseObject = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User();
            baseObject.ID = m_ID;
            return baseObject;
        }

        public virtual void Parse( DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User source )
        {
            if(null == source)
            {
                throw new global::System.ArgumentNullException("source");
            }

            m_ID = source.ID;
        }

        /// <summary>
        /// Sets the ID straight from a string; null throws, while an empty string is accepted.
        /// </summary>
        public virtual void Parse( string source )
        {
            if(null == source)
            {
                throw new global::System.ArgumentNullException("source");
            }
            m_ID = source;
        }


        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
    }
}
