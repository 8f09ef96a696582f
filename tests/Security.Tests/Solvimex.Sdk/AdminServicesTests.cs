using System;
using System.Linq;
using System.Xml.Linq;
using Solvimex.Sdk.Implementation;
using Solvimex.Sdk.OmService;
using Xunit;

namespace Security.Tests.SolvimexSdk
{
    public class AdminServicesTests
    {
        private static readonly XNamespace Ns = OmTestDevice.Ns;
        private static readonly sessionTokenType Token = new sessionTokenType { Token = "t" };

        private static Func<XElement, XElement> EwbSetting(params (int Id, string Name, string Address)[] urls) =>
            body => new XElement(Ns + "getApplicationEnvironmentSettingResponse",
                new XElement(Ns + "ApplicationEnvironmentSetting",
                    new XAttribute(XNamespace.Xmlns + "d", Ns), new XAttribute(OmTestDevice.Xsi + "type", "d:eWBEnvironmentSettingType"),
                    new XElement(Ns + "URLList", urls.Select(u => new XElement(Ns + "uRLSettingType",
                        new XElement(Ns + "ID", u.Id), new XElement(Ns + "Name", u.Name), new XElement(Ns + "Address", u.Address)))),
                    new XElement(Ns + "MDS", new XElement(Ns + "BootUpURL", "http://boot/"))));

        private static XElement[] SentUrls(OmTestDevice device) =>
            device.Calls.Last(c => c.Operation == "setApplicationEnvironmentSetting").Body
                .Element(Ns + "ApplicationEnvironmentSetting").Element(Ns + "URLList").Elements().ToArray();

        [Fact]
        public void AddUrl_AppendsANewEntryAfterTheLastId_OrUpdatesTheAddressOfTheNamedOne()
        {
            using (var device = new OmTestDevice())
            {
                device.On("getApplicationEnvironmentSetting", EwbSetting((1, "A", "http://a/"), (5, "B", "http://b/")));
                var service = new RegistrationService();

                var added = service.AddUrl(device.Client, Token, "SiteService", "http://site/");

                Assert.Equal(6, added.ID);
                var urls = SentUrls(device);
                Assert.Equal(new[] { "A", "B", "SiteService" }, urls.Select(u => u.Element(Ns + "Name").Value));
                Assert.Equal("6", urls[2].Element(Ns + "ID").Value);
                Assert.Equal("http://site/", urls[2].Element(Ns + "Address").Value);

                var existing = service.AddUrl(device.Client, Token, "B", "http://b2/");

                Assert.Equal("http://b/", existing.Address);
                urls = SentUrls(device);
                Assert.Equal(new[] { "http://a/", "http://b2/" }, urls.Select(u => u.Element(Ns + "Address").Value));
                Assert.All(device.Calls, c => Assert.Equal("t", c.Token));
            }
        }

        [Fact]
        public void UrlChecks_FollowTheEnvironmentSettingOnTheDevice()
        {
            using (var device = new OmTestDevice())
            {
                device.On("getApplicationEnvironmentSetting", EwbSetting((1, "A", "http://a/"), (2, "Empty", "")));
                var service = new RegistrationService();

                Assert.True(service.IsUrlRegistered(device.Client, Token, "A"));
                Assert.False(service.IsUrlRegistered(device.Client, Token, "Empty"));
                Assert.False(service.UpdateUrl(device.Client, Token, "Missing", "http://x/"));
                Assert.DoesNotContain(device.Calls, c => c.Operation == "setApplicationEnvironmentSetting");
                Assert.Equal("http://boot/", service.GetBootupUrl(device.Client, Token));

                device.On("setApplicationEnvironmentSetting", body => OmTestDevice.Result("setApplicationEnvironmentSetting", "OperationFailed"));
                Assert.False(service.SetBootupUrl(device.Client, Token, "http://new-boot/"));
                var sent = device.Calls.Last().Body.Element(Ns + "ApplicationEnvironmentSetting");
                Assert.Equal("http://new-boot/", sent.Element(Ns + "MDS").Element(Ns + "BootUpURL").Value);
                Assert.All(device.Calls.Where(c => c.Operation == "getApplicationEnvironmentSetting"),
                    c => Assert.Equal("EWB", c.Body.Element(Ns + "ApplicationName").Value));
            }
        }

        [Fact]
        public void UpdateButton_WithoutAnIconId_UsesTheFirstIconOnTheDevice()
        {
            using (var device = new OmTestDevice())
            {
                device.On("getHomeScreenFileList", body => new XElement(Ns + "getHomeScreenFileListResponse",
                    new XElement(Ns + "FileList",
                        new XElement(Ns + "imageFileType", new XElement(Ns + "ImageID", 4), new XElement(Ns + "FileName", "a.png")),
                        new XElement(Ns + "imageFileType", new XElement(Ns + "ImageID", 9), new XElement(Ns + "FileName", "b.png")))));
                var button = new uRLHomeButtonType { ButtonID = 2, IconID = 1, IconIDSpecified = true, Name1 = "SP", URL = "http://old/" };

                Assert.True(new RegistrationService().UpdateButton(device.Client, Token, "Home", button, "http://new/"));

                var sent = device.Calls.Last().Body.Element(Ns + "HomeButtonList").Elements().Single();
                Assert.Equal("4", sent.Element(Ns + "IconID").Value);
                Assert.Equal("http://new/", sent.Element(Ns + "URL").Value);
                Assert.Equal("icon", device.Calls.First().Body.Element(Ns + "ImageType").Value);
            }
        }

