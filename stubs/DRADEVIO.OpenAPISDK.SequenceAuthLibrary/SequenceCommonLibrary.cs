// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Facade
{
    public abstract class AuthServerBase
    {
        public AuthServerBase(string p0, global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType p1) { }
        public AuthServerBase() { }
        protected global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MainControlManager m_MainControlManager;
        protected virtual void OnEventAuthenticate(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticateEventArgs p1) { }
        protected virtual void OnEventGetScreen(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetScreenEventArgs p1) { }
        protected virtual void OnEventGetData(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetDataEventArgs p1) { }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.AuthApplicationSettingInfo GetApplicationSettingInfo(string p0) { throw new System.NotImplementedException(); }
    }
    public enum EventType { AuthenticateScreen, UserRegistrationScreen }
}
