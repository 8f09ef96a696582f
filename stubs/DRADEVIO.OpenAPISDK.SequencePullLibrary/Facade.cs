// Stand-in for DRADEVIO.OpenAPISDK.SequencePullLibrary: pull-print browser server surface.
namespace DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade
{
    public class ApplicationAuthenticateEventArgs : System.EventArgs
    {
        public global::DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade.Response Response { get; set; }
    }
    public class PrintLimitNotifyEventArgs : System.EventArgs
    {
        public global::DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade.Response Response { get; set; }
    }
    public class PullPrintBrowserServer
    {
        public string ApplicationAuthenticate { get; set; }
        public string CertificateFilePath { get; set; }
        public bool IsStarted { get; set; }
        public int Port { get; set; }
        public string PrintLimitNotify { get; set; }
        public string SessionBegin { get; set; }
        public string SessionEnd { get; set; }
        public bool Ssl { get; set; }
        public void StartService() { throw new System.NotImplementedException(); }
        public void StopService() { throw new System.NotImplementedException(); }
    }
    public class Response
    {
        public bool Result { get; set; }
        public string UserName { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade.AppRequests { }
