using System.Linq;
using System.Threading;
using WebSocketSharp;
using WebSocketSharp.Net;
using WebSocketSharp.Server;

namespace Evritro.Mps.JsonRpc
{
    internal class WebSocketServerHttpHealthCheck
    {
        private static bool FastCheck = true;

        public static bool HandleHttpGet(HttpRequestEventArgs args, bool secure, string listenerPath)
        {
            var absolutePath = args.Request.Url.Segments;
            if (string.Compare(absolutePath.LastOrDefault(), "health-check", System.StringComparison.OrdinalIgnoreCase) != 0) return false;

            var healthy = HttpStatusCode.InternalServerError;

            if (FastCheck)
            {
                healthy = HttpStatusCode.OK;
            }
            else
            {
                var healthCheckAddress = (secure ? "wss://" : "ws://") + args.Request.UserHostName + listenerPath;

                using (var receivedEvent = new ManualResetEventSlim())
                using (var webSocket = new WebSocket(healthCheckAddress))
                {
                    webSocket.OnMessage += (sender, e) =>
                    {
                        try
                        {
                            receivedEvent.Set();
                        }
                        catch (System.ObjectDisposedException)
                        {
                            // Response timed-out already
                        }
                    };

                    webSocket.Connect();

                    if (receivedEvent.Wait(2000))
                    {
                        healthy = HttpStatusCode.OK;
                    }
                }
            }

            args.Response.StatusCode = (int) healthy;
            return true;
        }
    }
}
