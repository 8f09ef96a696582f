using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Evritro.Rest
{
    public interface IServiceClientTracingInterceptor
    {
        void Configuration(string source, string name, string value);

        void EnterMethod(string invocationId, object instance, string method, IDictionary<string, object> parameters);

        void ExitMethod(string invocationId, object returnValue);

        void Information(string message);

        void ReceiveResponse(string invocationId, HttpResponseMessage response);

        void SendRequest(string invocationId, HttpRequestMessage request);

        void TraceError(string invocationId, Exception exception);
    }
}
