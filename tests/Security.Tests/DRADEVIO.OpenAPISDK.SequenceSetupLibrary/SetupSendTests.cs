using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
using Xunit;

namespace Security.Tests.KmSetup
{
    public class SetupSendTests
    {
        private const string Soap = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>{0}</s:Body></s:Envelope>";

        private static string Value(XDocument message, string name) =>
            message.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();

        [Fact]
        public void Admin_login_reaches_the_device_and_reports_its_ack_or_its_nack()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (var device = new HttpListener())
            {
                device.Prefixes.Add("http://127.0.0.1:" + port + "/");
                device.Start();
                // The device accepts the password "secret" and refuses any other.
                var played = Task.Run(() =>
                {
                    var seen = new XDocument[2];
                    for (var i = 0; i < seen.Length; i++)
                    {
                        var context = device.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            seen[i] = XDocument.Parse(reader.ReadToEnd());
                        }
                        var accepted = Value(seen[i], "UserPassword") == "secret";
                        var answer = string.Format(Soap, "<AppResExtLogin xmlns=\"http://www.dradevio.com/service/ExtOpenAPI\"><Result>"
                            + (accepted ? "<ResultInfo>1</ResultInfo></Result><OperatorInfo><AuthKey>key-1</AuthKey></OperatorInfo>"
                                        : "<ResultInfo>2</ResultInfo><ErrorInfo><Code>AuthenticationError</Code><Description>fail login</Description></ErrorInfo></Result>")
                            + "</AppResExtLogin>");
                        var bytes = Encoding.UTF8.GetBytes(answer);
                        context.Response.ContentType = "text/xml; charset=utf-8";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                    return seen;
                });

                var login = new LoginAdminRequest();
                login.ClientProtocol.Port = port;
                Assert.True(login.Send("127.0.0.1", "secret"));
                Assert.False(login.HasNackError);

                var refused = new LoginAdminRequest();
                refused.ClientProtocol.Port = port;
                Assert.False(refused.Send("127.0.0.1", "wrong"));
                Assert.True(refused.HasNackError);
                Assert.Equal("AuthenticationError", refused.NackError.ErrorCode);
                Assert.Equal("fail login", refused.NackError.Description);

                Assert.True(played.Wait(10000));
                var sent = played.Result[0];
                Assert.Equal("AppReqExtLogin", sent.Descendants().First(e => e.Name.LocalName.StartsWith("AppReqExt")).Name.LocalName);
                Assert.Equal("Admin", Value(sent, "UserName"));
                Assert.Equal("secret", Value(sent, "UserPassword"));
            }
        }
    }
}
