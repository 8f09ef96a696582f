// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public enum ConfirmType { Device, LoginStatus }
    public static class ContentIDCreater
    {
        public static string CreateContentID(string p0)
        {
            // A content ID is a unique local part at the given host, as in a mail Content-ID.
            return global::System.Guid.NewGuid().ToString("N") + "@" + p0;
        }
    }
    public class DevReportEventArgs : System.EventArgs
    {
        public DevReportEventArgs(string p0, string p1, global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion p2) { }
        public DevReportEventArgs() { }
    }
    public class DevRequestEventArgs : System.EventArgs
    {
        public DevRequestEventArgs(string ipAddress, string macAddress, global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion functionVersion) { IPAddress = ipAddress; MacAddress = macAddress; FunctionVersion = functionVersion; }
        public DevRequestEventArgs() { }
        public string IPAddress { get; set; }
        public string MacAddress { get; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion FunctionVersion { get; }
    }
    public class EmailAddress
    {
    }
    public enum ErrorCodeType { ApplicationError }
    public class IAppRequest
    {
    }
    public class IDevReport
    {
    }
    public class IDevRequest
    {
    }
    public class IDevResponse
    {
    }
    public class InputControlValue
    {
        private string[] m_Values;
        // A control's values as the device lists them: one value, or every value a multiple selection holds.
        public InputControlValue(string p0, string[] p1)
        {
            ControlID = p0;
            m_Values = p1;
            IsStaticMultipleSelection = p1 != null && p1.Length > 1;
            Value = p1 != null && p1.Length > 0 ? p1[0] : null;
        }
        public InputControlValue() { }
        public string ControlID { get; set; }
        public bool IsStaticMultipleSelection { get; set; }
        public string Value { get; set; }
        public string[] GetValueStringArray()
        {
            if (IsStaticMultipleSelection && m_Values != null) return (string[])m_Values.Clone();
            return Value == null ? new string[0] : new string[] { Value };
        }
    }
    public class IOpenAPIClient
    {
    }
    public class MessageScreen : global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreen
    {
    }
    public class MyPanelInfo
    {
        private global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS.MyPanelInfo m_Info;
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS.MyPanelInfo ToMyPanelInfo()
        {
            return m_Info == null ? new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS.MyPanelInfo() : m_Info.Clone();
        }
        public void Parse(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS.MyPanelInfo p0)
        {
            if (p0 == null) throw new global::System.ArgumentNullException("source");
            m_Info = p0.Clone();
        }
    }
    public class OpenAPIAuthenticationSetting
    {
        public string LoginName { get; set; }
        public string Password { get; set; }
    }
    public class OpenAPIClientProtocol
    {
        /// <summary>Starts from the SDK-wide client settings (device port, SSL, timeout, OpenAPI login and
        /// version), so a request's caller sets only its function version.</summary>
        public OpenAPIClientProtocol()
        {
            var client = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.Client;
            Port = client.Port;
            Ssl = client.Ssl;
            RequestTimeout = client.RequestTimeout;
            CertificateFile = client.CertificateFile;
            SslProtocolType = client.SslProtocolType;
            FunctionVersion = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion();
            OpenAPIAuthentication = new OpenAPIAuthenticationSetting
            {
                LoginName = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.OpenAPIAuthentication.LoginName,
                Password = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.OpenAPIAuthentication.Password
            };
            OpenAPIVersion = new OpenAPIVersionSetting
            {
                Major = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.OpenAPIVersion.Major,
                Minor = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.OpenAPIVersion.Minor
            };
        }

        public string CertificateFile { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.OpenAPIAuthenticationSetting OpenAPIAuthentication { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.OpenAPIVersionSetting OpenAPIVersion { get; set; }
        public int Port { get; set; }
        public global::System.Net.NetworkCredential ProxyCredentials { get; set; }
        public global::System.Uri ProxyUri { get; set; }
        public int RequestTimeout { get; set; }
        public bool Ssl { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
        public bool UseDeviceDescription { get; set; }
    }
    public class OpenAPIVersionSetting
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }
    public static class PanelConvert
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.EventInfo ToEventInfo(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.ScreenEventInfo p0)
        {
            if (p0 == null) return null;
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.EventInfo info = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.EventInfo();
            info.Screen = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.Screen();
            info.Screen.ID = p0.ScreenID;
            info.Source = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.Source();
            info.Source.ID = p0.ControlID;
            return info;
        }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.ScreenEventInfo ToScreenEventInfo(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.EventInfo p0)
        {
            if (p0 == null) return null;
            return new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.ScreenEventInfo(p0.Screen == null ? null : p0.Screen.ID, p0.Source == null ? null : p0.Source.ID);
        }
        // Each control's values become one value list; a multiple selection keeps every selected value.
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList ToValueListList(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection p0)
        {
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList dest = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList();
            if (p0 == null) return dest;
            foreach (InputControlValue item in p0)
            {
                global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList valueList = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList();
                valueList.ID = item.ControlID;
                if (item.IsStaticMultipleSelection)
                {
                    valueList.Value = item.GetValueStringArray();
                }
                else
                {
                    valueList.Add(item.Value);
                }
                dest.Add(valueList);
            }
            return dest;
        }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection ToInputControlValueCollection(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList p0)
        {
            global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection dest = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection();
            if (p0 != null && p0.ValueList != null)
            {
                foreach (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList item in p0.ValueList)
                {
                    dest.Add(new InputControlValue(item.ID, item.Value));
                }
            }
            return dest;
        }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue ToCustomValue(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue p0)
        {
            if (p0 == null) return null;
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue value = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue();
            value.ID = p0.ScreenID;
            global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection values = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection();
            if (p0.InputControlValues != null)
            {
                foreach (InputControlValue item in p0.InputControlValues) values.Add(item);
            }
            value.ValueListList = ToValueListList(values);
            return value;
        }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue ToPanelScreenValue(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue p0)
        {
            if (p0 == null) return null;
            return new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue(p0.ID, ToInputControlValueCollection(p0.ValueListList));
        }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.SelectionData ToSelectionData(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.SelectionCollection p0)
        {
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.SelectionData data = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.SelectionData();
            if (p0 != null && p0.Count > 0)
            {
                data.SelectionList = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.SelectionList();
                foreach (global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection s in p0)
                {
                    global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection item = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection();
                    item.ID = s.ID;
                    item.Name = s.Name;
                    data.SelectionList.Add(item);
                }
            }
            return data;
        }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control ToControl(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.InputControl p0)
        {
            if (p0 == null) return null;
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control control = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control();
            control.ID = p0.ID;
            return control;
        }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.InputControl ToInputControl(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control p0)
        {
            if (p0 == null) return null;
            global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.InputControl control = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.InputControl();
            control.ID = p0.ID;
            return control;
        }
        // The screen type travels as its enum value in decimal text, which the responses read back with Int32.Parse.
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS.Screen ToScreen(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreen p0)
        {
            if (p0 == null) return null;
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS.Screen screen = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS.Screen();
            screen.ID = p0.ID;
            screen.Type = ((int)p0.Type).ToString();
            return screen;
        }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreen ToPanelScreen(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS.Screen p0)
        {
            if (p0 == null) return null;
            global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenType type = (global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenType)int.Parse(p0.Type);
            global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreen screen;
            if (type == global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenType.PanelDialog)
            {
                screen = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelDialog();
            }
            else if (type == global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenType.UserRegistration)
            {
                screen = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.UserRegistrationScreen();
            }
            else
            {
                screen = new global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreen();
            }
            screen.ID = p0.ID;
            screen.Type = type;
            return screen;
        }
    }
    public class PanelDialogButton
    {
        public PanelDialogButton(string p0, string p1) { ID = p0; Name = p1; }
        public PanelDialogButton() { }
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class PanelDialogButtonCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.PanelDialogButton>
    {
    }
    public static class PaperConverter
    {
        // The paper travels as its enum value in decimal text, like the other codes of the charge messages.
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo ToMediaInfo(global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType p0)
        {
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo info = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo();
            info.Type = ((int)p0).ToString();
            return info;
        }
        public static global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType ToPaperType(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo p0)
        {
            int value;
            if (p0 == null || !int.TryParse(p0.Type, out value) || !global::System.Enum.IsDefined(typeof(global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType), value))
            {
                return global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType.Undefined;
            }
            return (global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType)value;
        }
    }
    public class PaperTypeCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType>
    {
    }
    public class ProxySetting
    {
    }
    public class RelayAuthenticationServerInfo
    {
        public string ServerName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AuthenticationServerType ServerType { get; set; }
    }
    public class SelectionCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection>
    {
    }
    public class UserCardInfo
    {
        public UserCardInfo(string employeeId, string userName, string divisionName, string companyName, string mailAddress, string phoneNumber) { EmployeeId = employeeId; UserName = userName; DivisionName = divisionName; CompanyName = companyName; MailAddress = mailAddress; PhoneNumber = phoneNumber; }
        public UserCardInfo() { }
        public string CompanyName { get; set; }
        public string DivisionName { get; set; }
        public string EmployeeId { get; set; }
        public string MailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string UserName { get; set; }
    }
    public class UserInfo
    {
        public global::System.Net.Mail.MailAddress EmailAddress { get; set; }
        public string HelloMessage { get; set; }
        public string PrintFromHomeDirectory { get; set; }
        public string ScanToHomeDirectory { get; set; }
        public string SMBAccessID { get; set; }
        public string SMBPassword { get; set; }
        public string TrackID { get; set; }
        public string TrackName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.UserAuthorityType UserAuthorityType { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        // The responses read WelcomeNote.Visible and its three texts unconditionally, so a user starts with an empty note.
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.WelcomeNote WelcomeNote { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.WelcomeNote();
    }
    public class WelcomeNote
    {
        public string[] Texts { get; set; } = new string[3];
        public bool Visible { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Exceptions { }
