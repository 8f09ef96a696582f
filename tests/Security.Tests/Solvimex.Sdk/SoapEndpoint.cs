using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Security.Tests.SolvimexSdk
{
    /// <summary>
    /// A SOAP endpoint on 127.0.0.1 that records each request and answers with the body the test's handler builds
    /// from it (null from the handler means "answer with a fault").
    /// </summary>
    internal sealed class SoapEndpoint : IDisposable
    {
        public static readonly XNamespace Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<XElement, XElement> _handler;
        private readonly Thread _thread;

        public SoapEndpoint(Func<XElement, XElement> handler)
        {
            _handler = handler;
            var port = FreePort();
            Url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public string Url { get; }

        /// <summary>Each request envelope, in order.</summary>
        public List<XDocument> Requests { get; } = new List<XDocument>();

        /// <summary>Subcode a fault answer carries (SOAP 1.2) or the fault code (SOAP 1.1).</summary>
        public string FaultSubcode { get; set; } = "OperationFailed";

        public static XElement Body(XDocument envelope) => envelope.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();

        public static string Header(XDocument envelope, string localName) =>
            envelope.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Header")?.Elements().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                XDocument request;
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    request = XDocument.Parse(reader.ReadToEnd());
                }

                lock (Requests)
                {
                    Requests.Add(request);
                }

                var soap = request.Root.Name.Namespace;
                XElement answer;
                try
                {
                    answer = _handler(Body(request));
                }
                catch (Exception)
                {
                    answer = null;
                }

                XElement body;
                if (answer != null)
                {
                    context.Response.StatusCode = 200;
                    body = answer;
                }
                else
                {
                    context.Response.StatusCode = 500;
                    body = soap == Soap12
                        ? new XElement(soap + "Fault",
                            new XElement(soap + "Code",
                                new XElement(soap + "Value", "soap:Sender"),
                                new XElement(soap + "Subcode", new XElement(soap + "Value", new XAttribute(XNamespace.Xmlns + "wscn", "urn:test"), "wscn:" + FaultSubcode))),
                            new XElement(soap + "Reason", new XElement(soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), FaultSubcode)))
                        : new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", FaultSubcode));
                }

                var envelope = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", body)));
                var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = soap == Soap12 ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
