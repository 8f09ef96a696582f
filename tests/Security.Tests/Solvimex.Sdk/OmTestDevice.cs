using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Solvimex.Sdk.OmService;

namespace Security.Tests.SolvimexSdk
{
    /// <summary>
    /// The device side of the output-management service for a test: logins hand out numbered tokens, and each other
    /// operation is answered by the handler the test registers for it (none registered: OperationSucceeded).
    /// </summary>
    internal sealed class OmTestDevice : IDisposable
    {
        public static readonly XNamespace Ns = OutputManagementServicePortTypeClient.Namespace;
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly Dictionary<string, Func<XElement, XElement>> _handlers = new Dictionary<string, Func<XElement, XElement>>();
        private readonly SoapEndpoint _endpoint;
        private int _logins;

        public OmTestDevice()
        {
            _endpoint = new SoapEndpoint(Answer);
            Client = new OutputManagementServicePortTypeClient(new BasicHttpBinding(), new EndpointAddress(_endpoint.Url));
        }

        public OutputManagementServicePortTypeClient Client { get; }

        public void On(string operation, Func<XElement, XElement> handler) => _handlers[operation] = handler;

        /// <summary>Operation name and SessionToken header of each request, in order.</summary>
        public List<(string Operation, string Token, XElement Body)> Calls =>
            _endpoint.Requests.Select(r => (SoapEndpoint.Body(r).Name.LocalName, SoapEndpoint.Header(r, "SessionToken"), SoapEndpoint.Body(r))).ToList();

        public static XElement Result(string operation, string result = "OperationSucceeded") =>
            new XElement(Ns + (operation + "Response"), new XElement(Ns + "Result", result));

        private XElement Answer(XElement body)
        {
            var operation = body.Name.LocalName;
            if (_handlers.TryGetValue(operation, out var handler))
            {
                return handler(body);
            }

            if (operation == "login")
            {
                return new XElement(Ns + "loginResponse", new XElement(Ns + "Token", new XElement(Ns + "Token", "token-" + ++_logins)));
            }

            return Result(operation);
        }

        public void Dispose()
        {
            Client.Abort();
            _endpoint.Dispose();
        }
    }
}