        [Fact]
        public void SubscribeUserEvent_SendsEventsAndReceivers_AndAfterAFaultUnsubscribesAndTriesOnce_More()
        {
            using (var device = new OmTestDevice())
            {
                var attempts = 0;
                device.On("subscribeUserEvent", body => ++attempts == 1 ? null : OmTestDevice.Result("subscribeUserEvent"));
                var service = new SubscriptionService();

                service.SubscribeUserEvent(device.Client, Token, new[] { userEventNameType.CardReading }, new[] { "http://127.0.0.1/solvimex/EventReceiver?assetId=1" });

                Assert.Equal(new[] { "subscribeUserEvent", "unsubscribeUserEvent", "subscribeUserEvent" }, device.Calls.Select(c => c.Operation));
                var subscribe = device.Calls[2].Body;
                Assert.Equal("CardReading", subscribe.Element(Ns + "EventNameList").Value);
                Assert.Equal("http://127.0.0.1/solvimex/EventReceiver?assetId=1", subscribe.Element(Ns + "SubscriptionInfo").Element(Ns + "AddressList").Value);
                var unsubscribe = device.Calls[1].Body;
                Assert.Equal("CardReading", unsubscribe.Element(Ns + "EventNameList").Value);
                Assert.Equal("http://127.0.0.1/solvimex/EventReceiver?assetId=1", unsubscribe.Element(Ns + "AddressList").Value);
            }
        }

        [Fact]
        public void LogEventSubscription_ThatTheDeviceRefuses_Throws()
        {
            using (var device = new OmTestDevice())
            {
                device.On("subscribeLogEvent", body => OmTestDevice.Result("subscribeLogEvent", "OperationFailed"));
                device.On("unsubscribeLogEvent", body => OmTestDevice.Result("unsubscribeLogEvent", "OperationFailed"));
                var service = new SubscriptionService();

                var subscribe = Assert.ThrowsAny<Exception>(() => service.SubscribeLogEvent(device.Client, Token, new[] { "JobLog" }, new[] { "http://r/" }));
                var unsubscribe = Assert.ThrowsAny<Exception>(() => service.UnSubscribeLogEvent(device.Client, Token, new[] { "JobLog" }, new[] { "http://r/" }));

                Assert.StartsWith("Log event subscription was unsuccessful", subscribe.Message);
                Assert.StartsWith("Log event unsubscription was unsuccessful", unsubscribe.Message);
                Assert.Equal(new[] { "subscribeLogEvent", "unsubscribeLogEvent" }, device.Calls.Select(c => c.Operation));
            }
        }

        [Fact]
        public void SubscriptionAddresses_AreCollectedAcrossAllSubscriptions()
        {
            using (var device = new OmTestDevice())
            {
                device.On("getAllUserEventSubscriptionInfo", body => new XElement(Ns + "getAllUserEventSubscriptionInfoResponse",
                    Info("http://a/", "http://b/"), Info("http://a/")));

                var addresses = new SubscriptionService().GetAllUserEventSubscriptionAddresses(device.Client, Token);

                Assert.Equal(new[] { "http://a/", "http://b/", "http://a/" }, addresses);
            }

            XElement Info(params string[] addresses) => new XElement(Ns + "Item",
                new XElement(Ns + "SubscriptionInfo", new XElement(Ns + "AddressList", addresses.Select(a => new XElement(Ns + "Address", a)))));
        }

        [Fact]
        public void OdcaSupportVersion_IsWrittenAsV5WithSsl_AndTheVersionIsReadFromTheOdcaSetting()
        {
            using (var device = new OmTestDevice())
            {
                var serviceNs = (XNamespace)typeof(abstractNetworkServiceType).GetCustomAttributes(typeof(System.Xml.Serialization.XmlTypeAttribute), false)
                    .Cast<System.Xml.Serialization.XmlTypeAttribute>().Single().Namespace;
                device.On("getNetworkSetting", body => new XElement(Ns + "getNetworkSettingResponse",
                    new XElement(Ns + "Item",
                        new XAttribute(XNamespace.Xmlns + "d", Ns), new XAttribute(OmTestDevice.Xsi + "type", "d:oDCAServiceType"),
                        new XElement(serviceNs + "Enable", true), new XElement(Ns + "SupportVersion", "V5.0"), new XElement(Ns + "ODCAVersion", "5.2"))));
                var sdk = new SolvimexSdkService { _client = device.Client };

                sdk.SetSupportVersion("admin", "secret");
                var version = sdk.GetOdcaVersion("admin", "secret");

                Assert.Equal("5.2", version);
                var set = device.Calls.Single(c => c.Operation == "setNetworkSetting").Body.Elements().Single();
                Assert.Equal("oDCAServiceType", set.Attribute(OmTestDevice.Xsi + "type").Value.Split(':').Last());
                Assert.Equal("V5.0", set.Element(Ns + "SupportVersion").Value);
                Assert.Equal("true", set.Element(Ns + "EnableSSLPort").Value);
                Assert.Equal("ODCA", device.Calls.Single(c => c.Operation == "getNetworkSetting").Body.Element(Ns + "NameList").Value);
            }
        }

