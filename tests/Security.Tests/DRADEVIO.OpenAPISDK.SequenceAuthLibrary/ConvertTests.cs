using System;
using System.Reflection;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using Xunit;
using DevReqExtGetScreen = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen;
using DevResExtGetScreen = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetScreenNS.DevResExtGetScreen;
using ReqAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate;
using ResAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate;
using ReqGetScreen = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen;

namespace Security.Tests.KmSequenceAuth
{
    public class ConvertTests
    {
        private static readonly Assembly Library = typeof(InputControlValidateRequest).Assembly;

        // The version manager and the converters are internal to the library; they are reached by name.
        private static object CallStatic(string typeName, string method, params object[] args)
        {
            Type type = Library.GetType(typeName, true);
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name == method && ps.Length == args.Length && (args.Length == 0 || args[0] == null || ps[0].ParameterType.IsInstanceOfType(args[0])))
                {
                    return m.Invoke(null, args);
                }
            }
            throw new MissingMethodException(typeName, method);
        }

        private const string Manager = "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.FunctionVersionManager";

        private static object EnumVersion(string name)
        {
            return Enum.Parse(Library.GetType(Manager + "+EnumVersion", true), name);
        }

        private static FunctionVersion Version(string type, string major, string minor)
        {
            return new FunctionVersion { ApplicationType = type, Major = major, Minor = minor };
        }

        [Fact]
        public void FunctionVersionManager_ChoosesVersionFromTextAndBack()
        {
            Assert.Equal(EnumVersion("Auth4_11"), CallStatic(Manager, "ToEnumVersion", Version("5", "4", "11")));
            Assert.Equal(EnumVersion("AuthBrowser5_0"), CallStatic(Manager, "ToEnumVersion", Version("7", "5", "0")));
            Assert.True((bool)CallStatic(Manager, "IsSupportedFunctionVersion", Version("7", "5", "0")));

            FunctionVersion back = (FunctionVersion)CallStatic(Manager, "ToFunctionVersion", EnumVersion("AuthBrowser5_0"));
            Assert.Equal("7", back.ApplicationType);
            Assert.Equal("5", back.Major);
            Assert.Equal("0", back.Minor);
        }

        [Fact]
        public void FunctionVersionManager_UnsupportedVersionIsUndefined()
        {
            // 4.3 is a gap in the table; a zero-padded minor does not match either.
            Assert.Equal(EnumVersion("Undefine"), CallStatic(Manager, "ToEnumVersion", Version("5", "4", "3")));
            Assert.False((bool)CallStatic(Manager, "IsSupportedFunctionVersion", Version("5", "4", "03")));
            Assert.False((bool)CallStatic(Manager, "IsSupportedFunctionVersion", (FunctionVersion)null));
            Assert.Null(CallStatic(Manager, "ToFunctionVersion", EnumVersion("Undefine")));
        }

        private const string GetScreenConvert = "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert.EventGetScreenParameter";

        [Fact]
        public void BrowserV5_1_GetScreen_RequestToSdkAndResponseBackKeepResult()
        {
            ReqGetScreen request = (ReqGetScreen)CallStatic(GetScreenConvert, "ToReqSdkIF", new DevReqExtGetScreen());
            Assert.NotNull(request);

            ResGetScreen response = new ResGetScreen();
            response.Result = new Result { ResultInfo = "Off", ErrorInfo = new ErrorInfo { Code = "3", Description = "no screen" } };
            DevResExtGetScreen message = (DevResExtGetScreen)CallStatic(GetScreenConvert, "ToResMessage", response);

            Assert.Equal("Off", message.Result.ResultInfo);
            Assert.Equal("3", message.Result.ErrorInfo.Code);
            Assert.Equal("no screen", message.Result.ErrorInfo.Description);
        }

        private static ValueList Values(string id, params string[] values)
        {
            ValueList list = new ValueList { ID = id };
            foreach (string v in values) list.Add(v);
            return list;
        }

        [Fact]
        public void InputControlValidateRequest_ParseThenToReqGetData_KeepsControlValues()
        {
            ReqGetData source = new ReqGetData();
            source.DeviceInformation = new DeviceInformation { DeviceID = "00:11:22:33:44:55" };
            source.ApplicationRegistration = new ApplicationRegistration { Node = "12" };
            source.Screen = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.Screen { ID = "login", Type = "1" };
            source.ControlValueList = new ControlValueList { ID = "user", ValueListList = new ValueListList() };
            source.ControlValueList.ValueListList.Add(Values("name", "alice"));
            source.ControlValueList.ValueListList.Add(Values("groups", "sales", "print"));

            InputControlValidateRequest request = new InputControlValidateRequest(source);
            Assert.Equal("user", request.ControlID);
            Assert.Equal(2, request.InputControlValues.Count);
            Assert.Equal("alice", request.InputControlValues[0].Value);
            Assert.True(request.InputControlValues[1].IsStaticMultipleSelection);

            ReqGetData back = request.ToReqGetData();
            Assert.Equal("00:11:22:33:44:55", back.DeviceInformation.DeviceID);
            Assert.Equal("12", back.ApplicationRegistration.Node);
            Assert.Equal("login", back.Screen.ID);
            Assert.Equal("1", back.Screen.Type);
            Assert.Equal("user", back.ControlValueList.ID);
            ValueList[] lists = back.ControlValueList.ValueListList.ValueList;
            Assert.Equal(2, lists.Length);
            Assert.Equal("name", lists[0].ID);
            Assert.Equal(new[] { "alice" }, lists[0].Value);
            Assert.Equal("groups", lists[1].ID);
            Assert.Equal(new[] { "sales", "print" }, lists[1].Value);
        }

        [Fact]
        public void InputControlValidateRequest_WithoutValueList_SendsAnEmptyList()
        {
            ReqGetData source = new ReqGetData();
            source.ControlValueList = new ControlValueList { ID = "user" };

            ReqGetData back = new InputControlValidateRequest(source).ToReqGetData();

            Assert.Equal("user", back.ControlValueList.ID);
            Assert.NotNull(back.ControlValueList.ValueListList);
            Assert.Null(back.ControlValueList.ValueListList.ValueList);
        }

        [Fact]
        public void UserAuthenticateRequest_RoundTripKeepsCustomAuthenticationValues()
        {
            ReqAuthenticate source = new ReqAuthenticate();
            source.CustomAuthValue = new CustomValue { ID = "auth", ValueListList = new ValueListList() };
            source.CustomAuthValue.ValueListList.Add(Values("pin", "1234"));

            UserAuthenticateRequest request = new UserAuthenticateRequest(source);
            Assert.Equal("auth", request.AuthenticationScreen.ScreenID);
            Assert.Equal("1234", request.AuthenticationScreen.InputControlValues[0].Value);

            ReqAuthenticate back = request.ToReqAuthenticate();
            Assert.Equal("auth", back.CustomAuthValue.ID);
            Assert.Equal("pin", back.CustomAuthValue.ValueListList.ValueList[0].ID);
            Assert.Equal(new[] { "1234" }, back.CustomAuthValue.ValueListList.ValueList[0].Value);
            // No custom screen came in: a default, empty one goes back out.
            Assert.Null(back.CustomValue.ValueListList.ValueList);
        }

        [Fact]
        public void UserBiometricDataRegistrationRequest_WithEmptyBioDataType_ReadsTheRestOfTheDevice()
        {
            ReqAuthenticate source = new ReqAuthenticate();
            source.AuthenticationDevice = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.AuthenticationDevice { Product = "Card Reader X", CardType = "1", BioDataType = "" };

            UserBiometricDataRegistrationRequest request = new UserBiometricDataRegistrationRequest(source, DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType.AuthBrowser);

            Assert.Equal("Card Reader X", request.AuthenticationDevice.Product);
        }

        private static ResAuthenticate WithHomeDirectories(string scan, string print)
        {
            ResAuthenticate source = new ResAuthenticate();
            source.UserInformation = new UserInformation { HomeDirectories = new HomeDirectories { Scan = scan, Print = print } };
            return source;
        }

        [Fact]
        public void UserAuthenticateResponse_Parse_KeepsTheScanHomeDirectoryBesideThePrintOne()
        {
            UserAuthenticateResponse response = new UserAuthenticateResponse();
            response.Parse(WithHomeDirectories("\\\\files\\scan", "\\\\files\\print"));
            Assert.Equal("\\\\files\\scan", response.User.ScanToHomeDirectory);
            Assert.Equal("\\\\files\\print", response.User.PrintFromHomeDirectory);

            response.Parse(WithHomeDirectories("\\\\files\\scan2", null));
            Assert.Equal("\\\\files\\scan2", response.User.ScanToHomeDirectory);
        }

        [Fact]
        public void UserBiometricDataRegistrationResponse_Parse_KeepsTheScanHomeDirectoryBesideThePrintOne()
        {
            UserBiometricDataRegistrationResponse response = new UserBiometricDataRegistrationResponse(DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationType.AuthBrowser);
            response.Parse(WithHomeDirectories("\\\\files\\scan", "\\\\files\\print"));
            Assert.Equal("\\\\files\\scan", response.User.ScanToHomeDirectory);
            Assert.Equal("\\\\files\\print", response.User.PrintFromHomeDirectory);

            response.Parse(WithHomeDirectories("\\\\files\\scan2", null));
            Assert.Equal("\\\\files\\scan2", response.User.ScanToHomeDirectory);
        }

        [Fact]
        public void PanelDialogResponse_ScreenGoesOutAndComesBackAsDialog_OtherTypesClearIt()
        {
            PanelDialogResponse response = new PanelDialogResponse();
            response.Result = true;
            response.PanelDialog.ID = "confirm";

            ResGetScreen message = response.ToResGetScreen();
            Assert.Equal("On", message.Result.ResultInfo);
            Assert.Equal("confirm", message.Screen.ID);

            PanelDialogResponse parsed = new PanelDialogResponse();
            parsed.Parse(message);
            Assert.IsType<PanelDialog>(parsed.PanelDialog);
            Assert.Equal("confirm", parsed.PanelDialog.ID);

            message.Screen = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS.Screen { ID = "jobs", Type = ((int)PanelScreenType.JobStatus).ToString() };
            parsed.Parse(message);
            Assert.Null(parsed.PanelDialog);
        }
    }
}
