using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests;
using Xunit;

namespace Security.Tests.KmSequenceAuth
{
    public class BrowserAuthenticateTests
    {
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string Post(int port, string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                try
                {
                    return client.UploadString("http://127.0.0.1:" + port + "/", body);
                }
                catch (WebException e)
                {
                    if (e.Response == null)
                    {
                        return e.Status.ToString();
                    }
                    using (StreamReader r = new StreamReader(e.Response.GetResponseStream()))
                    {
                        return r.ReadToEnd();
                    }
                }
            }
        }

        [Theory]
        [InlineData("5", "1")]
        [InlineData("5", "0")]
        public void Browser_authenticate_brings_the_device_and_card_values_to_the_handler_and_its_user_back(string major, string minor)
        {
            int port = FreePort();
            string deviceId = null, node = null, cardUser = null, product = null;
            AuthBrowserServer server = new AuthBrowserServer { Ssl = false, Port = port, CertificateFilePath = "" };
            server.UserAuthenticate += (s, e) =>
            {
                deviceId = e.MacAddress;
                node = e.Request.MfpNode;
                cardUser = e.Request.UserCard == null ? null : e.Request.UserCard.UserName;
                product = e.Request.AuthenticationDevice.Product;
                e.Response.Result = true;
                e.Response.User.UserID = "id-" + cardUser;
                e.Response.User.UserName = cardUser;
            };
            server.StartService();
            try
            {
                string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>"
                    + "<m:DevReqExtAuthenticate xmlns:m=\"http://www.dradevio.com/service/ExtOpenAPI\">"
                    + "<ApplicationRegistration><Node>node-7</Node></ApplicationRegistration>"
                    + "<DeviceInformation><DeviceID>00:11:22:33:44:55</DeviceID></DeviceInformation>"
                    + "<AuthenticationDevice><Product>Card Reader X</Product><CardType>1</CardType></AuthenticationDevice>"
                    + "<ExtUserAttributeInfo><UserName>alice</UserName><EmployeeId>E42</EmployeeId></ExtUserAttributeInfo>"
                    + "<FunctionVersion><ApplicationType>7</ApplicationType><Major>" + major + "</Major><Minor>" + minor + "</Minor><Special></Special></FunctionVersion>"
                    + "</m:DevReqExtAuthenticate></SOAP-ENV:Body></SOAP-ENV:Envelope>";

                string answer = Post(port, body);

                Assert.Equal("00:11:22:33:44:55", deviceId);
                Assert.Equal("node-7", node);
                Assert.Equal("alice", cardUser);
                Assert.Equal("Card Reader X", product);
                Assert.Contains("DevResExtAuthenticate", answer);
                Assert.Contains("<ResultInfo>" + OAPConvert.ONOFF(true) + "</ResultInfo>", answer);
                Assert.Contains("<ID>id-alice</ID>", answer);
                Assert.DoesNotContain("<Code>129</Code>", answer);
            }
            finally
            {
                server.StopService();
            }
        }

        [Fact]
        public void Browser_authenticate_from_a_card_reader_with_an_empty_bio_data_type_still_reaches_the_handler()
        {
            int port = FreePort();
            string cardUser = null;
            AuthBrowserServer server = new AuthBrowserServer { Ssl = false, Port = port, CertificateFilePath = "" };
            server.UserAuthenticate += (s, e) =>
            {
                cardUser = e.Request.UserCard.UserName;
                e.Response.Result = true;
                e.Response.User.UserID = "id-" + cardUser;
            };
            server.StartService();
            try
            {
                string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>"
                    + "<m:DevReqExtAuthenticate xmlns:m=\"http://www.dradevio.com/service/ExtOpenAPI\">"
                    + "<DeviceInformation><DeviceID>00:11:22:33:44:55</DeviceID></DeviceInformation>"
                    + "<AuthenticationDevice><Product>Card Reader X</Product><CardType>1</CardType><BioDataType></BioDataType></AuthenticationDevice>"
                    + "<ExtUserAttributeInfo><UserName>bob</UserName></ExtUserAttributeInfo>"
                    + "<FunctionVersion><ApplicationType>7</ApplicationType><Major>5</Major><Minor>1</Minor><Special></Special></FunctionVersion>"
                    + "</m:DevReqExtAuthenticate></SOAP-ENV:Body></SOAP-ENV:Envelope>";

                string answer = Post(port, body);

                Assert.Equal("bob", cardUser);
                Assert.Contains("<ID>id-bob</ID>", answer);
            }
            finally
            {
                server.StopService();
            }
        }

        [Fact]
        public void Change_authentication_setting_after_an_administrator_login_sends_the_login_key()
        {
            int port = FreePort();
            string sentKey = "none";
            using (HttpListener device = new HttpListener())
            {
                device.Prefixes.Add("http://127.0.0.1:" + port + "/");
                device.Start();
                // The device gives a key at login and records the key the setting change carries.
                Task played = Task.Run(() =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        HttpListenerContext context = device.GetContext();
                        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                        string name = Regex.Match(body, "<(?:\\w+:)?AppReqExt(\\w+)").Groups[1].Value;
                        string extra = name == "Login" ? "<OperatorInfo><AuthKey>key-1</AuthKey></OperatorInfo>" : "";
                        if (name == "ChangeAuthenticationSetting")
                        {
                            sentKey = Regex.Match(body, "<(?:\\w+:)?AuthKey>([^<]*)<").Groups[1].Value;
                        }
                        byte[] answer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                            + "<AppResExt" + name + " xmlns=\"http://www.dradevio.com/service/ExtOpenAPI\">" + extra + "<Result><ResultInfo>1</ResultInfo></Result></AppResExt" + name + "></s:Body></s:Envelope>");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                LoginAdminRequest login = new LoginAdminRequest();
                ChangeAuthenticationSettingRequest change = new ChangeAuthenticationSettingRequest();
                LogoutAdminRequest logout = new LogoutAdminRequest();
                foreach (AuthAppRequest request in new AuthAppRequest[] { login, change, logout })
                {
                    request.ClientProtocol.Port = port;
                    request.ClientProtocol.Ssl = false;
                    request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.AuthBrowser;
                    request.ClientProtocol.FunctionVersion.Major = 5;
                    request.ClientProtocol.FunctionVersion.Minor = 1;
                }
                try
                {
                    Assert.True(login.Send("127.0.0.1", "admin"));
                    Assert.True(change.Send("127.0.0.1", "admin"));
                }
                finally
                {
                    logout.Send("127.0.0.1");
                }
                Assert.True(played.Wait(5000));
                Assert.Equal("key-1", sentKey);
            }
        }
    }
}
