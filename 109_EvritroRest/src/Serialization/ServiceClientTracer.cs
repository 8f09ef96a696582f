using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Evritro.Rest.Serialization
{
    public interface IServiceClientTracer
    {
        bool IsEnabled { get; }

        string NextInvocationId { get; }

        void Enter(string invocationId, object instance, string method, IDictionary<string, object> parameters);

        void SendRequest(string invocationId, HttpRequestMessage request);

        void ReceiveResponse(string invocationId, HttpResponseMessage response);

        void Exit(string invocationId, object returnValue);

        void Error(string invocationId, Exception exception);
    }

    /// <summary>
    /// Passes a client's tracing on to the process-wide <see cref="ServiceClientTracing"/>.
    /// </summary>
    public class ServiceClientTracer : IServiceClientTracer
    {
        public bool IsEnabled => ServiceClientTracing.IsEnabled;

        public string NextInvocationId => ServiceClientTracing.NextInvocationId;

        public void Enter(string invocationId, object instance, string method, IDictionary<string, object> parameters) => ServiceClientTracing.Enter(invocationId, instance, method, parameters);

        public void SendRequest(string invocationId, HttpRequestMessage request) => ServiceClientTracing.SendRequest(invocationId, request);

        public void ReceiveResponse(string invocationId, HttpResponseMessage response) => ServiceClientTracing.ReceiveResponse(invocationId, response);

        public void Exit(string invocationId, object returnValue) => ServiceClientTracing.Exit(invocationId, returnValue);

        public void Error(string invocationId, Exception exception) => ServiceClientTracing.Error(invocationId, exception);
    }
}
