using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;

namespace Evritro.Rest
{
    /// <summary>
    /// Process-wide tracing of service client calls: every added interceptor sees every event
    /// while tracing is enabled.
    /// </summary>
    public static class ServiceClientTracing
    {
        private static readonly object Sync = new object();
        private static List<IServiceClientTracingInterceptor> _interceptors = new List<IServiceClientTracingInterceptor>();
        private static long _lastInvocationId;

        public static bool IsEnabled { get; set; }

        public static void AddTracingInterceptor(IServiceClientTracingInterceptor interceptor)
        {
            if (interceptor == null)
            {
                throw new ArgumentNullException(nameof(interceptor));
            }

            lock (Sync)
            {
                _interceptors = new List<IServiceClientTracingInterceptor>(_interceptors) { interceptor };
            }
        }

        internal static string NextInvocationId => Interlocked.Increment(ref _lastInvocationId).ToString();

        internal static void Enter(string invocationId, object instance, string method, IDictionary<string, object> parameters) => Each(i => i.EnterMethod(invocationId, instance, method, parameters));

        internal static void SendRequest(string invocationId, HttpRequestMessage request) => Each(i => i.SendRequest(invocationId, request));

        internal static void ReceiveResponse(string invocationId, HttpResponseMessage response) => Each(i => i.ReceiveResponse(invocationId, response));

        internal static void Exit(string invocationId, object returnValue) => Each(i => i.ExitMethod(invocationId, returnValue));

        internal static void Error(string invocationId, Exception exception) => Each(i => i.TraceError(invocationId, exception));

        private static void Each(Action<IServiceClientTracingInterceptor> action)
        {
            if (!IsEnabled)
            {
                return;
            }

            foreach (var interceptor in _interceptors)
            {
                action(interceptor);
            }
        }
    }
}
