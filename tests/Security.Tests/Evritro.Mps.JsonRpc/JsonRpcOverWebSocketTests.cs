using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Evritro.Mps.JsonRpc;
using Xunit;

namespace Security.Tests.JsonRpc
{
    public interface ICalculator
    {
        string Repeat(string text, int times);
        Order Total(Order order, decimal rate);
        void Fail(string reason);
    }

    // Same method names as ICalculator, called over the same connection to hit the host's error paths.
    public interface ICalculatorMismatch
    {
        string Repeat(string text, int count);
        string Reverse(string text);
    }

    public class Order
    {
        public string Name { get; set; }
        public List<decimal> Lines { get; set; }
        public decimal Sum { get; set; }
    }

    public class Calculator : ICalculator
    {
        public string Repeat(string text, int times) => string.Concat(System.Linq.Enumerable.Repeat(text, times));

        public Order Total(Order order, decimal rate)
        {
            var sum = 0m;
            order.Lines.ForEach(l => sum += l);
            order.Sum = sum * rate;
            return order;
        }

        public void Fail(string reason) => throw new InvalidOperationException(reason);
    }

    /// <summary>
    /// The cloud side (WebSocketExchangeServer) calls the connector side (WebSocketExchangeClient with a
    /// JsonRpcServiceHost) over a websocket on 127.0.0.1, as the cloud connector is driven.
    /// </summary>
    public class JsonRpcOverWebSocketTests : IDisposable
    {
        private const string Key = "42#imfp-deployment-service#PC01";
        private readonly WebSocketExchangeServer server;
        private readonly List<WebSocketExchangeClient> clients = new List<WebSocketExchangeClient>();
        private readonly List<string> log = new List<string>();

        public JsonRpcOverWebSocketTests()
        {
            Logger.Redirect = d => { lock (log) log.Add(d.Message); };
            server = new WebSocketExchangeServer("ws://127.0.0.1:" + FreePort() + "/rpc", new SignatureValidator());
            server.Start();
        }

        public void Dispose()
        {
            clients.ForEach(c => c.Dispose());
            server.Stop();
            Logger.Redirect = null;
        }

        [Fact]
        public void Remote_calls_reach_the_service_and_results_come_back_typed()
        {
            var routingKey = Connect("sig:", 1);
            var calc = new JsonRpcClientChannel<ICalculator>(server, routingKey, RouteSelection.Exact).GetChannel();

            Assert.Equal("abab", calc.Repeat("ab", 2));
            var order = calc.Total(new Order { Name = "n", Lines = new List<decimal> { 1.5m, 2.5m } }, 2m);
            Assert.Equal("n", order.Name);
            Assert.Equal(8m, order.Sum);
            Assert.Equal("42", server.GetSession(routingKey).Properties["FriendlyName"]);
        }

        [Fact]
        public void Service_exceptions_unknown_methods_and_mismatched_arguments_come_back_as_errors()
        {
            var routingKey = Connect("sig:", 2);
            var calc = new JsonRpcClientChannel<ICalculator>(server, routingKey, RouteSelection.Exact).GetChannel();
            var mismatch = new JsonRpcClientChannel<ICalculatorMismatch>(server, routingKey, RouteSelection.Exact).GetChannel();

            var thrown = Assert.Throws<JsonRpcException>(() => calc.Fail("printer offline"));
            Assert.Equal((int)JsonRpcErrorCode.ServerError, thrown.Code);
            Assert.Equal("printer offline", thrown.Message);
            Assert.Equal("printer offline", thrown.InnerException.Message);

            Assert.Equal((int)JsonRpcErrorCode.MethodNotFound, Assert.Throws<JsonRpcException>(() => mismatch.Reverse("ab")).Code);

            var badArgs = Assert.Throws<JsonRpcException>(() => mismatch.Repeat("ab", 2));
            Assert.Equal((int)JsonRpcErrorCode.InvalidParams, badArgs.Code);
            Assert.Contains("argument 'times' not found", badArgs.Message);
        }

        [Fact]
        public void Unknown_routes_fail_and_an_unauthorized_connector_is_closed_as_forbidden()
        {
            var missing = new JsonRpcClientChannel<ICalculator>(server, "nobody#x", RouteSelection.Exact).GetChannel();
            Assert.Equal(1, Assert.Throws<JsonRpcException>(() => missing.Repeat("a", 1)).Code);

            var client = NewClient("forged:", 3);
            client.Start();
            Assert.True(SpinWait.SpinUntil(() => { lock (log) return log.Exists(m => m.Contains("reason: Forbidden")); }, 10000));
            Assert.False(server.ContainsSession(Key + "#3"));
        }

        [Fact]
        public void A_stopped_connector_leaves_the_sockets_and_files_of_the_process_open()
        {
            // A file opened after each stop takes the lowest free descriptor numbers; a collection then runs the
            // finalizers, and the file must still be open to be written and closed.
            var path = Path.GetTempFileName();
            for (var channel = 10; channel < 20; channel++)
            {
                var calc = new JsonRpcClientChannel<ICalculator>(server, Connect("sig:", channel), RouteSelection.Exact).GetChannel();
                Assert.Equal("aa", calc.Repeat("a", 2));
                clients[clients.Count - 1].Stop();
                using (var file = new FileStream(path, FileMode.Create))
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    file.WriteByte(1);
                }
            }
            File.Delete(path);
        }

        private string Connect(string signaturePrefix, int channel)
        {
            using (var added = new ManualResetEventSlim())
            {
                EventHandler<ConnectionSessionEventArgs> onAdded = (s, e) => added.Set();
                server.SessionAdded += onAdded;
                var client = NewClient(signaturePrefix, channel);
                client.Start();
                Assert.True(added.Wait(10000), "the connector did not join");
                server.SessionAdded -= onAdded;
                return client.RoutingKey;
            }
        }

        private WebSocketExchangeClient NewClient(string signaturePrefix, int channel)
        {
            var client = new WebSocketExchangeClient("ws://127.0.0.1:" + server.ListeningPort + "/rpc", Key, null, channel)
            {
                AuthorizationProvider = new PrefixSigner(signaturePrefix),
                AdditionalClientInfoProvider = () => new Dictionary<string, string> { { "FriendlyName", "42" } }
            };
            ((IJsonRpcExchange)client).AddRemoteRequestHandler(new JsonRpcServiceHost<ICalculator>(new Calculator()));
            clients.Add(client);
            return client;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private class PrefixSigner : IAuthorizationProvider
        {
            private readonly string prefix;
            public PrefixSigner(string prefix) { this.prefix = prefix; }
            public string GetAuthorization(string tag) => prefix + tag;
        }

        private class SignatureValidator : IAuthorizationValidator
        {
            public bool ValidateAuthorization(string auth, string tag) => auth == "sig:" + tag;
        }
    }
}
