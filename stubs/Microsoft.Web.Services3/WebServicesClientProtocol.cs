// Stand-in for Microsoft.Web.Services3 (WSE 3): a SOAP client proxy that sends its requests to the destination with a WS-Security username token header.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3
{
    /// <summary>
    /// The framework's SOAP client does the HTTP and the (de)serialisation; this adds the wsse:Security
    /// header to each request when a token is set and the policy asks for it. Messages always go as
    /// plain XML (RequireMtom is kept but not acted on).
    /// </summary>
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private EndpointReference _destination;
        private SecurityToken _clientCredential;
        private Policy _policy;

        public EndpointReference Destination
        {
            get { return _destination; }
            set
            {
                _destination = value;
                Url = value?.Address?.ToString();
            }
        }

        public bool RequireMtom { get; set; }

        public void SetClientCredential<TSecurityToken>(TSecurityToken clientToken) where TSecurityToken : SecurityToken
        {
            _clientCredential = clientToken;
        }

        public void SetPolicy(Policy policy)
        {
            _policy = policy;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            var request = base.GetWebRequest(uri);
            var sendToken = _clientCredential != null && _policy != null && _policy.Assertions.OfType<UsernameOverTransportAssertion>().Any();
            return sendToken ? new SecuredWebRequest(request, _clientCredential) : request;
        }

        /// <summary>
        /// Buffers the envelope the SOAP client writes, adds the security header to it and sends it
        /// on the wrapped request.
        /// </summary>
        private sealed class SecuredWebRequest : WebRequest
        {
            private readonly WebRequest _inner;
            private readonly SecurityToken _token;

            public SecuredWebRequest(WebRequest inner, SecurityToken token)
            {
                _inner = inner;
                _token = token;
            }

            public override string Method { get { return _inner.Method; } set { _inner.Method = value; } }
            public override string ContentType { get { return _inner.ContentType; } set { _inner.ContentType = value; } }
            public override long ContentLength { get { return _inner.ContentLength; } set { } }
            public override WebHeaderCollection Headers { get { return _inner.Headers; } set { _inner.Headers = value; } }
            public override Uri RequestUri { get { return _inner.RequestUri; } }
            public override int Timeout { get { return _inner.Timeout; } set { _inner.Timeout = value; } }
            public override ICredentials Credentials { get { return _inner.Credentials; } set { _inner.Credentials = value; } }
            public override bool PreAuthenticate { get { return _inner.PreAuthenticate; } set { _inner.PreAuthenticate = value; } }
            public override IWebProxy Proxy { get { return _inner.Proxy; } set { _inner.Proxy = value; } }
            public override string ConnectionGroupName { get { return _inner.ConnectionGroupName; } set { _inner.ConnectionGroupName = value; } }
            public override bool UseDefaultCredentials { get { return _inner.UseDefaultCredentials; } set { _inner.UseDefaultCredentials = value; } }

            public override Stream GetRequestStream()
            {
                return new EnvelopeStream(this);
            }

            public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
            {
                Func<Stream> get = GetRequestStream;
                return get.BeginInvoke(callback, state);
            }

            public override Stream EndGetRequestStream(IAsyncResult asyncResult)
            {
                return ((Func<Stream>)((System.Runtime.Remoting.Messaging.AsyncResult)asyncResult).AsyncDelegate).EndInvoke(asyncResult);
            }

            public override WebResponse GetResponse()
            {
                return _inner.GetResponse();
            }

            public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
            {
                return _inner.BeginGetResponse(callback, state);
            }

            public override WebResponse EndGetResponse(IAsyncResult asyncResult)
            {
                return _inner.EndGetResponse(asyncResult);
            }

            public override void Abort()
            {
                _inner.Abort();
            }

            private void Send(byte[] envelope)
            {
                var document = new XmlDocument { PreserveWhitespace = true };
                using (var reader = new MemoryStream(envelope))
                {
                    document.Load(reader);
                }

                var root = document.DocumentElement;
                var soapNs = root.NamespaceURI;
                var header = root.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Header" && e.NamespaceURI == soapNs);
                if (header == null)
                {
                    header = document.CreateElement(root.Prefix, "Header", soapNs);
                    root.InsertBefore(header, root.FirstChild);
                }

                var security = document.CreateElement("wsse", "Security", SecurityToken.WsseNamespace);
                var mustUnderstand = document.CreateAttribute(root.Prefix, "mustUnderstand", soapNs);
                mustUnderstand.Value = "1";
                security.Attributes.Append(mustUnderstand);
                security.AppendChild(_token.GetXml(document));
                header.AppendChild(security);

                using (var buffer = new MemoryStream())
                {
                    using (var writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
                    {
                        document.Save(writer);
                    }
                    var bytes = buffer.ToArray();
                    _inner.ContentLength = bytes.Length;
                    using (var stream = _inner.GetRequestStream())
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }

            private sealed class EnvelopeStream : MemoryStream
            {
                private readonly SecuredWebRequest _owner;
                private bool _sent;

                public EnvelopeStream(SecuredWebRequest owner)
                {
                    _owner = owner;
                }

                protected override void Dispose(bool disposing)
                {
                    if (disposing && !_sent)
                    {
                        _sent = true;
                        _owner.Send(ToArray());
                    }
                    base.Dispose(disposing);
                }
            }
        }
    }
}
