using System.IO;
using System.Net;
using System.Net.Sockets;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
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
    }
}
