using System.IO;
using System.Net;
using System.Net.Sockets;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using Xunit;

namespace Security.Tests.KmSequenceAuth
{
    public class ServerTests
    {
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // A device message as the receive layer reads it: a SOAP body whose element names the
        // message and carries the function version (browser authentication is application type 7).
        private static string Post(int port, string name, string major, string minor)
        {
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>"
                + "<m:" + name + " xmlns:m=\"http://www.dradevio.com/service/ExtOpenAPI\"><FunctionVersion><ApplicationType>7</ApplicationType><Major>" + major
                + "</Major><Minor>" + minor + "</Minor><Special></Special></FunctionVersion></m:" + name + "></SOAP-ENV:Body></SOAP-ENV:Envelope>";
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

        // The success result as the device-response wrappers write it.
        private static readonly string Accepted = "<ResultInfo>" + OAPConvert.ONOFF(true) + "</ResultInfo>";

        [Fact]
        public void Browser_server_raises_its_events_for_every_served_version_and_answers_until_stopped()
        {
            int port = FreePort();
            int seen = 0;
            string from = null;
            AuthBrowserServer server = new AuthBrowserServer { Ssl = false, Port = port, CertificateFilePath = "" };
            server.DeviceConnectConfirm += (s, e) =>
            {
                seen++;
                from = e.IPAddress;
                e.Response.Result = true;
            };
            server.StartService();
            try
            {
                Assert.True(server.IsStarted);

                string answer = Post(port, "DevReqExtConfirmConnect", "5", "0");
                Assert.Contains("DevResExtConfirmConnect", answer);
                Assert.Contains(Accepted, answer);
                Assert.Contains("<Major>5</Major><Minor>0</Minor>", answer);
                Assert.Equal("127.0.0.1", from);

                // Another served version reaches the same event through its own receiver.
                string older = Post(port, "DevReqExtConfirmConnect", "4", "11");
                Assert.Contains(Accepted, older);
                Assert.Contains("<Major>4</Major><Minor>11</Minor>", older);
                Assert.Equal(2, seen);
            }
            finally
            {
                server.StopService();
            }

            Assert.False(server.IsStarted);
            Assert.DoesNotContain(Accepted, Post(port, "DevReqExtConfirmConnect", "5", "0"));
            Assert.Equal(2, seen);
        }

        [Fact]
        public void Requests_without_a_subscribed_event_are_answered_with_the_not_registered_nack()
        {
            int port = FreePort();
            AuthBrowserServer server = new AuthBrowserServer { Ssl = false, Port = port, CertificateFilePath = "" };
            server.StartService();
            try
            {
                string authenticate = Post(port, "DevReqExtAuthenticate", "5", "0");
                Assert.Contains("DevResExtAuthenticate", authenticate);
                Assert.Contains("<ResultInfo>2</ResultInfo>", authenticate);
                Assert.Contains("<Code>130</Code>", authenticate);
                Assert.Contains("The event handler is not registered.\\:UserAuthenticateWithBrowser event", authenticate);

                string limitation = Post(port, "DevReqExtGetFunctionLimitation", "5", "0");
                Assert.Contains("<Code>130</Code>", limitation);
                Assert.Contains("The event handler is not registered.\\:FunctionLimitationRequest event", limitation);
            }
            finally
            {
                server.StopService();
            }
        }
    }
}
