using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Public class to represent User Authentication request from device.
    /// </summary>
    public class MultiLevelUserAuthenticateRequest : UserAuthenticateRequest
    {
        #region Fields
        /// <summary>
        /// The id of the intermediate screen reported by the device during a multi-step sign-in.
        /// </summary>
        protected string m_ScreenID;
        public bool m_SimpleAuthenticationRequest;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the MultiLevelUserAuthenticateRequest class.
        /// </summary>
        public MultiLevelUserAuthenticateRequest(ReqAuthenticate request):base(request)
        {
            // The message name is the same as the single-step request, so both map to the same
            // device message.
            m_MessageName = "DevReqExtAuthenticate";
            base.Parse(request);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Adds the screen block to the base request. The block is emitted even when ScreenID is
        /// null.
        /// </summary>
        public override ReqAuthenticate ToReqAuthenticate()
        {
            ReqAuthenticate result = base.ToReqAuthenticate();
            result.Screen = new Screen();
            result.Screen.ID = m_ScreenID;
            // This overwrites the flag set by the base with this class's own field.
            result.SimpleAuthenticationRequest = OAPConvert.OFFON(m_SimpleAuthenticationRequest);
            return result;
        }
        /// <summary>
        /// Parses ReqAuthenticateNS.ReqAuthenticate object.
        /// </summary>
        public override void Parse(ReqAuthenticate source)
        {
            // The base runs first so the common fields are filled before the screen data is read.
            base.Parse(source);
            if (source.Screen != null)
            {
                m_ScreenID = source.Screen.ID;
            }
            // The flag is only updated when present; otherwise the earlier value stays.
            if (source.SimpleAuthenticationRequest != null)
            {
                m_SimpleAuthenticationRequest = OAPConvert.OFFON(source.SimpleAuthenticationRequest);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets a IScreen value to indicate current intermediate screen id of user authentication on MFP.
        /// </summary>
        public string ScreenID
        {
            get { return m_ScreenID; }
        }
        #endregion
    }
}
