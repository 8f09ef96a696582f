using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;
using DRADEVIO.OpenAPISDK.BaseLayer.Discovery;
using DRADEVIO.OpenAPISDK.BaseLayer.DevRequest;
using Xunit;

namespace Security.Tests.KmSdk
{
    public class DataModelAndDiscoveryTests
    {
        [Fact]
        public void Function_versions_match_only_when_type_major_minor_and_special_all_match()
        {
            FunctionVersion v = new FunctionVersion(2, 1, 0, "0");

            Assert.True(v.Equals(new FunctionVersion(2, 1, 0, "0")));
            Assert.False(v.Equals(new FunctionVersion(3, 1, 0, "0")));
            Assert.False(v.Equals(new FunctionVersion(2, 1, 1, "0")));
            Assert.False(v.Equals(new FunctionVersion(2, 1, 0, null)));
            Assert.Equal("ApplicationType=2, Version=1-0, Special=0", v.ToStringFull());
        }

        [Fact]
        public void Callback_argument_message_text_round_trips_through_the_document()
        {
            DevReqCallbackArg arg = new DevReqCallbackArg();
            arg.OpenAPIMessageString = "<m:DevReqExtAuthenticate xmlns:m=\"urn:x\"> <A>1</A></m:DevReqExtAuthenticate>";

            Assert.Equal("DevReqExtAuthenticate", arg.OpenAPIMessage.DocumentElement.LocalName);
            Assert.Equal("<m:DevReqExtAuthenticate xmlns:m=\"urn:x\"> <A>1</A></m:DevReqExtAuthenticate>", arg.OpenAPIMessageString);
            arg.OpenAPIMessageString = null;
            Assert.Null(arg.OpenAPIMessage);
        }

        [Fact]
        public void Search_replies_give_header_values_and_the_mac_address_from_the_usn()
        {
            string reply = "HTTP/1.1 200 OK\r\nLOCATION: http://10.0.0.5:50001/OpenAPI/DeviceDescription\r\nUSN: uuid:00112233-4455-6677-8899-0A1B2C3D4E5F::urn:x\r\n\r\n";

            Assert.Equal("http://10.0.0.5:50001/OpenAPI/DeviceDescription", HttpMethods.GetTagValue("LOCATION", reply));
            Assert.Null(HttpMethods.GetTagValue("ST", reply));
            Assert.Equal("0A.1B.2C.3D.4E.5F", HttpMethods.UsnToMacAddress(HttpMethods.GetTagValue("USN", reply)));
            Assert.Equal("00.11.22.33.44.55", HttpMethods.UsnToMacAddress("uuid:001122334455-ABCD::x"));
            Assert.Null(HttpMethods.UsnToMacAddress("not-a-usn"));
        }

        [Fact]
        public void The_description_comes_from_a_self_signed_device_over_https_without_trusting_every_server()
        {
            var certificate = new X509Certificate2(System.Convert.FromBase64String(Security.Tests.XeroxDeployment.FakeXeroxDevice.TestCertificatePfx), "device", X509KeyStorageFlags.Exportable);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The device answers one description request over TLS with its self-signed certificate.
            var device = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var ssl = new SslStream(client.GetStream(), false))
                {
                    ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                    var reader = new StreamReader(ssl, Encoding.ASCII);
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nContent-Length: 20\r\nConnection: close\r\n\r\n<DeviceDescription/>");
                    ssl.Write(answer, 0, answer.Length);
                }
            });
            var previous = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = null;
            try
            {
                var url = "https://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/OpenAPI/DeviceDescription";
                Assert.Equal("DeviceDescription", DeviceDescription.GetDeviceCapabilityByHttp(url, 10000).DocumentElement.Name);
                Assert.Null(ServicePointManager.ServerCertificateValidationCallback);
                device.Wait(10000);
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = previous;
                listener.Stop();
            }
        }
    }
}
