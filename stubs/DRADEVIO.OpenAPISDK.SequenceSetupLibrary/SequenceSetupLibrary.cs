// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: setup sequence layer used by the KM setup jobs; the main control facade asks the device for its information and application list through the setup messages and uploads web content to it over HTTP(S).
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary
{
    public class AuthenticationInformation
    {
        public string AuthSetting { get; set; }
    }
    public class Capability
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.MediaInfoList MediaInfoList { get; set; }
    }
    public class DeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.AuthenticationInformation AuthenticationInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Capability Capability { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.DeviceInformation DeviceInformation { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class MainControlManagerFacade
    {
        private readonly string m_IPAddress;
        private global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel m_LogLevel;
        private string m_LogFolder;
        private global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType m_FunctionVersion;
        private readonly global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol m_ClientProtocol = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        private string m_OpenApiUserName;
        private string m_OpenApiPassword;
        private string m_UserName;
        private string m_Password;
        private bool m_ContentsSsl;
        private int m_ContentsTimeout;

        public MainControlManagerFacade(string ipAddress) { m_IPAddress = ipAddress; }
        public MainControlManagerFacade(object ipAddress) : this(System.Convert.ToString(ipAddress)) { }
        public MainControlManagerFacade() : this((string)null) { }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.DeviceInfo DeviceInfo { get; set; }
        public void InitCommonLibrarySetting(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel logLevel, string logFolder)
        {
            m_LogLevel = logLevel;
            m_LogFolder = logFolder;
        }
        public void InitDeviceCommunicationSetting(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType functionVersion, int port, int timeout, bool ssl, string openApiUserName, string openApiPassword, string userName, string password)
        {
            m_FunctionVersion = functionVersion;
            m_ClientProtocol.Port = port;
            m_ClientProtocol.RequestTimeout = timeout;
            m_ClientProtocol.Ssl = ssl;
            // SetupV413 / Setup413 name the setup function version 4.13.
            string digits = functionVersion.ToString().Replace("Setup", string.Empty).Replace("V", string.Empty);
            int number;
            if (digits.Length > 1 && int.TryParse(digits, out number))
            {
                m_ClientProtocol.FunctionVersion = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion { ApplicationType = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType.SetupApplication, Major = digits[0] - '0', Minor = int.Parse(digits.Substring(1)) };
            }
            m_OpenApiUserName = openApiUserName;
            m_OpenApiPassword = openApiPassword;
            m_UserName = userName;
            m_Password = password;
        }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult GetDeviceInfo()
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtGetDeviceInfo response;
            global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult result = Send(new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtGetDeviceInfo(), out response);
            if (result == global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult.Success)
            {
                DeviceInfo = response.DeviceInfo;
            }
            return result;
        }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult GetApplicationList(out global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfoCollection applicationList)
        {
            applicationList = null;
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtGetApplicationList response;
            global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult result = Send(new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtGetApplicationList(), out response);
            if (result == global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult.Success)
            {
                applicationList = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfoCollection();
                foreach (global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfo application in response.ApplicationList ?? new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfo[0])
                {
                    applicationList.Add(application);
                }
            }
            return result;
        }
        public bool IsSupportedFunctionVersion(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType p0) { return p0 != global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType.Undefined && p0 == m_FunctionVersion; }
        public void InitDeviceContentsSetting(bool ssl, int timeout)
        {
            m_ContentsSsl = ssl;
            m_ContentsTimeout = timeout;
        }
        /// <summary>Puts the file into the application's content folder on the device.</summary>
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.HttpResultInfo UploadContent(string applicationID, string folderID, string contentPath)
        {
            string url = (m_ContentsSsl ? "https" : "http") + "://" + m_IPAddress + ":" + m_ClientProtocol.Port + "/contents/" + System.Uri.EscapeDataString(applicationID ?? string.Empty) + "/" + System.Uri.EscapeDataString(folderID ?? string.Empty) + "/" + System.Uri.EscapeDataString(System.IO.Path.GetFileName(contentPath));
            try
            {
                byte[] content = global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.SetupConnection.Content(contentPath);
                System.Net.HttpWebRequest web = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                web.Method = "PUT";
                // The device's self-signed certificate is taken for this request only.
                web.ServerCertificateValidationCallback = delegate { return true; };
                web.ContentType = "application/octet-stream";
                if (m_ContentsTimeout > 0)
                {
                    web.Timeout = m_ContentsTimeout;
                }
                if (!string.IsNullOrEmpty(m_OpenApiUserName))
                {
                    web.Credentials = new System.Net.NetworkCredential(m_OpenApiUserName, m_OpenApiPassword);
                }
                using (System.IO.Stream stream = web.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                }
                using (web.GetResponse())
                {
                }
                return new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.HttpResultInfo { TotalStatus = true };
            }
            catch (System.Exception ex)
            {
                return new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.HttpResultInfo { TotalStatus = false, ErrorInfomation = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ErrorInfomation { ErrorMessage = ex.Message, ErrorResource = url } };
            }
        }
        private global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult Send<TResponse>(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetup request, out TResponse response) where TResponse : global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetup
        {
            response = null;
            if (string.IsNullOrEmpty(m_IPAddress) || m_FunctionVersion == global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType.Undefined)
            {
                return global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult.BadParameter;
            }
            global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError nack = global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.SetupConnection.SendAsAdmin(m_IPAddress, m_UserName, m_Password, m_ClientProtocol, request, out response);
            return nack == null ? global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult.Success : global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult.Error;
        }
    }
    public class MediaInfoList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement("MediaInfo")]
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.MediaInfoNS.MediaInfo[] MediaInfo { get; set; }
    }
    public enum SetupFunctionVersionType { Undefined, SetupV52, SetupV51, SetupV50, SetupV413, SetupV412, SetupV411, SetupV410, SetupV49, SetupV48, SetupV47, SetupV46, SetupV45, SetupV42, SetupV41, SetupV40, SetupV38, SetupV37, SetupV36, SetupV35, SetupV25, SetupV21, SetupV20, SetupV13, SetupV12, SetupV11, Setup49, Setup48, Setup47, Setup46, Setup45, Setup42, Setup41, Setup40, Setup38, Setup37, Setup36, Setup35, Setup25, Setup21, Setup20, Setup13, Setup12, Setup11 }
    public enum SpecialUserType { Public, BoxAdmin, Administrator }
}
