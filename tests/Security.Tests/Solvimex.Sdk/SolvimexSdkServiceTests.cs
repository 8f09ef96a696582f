using System;
using System.Linq;
using System.Xml.Linq;
using Solvimex.Sdk.Implementation;
using Xunit;

namespace Security.Tests.SolvimexSdk
{
    public class SolvimexSdkServiceTests
    {
        private static readonly XNamespace Ns = OmTestDevice.Ns;

        [Fact]
        public void AdminCall_LogsInWithTheAdminAccount_SendsTheTokenAndLogsOutEvenWhenTheDeviceRefuses()
        {
            using (var device = new OmTestDevice())
            {
                device.On("selectScreen", body => OmTestDevice.Result("selectScreen", "OperationFailed"));
                var sdk = new SolvimexSdkService { _client = device.Client };

                var ex = Assert.ThrowsAny<Exception>(() => sdk.NavigateToScreen("Menu", "admin", "secret"));

                Assert.StartsWith("Navigation to printer screen was unsuccessful", ex.Message);
                var calls = device.Calls;
                Assert.Equal(new[] { "login", "selectScreen", "logout" }, calls.Select(c => c.Operation));
                var login = calls[0].Body.Element(Ns + "Authentication");
                Assert.Equal("admin", login.Element(Ns + "LoginName").Value);
                Assert.Equal("secret", login.Element(Ns + "Password").Value);
                Assert.Null(calls[0].Token);
                Assert.Equal("Menu", calls[1].Body.Element(Ns + "ScreenType").Value);
                Assert.Equal("token-1", calls[1].Token);
                Assert.Equal("token-1", calls[2].Token);
            }
        }
    

        [Fact]
        public void AdminCall_WhenTheLoginFails_SendsNoLogout()
        {
            using (var device = new OmTestDevice())
            {
                device.On("login", body => null);
                var sdk = new SolvimexSdkService { _client = device.Client };

                Assert.ThrowsAny<Exception>(() => sdk.GetSerialNumber("admin", "wrong"));

                Assert.Equal(new[] { "login" }, device.Calls.Select(c => c.Operation));
            }
        }

        [Fact]
        public void AddButton_UpdatesTheButtonWithThatName_OrAddsOneAfterTheLastButtonId()
        {
            using (var device = new OmTestDevice())
            {
                device.On("getHomeButton", body => new XElement(Ns + "getHomeButtonResponse",
                    new XElement(Ns + "HomeButtonList",
                        UrlButton(3, "Copy", "http://copy/"),
                        UrlButton(7, "Secure Print", "http://old/"))));
                var sdk = new SolvimexSdkService { _client = device.Client };

                sdk.AddButton("admin", "secret", "Home", 5, "Secure Print", "SP", "http://new/");
                sdk.AddButton("admin", "secret", "Home", 5, "Scan", "SC", "http://scan/");

                var sets = device.Calls.Where(c => c.Operation == "setHomeButton").Select(c => c.Body).ToList();
                Assert.Equal(2, sets.Count);
                var updated = sets[0].Element(Ns + "HomeButtonList").Elements().Single();
                Assert.Equal("7", updated.Element(Ns + "ButtonID").Value);
                Assert.Equal("http://new/", updated.Element(Ns + "URL").Value);
                Assert.Equal("5", updated.Element(Ns + "IconID").Value);
                var added = sets[1].Element(Ns + "HomeButtonList").Elements().Single();
                Assert.Equal("uRLHomeButtonType", added.Attribute(OmTestDevice.Xsi + "type").Value.Split(':').Last());
                Assert.Equal("8", added.Element(Ns + "ButtonID").Value);
                Assert.Equal("Scan", added.Element(Ns + "Name1").Value);
                Assert.Equal("SC", added.Element(Ns + "Name2").Value);
                Assert.Equal("5", added.Element(Ns + "IconID").Value);
                Assert.Equal("false", added.Element(Ns + "EWBWarning").Value);
                Assert.All(sets, s => Assert.Equal("Home", s.Element(Ns + "Target").Value));
            }
        }

        [Fact]
        public void AddButtonIcon_UploadsOnlyAnIconNotYetOnTheDevice_AndReturnsTheStoredEntry()
        {
            using (var device = new OmTestDevice())
            {
                var files = new[] { ("logo", 1) }.ToList();
                device.On("getHomeScreenFileList", body => new XElement(Ns + "getHomeScreenFileListResponse",
                    new XElement(Ns + "FileList", files.Select(f => new XElement(Ns + "imageFileType",
                        new XElement(Ns + "ImageID", f.Item2), new XElement(Ns + "FileName", f.Item1))))));
                device.On("importHomeScreenFile", body =>
                {
                    files.Add((body.Element(Ns + "FileName").Value.Replace(".png", string.Empty), 9));
                    return OmTestDevice.Result("importHomeScreenFile");
                });
                var sdk = new SolvimexSdkService { _client = device.Client };

                var existing = sdk.AddButtonIcon("admin", "secret", "logo", new byte[] { 1 });
                var added = sdk.AddButtonIcon("admin", "secret", "sp", new byte[] { 1, 2, 3 });

                Assert.Equal(1, existing.ImageID);
                Assert.Equal(9, added.ImageID);
                var import = device.Calls.Single(c => c.Operation == "importHomeScreenFile").Body;
                Assert.Equal("sp.png", import.Element(Ns + "FileName").Value);
                Assert.Equal("icon", import.Element(Ns + "ImageType").Value);
                Assert.Equal(Convert.ToBase64String(new byte[] { 1, 2, 3 }), import.Element(Ns + "Data").Value);
            }
        }

        private static XElement UrlButton(int id, string name, string url) =>
            new XElement(Ns + "abstractHomeButtonType",
                new XAttribute(XNamespace.Xmlns + "d", Ns), new XAttribute(OmTestDevice.Xsi + "type", "d:uRLHomeButtonType"),
                new XElement(Ns + "ButtonID", id), new XElement(Ns + "IconID", 1), new XElement(Ns + "Name1", name), new XElement(Ns + "URL", url));
    }
}
