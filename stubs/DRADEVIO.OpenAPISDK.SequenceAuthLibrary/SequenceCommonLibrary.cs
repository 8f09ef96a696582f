// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Facade
{
    public abstract class AuthServerBase
    {
        public AuthServerBase(string p0, global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType p1) { }
        public AuthServerBase() { }
        protected global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Facade.MainControlManager m_MainControlManager;
        public abstract void OnEventAuthenticate(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticateEventArgs p1);
        public abstract void OnEventGetScreen(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetScreenEventArgs p1);
        public abstract void OnEventGetData(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetDataEventArgs p1);
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AuthApplicationSettingInfo GetApplicationSettingInfo(string p0) { throw new System.NotImplementedException(); }
    }
    public enum EventType { AuthenticateScreen, UserRegistrationScreen }
    public class MainControlManager
    {
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticateEventHandler EventAuthenticate;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyScreenDataEventHandler EventNotifyScreenData;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetCostCenterResetScreenEventHandler EventGetCostCenterResetScreen;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCostCenterResettingResultEventHandler EventNotifyCostCenterResettingResult;
    }
}
