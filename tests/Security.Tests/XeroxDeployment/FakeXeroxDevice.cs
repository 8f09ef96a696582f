using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Security.Tests.XeroxDeployment
{
    /// <summary>
    /// A device on 127.0.0.1 that answers HTTPS requests (SOAP web services, the /acct/ JBA
    /// endpoints, or web pages) through the test's handler and records every request.
    /// </summary>
    internal sealed class FakeXeroxDevice : IDisposable
    {
        public sealed class Request
        {
            public string Path;
            public string Body;
            public XDocument Soap;
            public XElement Operation => Soap?.Root?.Elements().First(e => e.Name.LocalName == "Body").Elements().FirstOrDefault();
            public XElement Security => Soap?.Root?.Elements().FirstOrDefault(e => e.Name.LocalName == "Header")?.Elements().FirstOrDefault(e => e.Name.LocalName == "Security");
        }

        /// <summary>A SOAP fault the handler throws to answer with.</summary>
        public sealed class Fault : Exception
        {
            public Fault(string message) : base(message) { }
        }

        /// <summary>Self-signed test certificate for CN=127.0.0.1 (PKCS#12, password "device"), made for these tests only.</summary>
        internal const string TestCertificatePfx =
            "MIIJSQIBAzCCCQ8GCSqGSIb3DQEHAaCCCQAEggj8MIII+DCCA68GCSqGSIb3DQEHBqCCA6AwggOcAgEAMIIDlQYJKoZIhvcNAQcB" +
            "MBwGCiqGSIb3DQEMAQMwDgQIr+cLyIoC5fACAggAgIIDaLhkYhapypGRQw+GBxIWzgooi/7hoLC7epP+5PO25iR9AZ6+BLuVfTsO" +
            "xCOMgJExy1foIuH5AKnz/B+sQ8bONBcx7xPfdYFOXb8HrXQaIEogVWwOrcvgJExjB19kmFsTBq2O5Ez9YEEc26NUKkI62D8h/MfU" +
            "xBGv6H7hUr2dGQIsyV62D+HlGV72UtvfitTG/yCkmngEjF95tDi/D+x3ny70wnaFeu3oXnhBd5m/dxVtR2ypQLUMjjeqhxs1+tEN" +
            "bTGtbd9jbwAk1fCbpOyGl0uaTIP/rkfjVeLgxc1guA8uN3zCiEHTo8fUXakzvg0AaUIa6np7gBr0jFIMejWM3oEGkvp/Bve9IsB+" +
            "oYT/wb6tmGAcoLYcQi51S2vZRvp/A6p0R6Ds3s6yTZik8xCed5FfHrTQpCLHtc7CYxaEmBV710kymT4bS8+US7KSzbzNJZpbjoum" +
            "q/eTWymBkpL8bJKd3CsxVvGon8Fap1EQ8jDL3ro/mUhDL0yO49NRa9avFOL09EzIovZUioxope37Nj3StfENydICOQ3WVYM8waCO" +
            "Gg4NG31HDT3NiU9BDYNEhxKhYi1qWXj76By9tKEqL5r8xtadXeWkPO2Zt5WWBmA2Cv3LMMkT9cKZM2kMu7PA/WFtjvFPkEf3hzGE" +
            "49V8eNH2Mm7Zh4rVo5waHpQB/DqEwKj3hf9dDyh1lK9VQrNFG+3fXJf1ND32ntZJFzLfMs4Qj4unmtqNW5QBPBVTJPYBAvBaYxs+" +
            "fAKIPFmLXaRIos6mZUJuBn5t2BAdNZdq1OG3HcPNS5NQ7Ooz+pwjK8hlPzqeBIZtEfRzqWQCS8O+XpZooDyrUN2kWH0NNdzp6lYJ" +
            "GQdPUx0s4vziiK4YSapCQSqSpu6ye6RV9fhiNfKeZP2RagMGZH/jJ3KTMdiTOQ8ENbFaMlDce1Xf99yrbKiRL7aRwUt/iSgFj8Wp" +
            "RVBeclmyxQFhbkrezLh0vn6RGhqzFy5fcSzHPh1Bj6DwY9/S/xN/ikZqJS3OBCebLa2iqjCguUSMU0vErLUCPMWPiu6p3DotGiFt" +
            "TIsCZ1eRIoPx5ezyiBX6kLYpsROP8RkTglUo6DPTZm/s+alyMnJEJE317Darg2b9uE96nZw6TnOctDBrLJ/Z3xGLD8t20kVGTUa7" +
            "Po8bqhfhMIIFQQYJKoZIhvcNAQcBoIIFMgSCBS4wggUqMIIFJgYLKoZIhvcNAQwKAQKgggTuMIIE6jAcBgoqhkiG9w0BDAEDMA4E" +
            "CFME7o1X5Sl2AgIIAASCBMhniKlRKmce/BYuIMFYKWLK2liSKkESkBsYja5b28fW0+qBbdk4ur0jLCsxJ2uYIy+jTfWAvrsND3tD" +
            "Pi+m2pe7VEjcBQwLP3nmV4/831e75ptGaoE5Dd5tTHJEB3jv5mT1RDfiq+XpZpGr/AM38fkrq9F6oZbSMiisOrgUbbCjHRF7OE9V" +
            "tH/teDM/ZgAk4f91LwvLnLH6+CPH/UFUDdMUQMMOTysfHYjtBDSGxQJecZXzyofNaDKWiP3TKWsDe63Wu2r6EzQY1oS7HFvUjrLT" +
            "F8IGJmk72jQpMXiRSTWaaPrWpWuTel/PmADdHGsu38LfCxy9tRyPtXwgmWsMg9+TaNt80tcoaGuI8H57+8t910+IU9tW8GIt/CHQ" +
            "E1xyDuBOrhAdNA1VIO5pDU1t3frMPSQ20TEQGQTyk6vkeO8tEMw4Ho9JWCJ08JcHwDzV93ucD+kKfg6mUC7NNT2yew0tJXo24yEW" +
            "qOkSpR3jHUKh8Ws5ptOmV2NSYSftT7ty4nzTnb5QPRTwHrNDAqn18t0LGOodCOhWwZxdXCeWheIK5RrY/n7ozqjATv8LvCtVDx0s" +
            "0CPX78Vped9F9W2zVBhTmv9b2oEyM16wmwNR2xrEENvZa0jugEHK5Ymj2BM0A4B/pkMJa8KRqzYw+cSAMQEwWENvV/0+K9uwM2z9" +
            "7NwqCyQnbSmywXnTddk1NND7KrRwK0t/lyHtWzSNurMs5UNQ1Rg8cU6Z1nTuYdcvfsopf8+V0snj1nuZu3w5U+xF/HNhWur8OSgo" +
            "AWryF4p9lLV9wlBqz+jRVWHdnKDNFqaqPcmpXcjcQo/xFKhIRSFKNTEVGms3gDJ7nAvCHCdJ+tFg2hXjZJQAj6543M4RBwgJHiR5" +
            "HSTnvg8CRazccz4qJC6ziMtFeQ5k++/tmbkyILv+406T3Ha6H2vbURKc2pWjLfXr4fRwSL0VmnVwk9877as9d4T2qP5AtuWDDuw4" +
            "2ZGv4XSfSTtjd5mefSRrbDXmQFxY7warIF4bmkJJzvjsdcDAf0plxaDMelB7kOCNC6mdMZCyGFRifq4FEdiRZFtgixWSSOL21qHU" +
            "OUbh0YsNJskIzYnLXYVgsjigiOD1ctIVQAgQF3A4ZgxOmno86OVhlcL+YV0KSJwcQdNezFvNIyGCsAV2Ni5hcapkToHWKTHGGh1A" +
            "YQl34z155Q0mdSSy5R61SO4P4UGuwezp3KEf9U8S1q6yqMS2tIwI3AGa2z9K4RUUIF3W2wwCepRNcR2s7ub9De0Lbxg7ZORPjeCi" +
            "wRPRVeRUK1i61ylxxs7CNhqwr4LtXB4kz3Q1Fkk9+/BISHdoac4iIf0t5HzMsvCSeIBl3AHJaCJmaOtFHiiFJoruPM4N8vR19CDB" +
            "oec0fgAL18YpAwfwZEhSogEFHMBJZQ5Mavx6rAA2lcDMQlnOaLX+aHei7JXtB8QiL7uMeC6RXChUUxOmeiJi6CU5G4w4f3lDPift" +
            "PSHYieA15S2zHb84xD/SWpRALpzoqm5UYP6jceIe1b2Pxg0G+EGgm5QxeOFLxSDXpQjBoBEcMjZpPiYdvJX+GPzRSdp4MwZGUttb" +
            "mFsQPJji/tNqRFt284DX0B166GyR2+nzw4Jt+CM8SeWr1JwPurVbikYxJTAjBgkqhkiG9w0BCRUxFgQUX6cU3TnS6aoo6EeWWmiA" +
            "XogoD6IwMTAhMAkGBSsOAwIaBQAEFLPJT9KmenY1pbfiGV8kqy4LjVPRBAjGXQkohcoBkgICCAA=";

        private readonly TcpListener _listener;
        private readonly X509Certificate2 _certificate;
        private readonly Func<Request, string> _handler;
        private readonly ServicePoint _servicePoint;
        public readonly List<Request> Requests = new List<Request>();

        /// <param name="handler">Gets the request; returns the SOAP body content (or the plain reply for /acct/), or throws <see cref="Fault"/>.</param>
        static FakeXeroxDevice()
        {
            // The test certificate is self-signed: requests to loopback accept it, others keep the
            // validation they had.
            var previous = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
                errors == SslPolicyErrors.None
                || (sender is HttpWebRequest request && request.RequestUri.IsLoopback)
                || (previous != null && previous(sender, cert, chain, errors));
        }

        public FakeXeroxDevice(Func<Request, string> handler)
        {
            _handler = handler;
            _certificate = new X509Certificate2(Convert.FromBase64String(TestCertificatePfx), "device", X509KeyStorageFlags.Exportable);
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            // Mono frees a service point idle for its MaxIdleTime (100 ms in these tests, TestRun), and a request that
            // took it just then waits out its timeout unsent: the device's never idles out while it runs (no
            // connection stays open: each answer closes it).
            _servicePoint = ServicePointManager.FindServicePoint(new Uri("https://127.0.0.1:" + Port + "/"));
            _servicePoint.MaxIdleTime = Timeout.Infinite;
            Task.Run(AcceptLoop);
        }

        public int Port { get; }

        public List<Request> Calls(string operation)
        {
            lock (Requests)
                return Requests.FindAll(r => r.Operation?.Name.LocalName == operation);
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var ssl = new SslStream(client.GetStream(), false))
            {
                try
                {
                    ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
                    var head = ReadHead(ssl);
                    var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (var line in lines.Skip(1))
                    {
                        var colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    if (headers.TryGetValue("Expect", out var expect) && expect.StartsWith("100", StringComparison.Ordinal))
                        Write(ssl, "HTTP/1.1 100 Continue\r\n\r\n");
                    var length = headers.TryGetValue("Content-Length", out var l) ? int.Parse(l) : 0;
                    var body = new byte[length];
                    for (var read = 0; read < length;) read += ssl.Read(body, read, length - read);

                    var request = new Request { Path = lines[0].Split(' ')[1], Body = Encoding.UTF8.GetString(body) };
                    if (request.Body.TrimStart().StartsWith("<", StringComparison.Ordinal)) request.Soap = XDocument.Parse(request.Body);
                    lock (Requests) Requests.Add(request);

                    if (request.Soap == null)
                    {
                        var reply = _handler(request) ?? string.Empty;
                        Reply(ssl, 200, reply.StartsWith("<html", StringComparison.Ordinal) ? "text/html" : "application/xrx-acct-data", reply);
                        return;
                    }
                    var soapNs = request.Soap.Root.Name.NamespaceName;
                    var contentType = soapNs.Contains("2003") ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8";
                    try
                    {
                        Reply(ssl, 200, contentType, Envelope(soapNs, _handler(request) ?? string.Empty));
                    }
                    catch (Fault fault)
                    {
                        var content = soapNs.Contains("2003")
                            ? "<s:Fault><s:Code><s:Value>s:Sender</s:Value></s:Code><s:Reason><s:Text xml:lang=\"en\">" + fault.Message + "</s:Text></s:Reason></s:Fault>"
                            : "<s:Fault><faultcode>s:Client</faultcode><faultstring>" + fault.Message + "</faultstring></s:Fault>";
                        Reply(ssl, 500, contentType, Envelope(soapNs, content));
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private static string Envelope(string soapNs, string content) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"" + soapNs + "\"><s:Body>" + content + "</s:Body></s:Envelope>";

        private static string ReadHead(Stream stream)
        {
            var buffer = new List<byte>();
            while (buffer.Count < 4 || !(buffer[buffer.Count - 4] == '\r' && buffer[buffer.Count - 3] == '\n' && buffer[buffer.Count - 2] == '\r' && buffer[buffer.Count - 1] == '\n'))
            {
                var b = stream.ReadByte();
                if (b < 0) throw new EndOfStreamException();
                buffer.Add((byte)b);
            }
            return Encoding.ASCII.GetString(buffer.ToArray());
        }

        private static void Reply(Stream stream, int status, string contentType, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            Write(stream, "HTTP/1.1 " + status + (status == 200 ? " OK" : " Internal Server Error") + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static void Write(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public void Dispose()
        {
            _listener.Stop();
            _servicePoint.MaxIdleTime = ServicePointManager.MaxServicePointIdleTime;
        }
    }
}
