using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a charge notify response.
    /// </summary>
    public class ChargeNotifyResponse : AuthDevResponse
    {
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the user id.
        /// </summary>
        private string m_UserID;

        /// <summary>
        /// Stores the base object.
        /// </summary>
        private ResNotifyCounter m_BaseObject;

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.ChargeNotifyResponse" /> class.
        /// </summary>
        /// <param name="userID">The user ID.</param>
        public ChargeNotifyResponse(string userID)
        {
            // Result and user are filled in later through the base class or Parse.
            m_MessageName = "DevResExtNotifyCounter";
            m_UserID = userID;
        } 
        #endregion

        #region Convert methods
        /// <summary>
        /// Converts to a ResNotifyCounter IF object.
        /// </summary>
        /// <returns>The ResNotifyCounter object.</returns>
        public ResNotifyCounter ToResNotifyCounter()
        {
            ResNotifyCounter response = new ResNotifyCounter();
            response.Result = base.ToResult();

            // Response
            if (base.Result == true)
            {
                response.User = new User();
                response.User.ID = m_UserID;
            }
            return response;
        }

        /// <summary>
        /// Parses the specified source.
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ResNotifyCounter source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Kept before the fields are read so BaseObject reflects the last source even when it
            // lacks Result or User.
            this.m_BaseObject = source;

            if (source.Result != null)
            {
                base.Parse(source.Result);
            }

            if (source.User != null)
            {
                // A missing User keeps the ID given to the constructor.
                this.m_UserID = source.User.ID;
            }

            return;
        } 
        #endregion

        #region Properties
        /// <summary>
        /// Gets the base object.
        /// </summary>
        /// <value>The base object.</value>
        public ResNotifyCounter BaseObject
        {
            get
            {
                return m_BaseObject;
            }
            set
            {
                m_BaseObject = value;
            }
        } 
        #endregion
    }
}
