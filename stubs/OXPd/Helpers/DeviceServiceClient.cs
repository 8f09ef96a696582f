// Stand-in for the HP OXPd SDK: the plain transport of the proxies — one SOAP 1.1 request per device operation.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using OXPd.Domain.ServiceDiscovery;

namespace OXPd.Helpers
{
    internal sealed class DeviceServiceClient
    {
        internal const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly Uri _serviceUri;
        private readonly string _serviceNamespace;
        private readonly string _userName;
        private readonly string _password;

        public DeviceServiceClient(OXPdDiscoveryTree discoveryTree, string service, string password = null, string userName = "admin")
        {
            if (discoveryTree == null)
            {
                throw new ArgumentNullException(nameof(discoveryTree));
            }
            _serviceUri = discoveryTree.GetServiceUri("OXPd:" + service);
            _serviceNamespace = ServiceNamespace(service);
            _userName = userName;
            _password = password;
        }

        public static string ServiceNamespace(string service)
        {
            return "urn:oxpd:service:" + service;
        }

        public T Call<T>(string operation, params object[] nameValuePairs)
        {
            var body = new XElement(XName.Get(operation, _serviceNamespace));
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                body.Add(ToElement((string)nameValuePairs[i], nameValuePairs[i + 1]));
            }
            var envelope = new XElement(XName.Get("Envelope", SoapNs), new XElement(XName.Get("Body", SoapNs), body));

            var request = (HttpWebRequest)WebRequest.Create(_serviceUri);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"" + _serviceNamespace + "/" + operation + "\"";
            if (_password != null)
            {
                request.Headers[HttpRequestHeader.Authorization] = "Basic " +
                    Convert.ToBase64String(Encoding.UTF8.GetBytes((_userName ?? "admin") + ":" + _password));
            }
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            string text;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    text = reader.ReadToEnd();
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse error && (int)error.StatusCode == 500)
            {
                using (var reader = new StreamReader(error.GetResponseStream()))
                {
                    text = reader.ReadToEnd();
                }
                var fault = XDocument.Parse(text).Descendants(XName.Get("Fault", SoapNs)).FirstOrDefault();
                if (fault == null)
                {
                    throw;
                }
                throw new FaultException((string)fault.Element("faultstring") ?? "SOAP fault");
            }

            var result = XDocument.Parse(text).Descendants(XName.Get(operation + "Response", _serviceNamespace)).FirstOrDefault()?.Elements().FirstOrDefault();
            if (result == null || (string)result.Attribute(XName.Get("nil", XmlSchema.InstanceNamespace)) == "true")
            {
                return default(T);
            }
            return (T)FromElement(typeof(T), result);
        }

        public void Call(string operation, params object[] nameValuePairs)
        {
            Call<object>(operation, nameValuePairs);
        }

        internal static XElement ToElement(string name, object value)
        {
            if (value == null)
            {
                return new XElement(name, new XAttribute(XName.Get("nil", XmlSchema.InstanceNamespace), "true"));
            }
            var serializer = new XmlSerializer(value.GetType(), new XmlRootAttribute(name));
            // Written as text: the XLinq writer has no base64 (byte[] members such as icons and certificates).
            var text = new StringWriter();
            serializer.Serialize(text, value);
            return XDocument.Parse(text.ToString()).Root;
        }

        internal static object FromElement(Type type, XElement element)
        {
            if (type == typeof(object))
            {
                return element;
            }
            var serializer = new XmlSerializer(type, new XmlRootAttribute(element.Name.LocalName) { Namespace = element.Name.NamespaceName });
            // Read from text: the XLinq reader has no base64 either.
            using (var reader = XmlReader.Create(new StringReader(element.ToString(SaveOptions.DisableFormatting))))
            {
                return serializer.Deserialize(reader);
            }
        }
    }

    internal static class XmlSchema
    {
        public const string InstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";
    }
}
