// Stand-in for the printer SDK: application kinds a function version names (numbers are this stand-in's own).
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public enum ApplicationType
    {
        Copy = 1,
        TouchAndPrint = 2,
        UserAuth = 5,
        UserAuthBrowser = 7,
        Authentication = UserAuth,
        AuthSWApl = UserAuth,
        AuthenticationSequence = UserAuth,
        ExtAuthenticationSequence = UserAuthBrowser,
        FWED40 = UserAuth,
        AuthBrowser = UserAuthBrowser,
        AuthBrowserApl = UserAuthBrowser,
        FWED40_Browser = UserAuthBrowser,
        MFP = 0,
        AppRemoteAccess = 60,
        SetupApplication = 10,
        // The authentication browser application under all the names its callers give it (061 registers
        // and looks it up as AUTHENTICATION / AuthRelayApplicationBrowser, 086 sends as AuthenticationBrowser,
        // 126 accepts ExtAuthenticationSequence / AuthBrowserApl).
        AuthenticationBrowser = UserAuthBrowser,
        GeneralBrowser = 21,
        PullPrintBrowser = 22,
        AuthRelayApplicationSequence = UserAuth,
        AuthRelayApplicationBrowser = UserAuthBrowser,
        AccessManager2 = 40,
        JScript21 = 41,
        WebServer = 50,
        AUTHENTICATION = AuthenticationBrowser,
        KMAppAccountingPass = 23
    }
}
