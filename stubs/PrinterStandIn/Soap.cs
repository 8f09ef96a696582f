// Stand-in for the printers' network side: the device's own TLS certificate (made at start) and the SOAP envelopes its services read and answer.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;

namespace PrinterStandIn
{
    public static class DeviceCertificate
    {
        /// <summary>A self-signed certificate for CN=127.0.0.1, as a device makes for its own web server.</summary>
        public static X509Certificate2 Create(string commonName)
        {
            var random = new SecureRandom();
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(random, 2048));
            var pair = keys.GenerateKeyPair();
            var generator = new X509V3CertificateGenerator();
            var name = new X509Name("CN=" + commonName);
            generator.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(2));
            generator.SetPublicKey(pair.Public);
            var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random));
            var store = new Pkcs12StoreBuilder().Build();
            var entry = new X509CertificateEntry(certificate);
            store.SetKeyEntry(commonName, new AsymmetricKeyEntry(pair.Private), new[] { entry });
            using (var pfx = new MemoryStream())
            {
                store.Save(pfx, "device".ToCharArray(), random);
                return new X509Certificate2(pfx.ToArray(), "device", X509KeyStorageFlags.Exportable);
            }
        }
    }

    public static class Soap
    {
        public static readonly XNamespace Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>The first element of the request's SOAP body (the operation).</summary>
        public static XElement Operation(HttpRequest request)
        {
            var text = request.Text;
            var start = text.IndexOf('<');
            var document = XDocument.Parse(start > 0 ? text.Substring(start) : text);
            return document.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
        }

        public static XElement Header(HttpRequest request, string localName)
        {
            var document = XDocument.Parse(request.Text);
            return document.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Header")?.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        public static XNamespace EnvelopeNamespace(HttpRequest request) =>
            XDocument.Parse(request.Text).Root.Name.Namespace;

        public static HttpResponse Answer(XElement body, XNamespace soap = null, params XElement[] headers)
        {
            soap = soap ?? Soap11;
            var envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap),
                headers.Length == 0 ? null : new XElement(soap + "Header", headers),
                new XElement(soap + "Body", body));
            return HttpResponse.Of(200, soap == Soap12 ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }

        public static HttpResponse Fault(string message, XNamespace soap = null)
        {
            soap = soap ?? Soap11;
            var fault = soap == Soap12
                ? new XElement(soap + "Fault", new XElement(soap + "Code", new XElement(soap + "Value", "s:Sender")),
                    new XElement(soap + "Reason", new XElement(soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), message)))
                : new XElement(soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", message));
            var response = Answer(fault, soap);
            response.Status = 500;
            return response;
        }

        /// <summary>The element and all its descendants moved into one namespace (as a serializer with that root namespace writes them).</summary>
        public static XElement InNamespace(XElement element, XNamespace ns)
        {
            return new XElement(ns + element.Name.LocalName,
                element.Attributes().Where(a => !a.IsNamespaceDeclaration),
                element.Nodes().Select(n => n is XElement child ? InNamespace(child, ns) : (object)n));
        }

        /// <summary>The element with no namespaces (how the device keeps what it is given).</summary>
        public static XElement Plain(XElement element)
        {
            return new XElement(element.Name.LocalName,
                element.Attributes().Where(a => !a.IsNamespaceDeclaration),
                element.Nodes().Select(n => n is XElement child ? Plain(child) : (object)n));
        }

        public static string Value(XElement element, string localName) =>
            element?.Descendants().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;

        public static XElement Child(XElement element, string localName) =>
            element?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);

        public static bool IsNil(XElement element) =>
            element == null || (string)element.Attribute(Xsi + "nil") == "true";
    }
}
