using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.Enumration;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos
{
    /// <summary>
    /// The UserAuthenticationType enumration
    /// </summary>
    public enum UserAuthenticationType
    {
        /// <summary>
        /// Device of the UserAuthentication is Off 
        /// </summary>
        Off = 1,
        /// <summary>
        /// Device of the UserAuthentication is
        /// ExternalServer 
        /// </summary>
        ExternalServer,
        /// <summary>
        /// Device of the UserAuthentication is
        /// Mfp 
        /// </summary>
        Mfp,
        /// <summary>
        /// Device of the UserAuthentication is
        /// RelayServer 
        /// </summary>
        RelayServer,
        /// <summary>
        /// Device of the UserAuthentication is
        /// MFPandExternalserver 
        /// </summary>
        MFPandExternalserver,
        /// <summary>
        /// Device of the UserAuthentication is
        /// MfpandRelayServer 
        /// </summary>
        MfpandRelayServer,
        /// <summary>
        /// Device of the UserAuthentication is
        /// Undefined 
        /// </summary>
        Undefined = -1
    }
    /// <summary>
    /// The TrackAuthenticationType enumration
    /// </summary>
    public enum TrackAuthenticationType
    {
        /// <summary>
        /// Device of the TrackAuthentication is Off 
        /// </summary>
        Off = 1,
        /// <summary>
        /// Device of the TrackAuthentication is
        /// AcountNameAndPassword 
        /// </summary>
        AcountNameAndPassword,
        /// <summary>
        /// Device of the TrackAuthentication is
        /// PasswordOnly 
        /// </summary>
        PasswordOnly,
        /// <summary>
        /// Device of the TrackAuthentication is
        /// SyncUserAuthentication 
        /// </summary>
        SyncUserAuthentication, 
        /// <summary>
        /// Device of the TrackAuthentication is
        /// Undefined 
        /// </summary>
        Undefined = -1
    }
}