        [Fact]
        public void ImportCertificate_SendsTheEncodeTypeForCaCertificates_AndAPasswordOtherwise()
        {
            using (var device = new OmTestDevice())
            {
                var service = new CertificateManagementService();

                service.ImportCertificate(device.Client, Token, "CACert", "PEM", "ca.pem", new byte[] { 7 });
                service.ImportCertificate(device.Client, Token, "DeviceCert", "p@ss", "dev.pfx", new byte[] { 8 });

                var imports = device.Calls.Select(c => c.Body).ToList();
                Assert.Equal("PEM", imports[0].Element(Ns + "EncodeType").Value);
                Assert.Null(imports[0].Element(Ns + "Password"));
                Assert.Equal("ca.pem", imports[0].Element(Ns + "FileName").Value);
                Assert.Equal("p@ss", imports[1].Element(Ns + "Password").Value);
                Assert.Null(imports[1].Element(Ns + "EncodeType"));
                Assert.Equal("DeviceCert", imports[1].Element(Ns + "CertType").Value);
                Assert.Equal(Convert.ToBase64String(new byte[] { 8 }), imports[1].Element(Ns + "Data").Value);
            }
        }

        [Fact]
        public void CertificateChanges_ThatTheDeviceRefuses_Throw()
        {
            using (var device = new OmTestDevice())
            {
                device.On("importCertificate", body => OmTestDevice.Result("importCertificate", "OperationFailed"));
                device.On("deleteCertificate", body => OmTestDevice.Result("deleteCertificate", "OperationFailed"));
                device.On("getCertificateSetting", body => new XElement(Ns + "getCertificateSettingResponse",
                    new XElement(Ns + "CertificateSetting", new XElement(Ns + "CACertList", new XElement(Ns + "FileName", "ca1"), new XElement(Ns + "FileName", "ca2")))));
                var service = new CertificateManagementService();

                var import = Assert.ThrowsAny<Exception>(() => service.ImportCertificate(device.Client, Token, "CACert", "PEM", "ca.pem", new byte[] { 7 }));
                var delete = Assert.ThrowsAny<Exception>(() => service.DeleteCertificate(device.Client, Token, "CACert", "ca.pem"));

                Assert.StartsWith("Importing certificate was unsuccessful", import.Message);
                Assert.StartsWith("Deleting certificate was unsuccessful", delete.Message);
                Assert.Equal(new[] { "ca1", "ca2" }, service.GetCaCertificatesOnDevice(device.Client, Token));
            }
        }

        [Fact]
        public void SetMdsMode_WritesOnlyAChange_WithCloudOffAndDisplayVisualizationOn()
        {
            using (var device = new OmTestDevice())
            {
                device.On("getMDSSetting", body => new XElement(Ns + "getMDSSettingResponse", new XElement(Ns + "MDSSetting", new XElement(Ns + "Enable", false))));
                var service = new MdsAuthService();

                service.SetMdsMode(device.Client, Token, false);
                service.SetMdsMode(device.Client, Token, true);

                Assert.Equal(new[] { "getMDSSetting", "getMDSSetting", "setMDSSetting" }, device.Calls.Select(c => c.Operation));
                var setting = device.Calls.Last().Body.Element(Ns + "MDSSetting");
                Assert.Equal("true", setting.Element(Ns + "Enable").Value);
                Assert.Equal("false", setting.Element(Ns + "EnableCloud").Value);
                Assert.Equal("true", setting.Element(Ns + "EnableDisplayVisualization").Value);
            }
        }

        [Fact]
        public void MdsLogin_SendsTheUserWithoutAToken_AndARefusalThrows()
        {
            using (var device = new OmTestDevice())
            {
                device.On("loginMDS", body => new XElement(Ns + "loginMDSResponse", new XElement(Ns + "Response", new XElement(Ns + "Result", "OperationFailed"))));
                var service = new MdsAuthService();

                var ex = Assert.ThrowsAny<Exception>(() => service.MdsLogin(device.Client, "jdoe", new[] { "Print", "Scan" }));

                Assert.StartsWith("Device login was unsuccessful", ex.Message);
                var call = device.Calls.Single();
                Assert.Null(call.Token);
                var user = call.Body.Element(Ns + "MDSUserInfo");
                Assert.Equal("jdoe", user.Element(Ns + "Name").Value);
                Assert.Equal(new[] { "Print", "Scan" }, user.Element(Ns + "PermissionList").Elements().Select(e => e.Value));
            }
        }
    }
}
