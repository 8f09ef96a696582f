// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: the setup requests' way to the device: each request becomes an AppReqExt message posted through the receive library's MessageChannel; the device's Ack/Nack answer (or the transport's error) becomes the request's result.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade
{
    internal static class SetupConnection
    {
        // Administrator sessions opened by LoginAdminRequest, per device endpoint; requests sent
        // while none is held log in and out around themselves.
        private static readonly Dictionary<string, string> s_AdminKeys = new Dictionary<string, string>();

        private class SendSetting
        {
            public bool Ssl { get; set; }
            public int Port { get; set; }
            public int Timeout { get; set; }
        }

        private class DeviceLink
        {
            public SendSetting SendSetting { get; set; }
        }

        internal static NackError Send<TResponse>(string ipAddress, ClientProtocol protocol, AppReqExtSetup request, out TResponse response) where TResponse : AppResExtSetup
        {
            response = null;
            request.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion
            {
                ApplicationType = ((int)protocol.FunctionVersion.ApplicationType).ToString(),
                Major = protocol.FunctionVersion.Major.ToString(),
                Minor = protocol.FunctionVersion.Minor.ToString()
            };
            DeviceLink link = new DeviceLink { SendSetting = new SendSetting { Ssl = protocol.Ssl, Port = protocol.Port, Timeout = protocol.RequestTimeout } };
            object answer;
            string error = new MessageChannel(name => null, new string[0], new string[0]).Send(ipAddress, link, request, typeof(TResponse), out answer);
            string processName = request.GetType().Name;
            if (error != null)
            {
                return new NackError { ProcessName = processName, ErrorCode = string.Empty, Description = error };
            }
            response = (TResponse)answer;
            Result result = response.Result;
            if (result == null)
            {
                return new NackError { ProcessName = processName, ErrorCode = string.Empty, Description = "The device answered " + processName + " without a result." };
            }
            if (result.ResultInfo != "1")
            {
                return new NackError { ProcessName = processName, ErrorCode = result.ErrorInfo == null ? string.Empty : result.ErrorInfo.Code, Description = result.ErrorInfo == null ? string.Empty : result.ErrorInfo.Description };
            }
            return null;
        }

        internal static NackError Login(string ipAddress, ClientProtocol protocol, string password, out string authKey)
        {
            return Login(ipAddress, protocol, "Admin", password, out authKey);
        }

        internal static NackError Login(string ipAddress, ClientProtocol protocol, string userName, string password, out string authKey)
        {
            authKey = null;
            AppResExtLogin response;
            NackError nack = Send(ipAddress, protocol, new AppReqExtLogin { DeviceLock = "1", OperatorInfo = new OperatorInfo { UserName = userName, UserPassword = password } }, out response);
            if (nack == null)
            {
                authKey = response.OperatorInfo == null ? null : response.OperatorInfo.AuthKey;
            }
            return nack;
        }

        internal static NackError Logout(string ipAddress, ClientProtocol protocol, string authKey)
        {
            AppResExtLogout response;
            return Send(ipAddress, protocol, new AppReqExtLogout { OperatorInfo = new OperatorInfo { AuthKey = authKey } }, out response);
        }

        internal static NackError LoginAdmin(string ipAddress, ClientProtocol protocol, string password)
        {
            string authKey;
            NackError nack = Login(ipAddress, protocol, password, out authKey);
            if (nack == null)
            {
                lock (s_AdminKeys)
                {
                    s_AdminKeys[Endpoint(ipAddress, protocol)] = authKey;
                }
            }
            return nack;
        }

        internal static NackError LogoutAdmin(string ipAddress, ClientProtocol protocol)
        {
            string authKey;
            lock (s_AdminKeys)
            {
                s_AdminKeys.TryGetValue(Endpoint(ipAddress, protocol), out authKey);
            }
            NackError nack = Logout(ipAddress, protocol, authKey);
            if (nack == null)
            {
                lock (s_AdminKeys)
                {
                    s_AdminKeys.Remove(Endpoint(ipAddress, protocol));
                }
            }
            return nack;
        }

        /// <summary>
        /// Sends a request that needs the administrator: with the held session's key, or inside a
        /// login and logout of its own; a failed logout is reported when the request itself succeeded.
        /// </summary>
        internal static NackError SendAsAdmin<TResponse>(string ipAddress, string password, ClientProtocol protocol, AppReqExtSetup request, out TResponse response) where TResponse : AppResExtSetup
        {
            return SendAsAdmin(ipAddress, "Admin", password, protocol, request, out response);
        }

        internal static NackError SendAsAdmin<TResponse>(string ipAddress, string userName, string password, ClientProtocol protocol, AppReqExtSetup request, out TResponse response) where TResponse : AppResExtSetup
        {
            response = null;
            string authKey;
            bool held;
            lock (s_AdminKeys)
            {
                held = s_AdminKeys.TryGetValue(Endpoint(ipAddress, protocol), out authKey);
            }
            if (!held)
            {
                NackError login = Login(ipAddress, protocol, userName, password, out authKey);
                if (login != null)
                {
                    return login;
                }
            }
            request.OperatorInfo = new OperatorInfo { AuthKey = authKey };
            NackError nack = Send(ipAddress, protocol, request, out response);
            if (!held)
            {
                NackError logout = Logout(ipAddress, protocol, authKey);
                if (nack == null)
                {
                    nack = logout;
                }
            }
            return nack;
        }

        internal static XmlElement Element(object value)
        {
            if (value == null)
            {
                return null;
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(MessageChannel.ToXml(value, value.GetType().Name));
            return document.DocumentElement;
        }

        internal static byte[] Content(object source)
        {
            Stream stream = source as Stream;
            if (stream == null)
            {
                return File.ReadAllBytes(source.ToString());
            }
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        private static string Endpoint(string ipAddress, ClientProtocol protocol)
        {
            return ipAddress + ":" + protocol.Port;
        }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS
{
    using System.Xml;
    using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

    public class OperatorInfo
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string AuthKey { get; set; }
    }
    public class ErrorInfo
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
    public class Result
    {
        public string ResultInfo { get; set; }
        public ErrorInfo ErrorInfo { get; set; }
    }
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public int No { get; set; }
    }
    public class CertificateInfo
    {
        public string CertificateID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.SubjectDN SubjectDN { get; set; }
    }
    public abstract class AppReqExtSetup
    {
        public FunctionVersion FunctionVersion { get; set; }
        public OperatorInfo OperatorInfo { get; set; }
    }
    public abstract class AppResExtSetup
    {
        public FunctionVersion FunctionVersion { get; set; }
        public Result Result { get; set; }
    }
    public class AppReqExtLogin : AppReqExtSetup { public string DeviceLock { get; set; } }
    public class AppResExtLogin : AppResExtSetup { public OperatorInfo OperatorInfo { get; set; } }
    public class AppReqExtLogout : AppReqExtSetup { }
    public class AppResExtLogout : AppResExtSetup { }
    public class AppReqExtDeleteApplication : AppReqExtSetup { public ApplicationRegistration ApplicationRegistration { get; set; } }
    public class AppResExtDeleteApplication : AppResExtSetup { public ApplicationRegistration ApplicationRegistration { get; set; } }
    public class AppReqExtDeleteBrowserCertificate : AppReqExtSetup { public uint CertificateID { get; set; } }
    public class AppResExtDeleteBrowserCertificate : AppResExtSetup { }
    public class AppReqExtDeleteIcon : AppReqExtSetup
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string IconType { get; set; }
    }
    public class AppResExtDeleteIcon : AppResExtSetup { }
    public class AppReqExtGetBrowserCertificateInfos : AppReqExtSetup { public string CertificateType { get; set; } }
    public class AppResExtGetBrowserCertificateInfos : AppResExtSetup { public CertificateInfo[] CertificateInfoList { get; set; } }
    public class AppReqExtSetApplicationButtonName : AppReqExtSetup { public string ButtonName { get; set; } }
    public class AppResExtSetApplicationButtonName : AppResExtSetup { }
    public class AppReqExtSetApplicationIcon : AppReqExtSetup
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string IconType { get; set; }
        public byte[] Icon { get; set; }
    }
    public class AppResExtSetApplicationIcon : AppResExtSetup { }
    public class AppReqExtSetApplication : AppReqExtSetup
    {
        public XmlElement Application { get; set; }
        public bool AutoNumbering { get; set; }
        public string SolutionKey { get; set; }
    }
    public class AppResExtSetApplication : AppResExtSetup
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string RemainingContentAreaSize { get; set; }
    }
    public class AppReqExtSetBrowserCertificate : AppReqExtSetup
    {
        public string CertificateType { get; set; }
        public string Password { get; set; }
        public byte[] Certificate { get; set; }
    }
    public class AppResExtSetBrowserCertificate : AppResExtSetup { public uint CertificateID { get; set; } }
    public class AppReqExtSetCacheFunctionSetting : AppReqExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CacheFunctionSetting CacheFunctionSetting { get; set; } }
    public class AppResExtSetCacheFunctionSetting : AppResExtSetup { }
    public class AppReqExtSetChargeConfigurationSetting : AppReqExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration AccountMapConfiguration { get; set; } }
    public class AppResExtSetChargeConfigurationSetting : AppResExtSetup { }
    public class AppReqExtSetSpecialUserChargeSetting : AppReqExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration AccountMapConfiguration { get; set; } }
    public class AppResExtSetSpecialUserChargeSetting : AppResExtSetup { }
    public class AppReqExtSetFunctionLimitationSetting : AppReqExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.FunctionLimitationSetting FunctionLimitationSetting { get; set; } }
    public class AppResExtSetFunctionLimitationSetting : AppResExtSetup { }
    public class AppReqExtSetLogoutSetting : AppReqExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LogoutSetting LogoutSetting { get; set; } }
    public class AppResExtSetLogoutSetting : AppResExtSetup { }
    public class AppReqExtSetPrintWithoutAuthSetting : AppReqExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.PrintWithoutAuthSetting PrintWithoutAuthSetting { get; set; } }
    public class AppResExtSetPrintWithoutAuthSetting : AppResExtSetup { }
    public class AppReqExtSetServerDownCounterLimitSetting : AppReqExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerDownCounterLimitationSettingInfo ServerDownCounterLimitationSettingInfo { get; set; } }
    public class AppResExtSetServerDownCounterLimitSetting : AppResExtSetup { }
    public class AppReqExtGetDeviceInfo : AppReqExtSetup { }
    public class AppResExtGetDeviceInfo : AppResExtSetup { public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.DeviceInfo DeviceInfo { get; set; } }
    public class AppReqExtGetApplicationList : AppReqExtSetup { }
    public class AppResExtGetApplicationList : AppResExtSetup { [System.Xml.Serialization.XmlArrayItem("ApplicationInfo")] public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfo[] ApplicationList { get; set; } }
    public class AppReqExtCloseBrowserApplication : AppReqExtSetup
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string SessionID { get; set; }
    }
    public class AppResExtCloseBrowserApplication : AppResExtSetup { }
}
