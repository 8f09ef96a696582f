using System;
using System.Collections.Generic;



using Newtonsoft.Json;

using System.Linq;

using System.Net;

using System.Net.Http;

using System.Net.Http.Headers;

using System.Threading;

using System.Threading.Tasks;

using Evritro.Net.Http;

using Evritro.Rest.Serialization;

namespace Evritro.Rest
{
    /// <summary>
    /// Represents a client for the service. Methods and Properties on this class represent
    /// operations that you can perform on a resource within the service.
    /// </summary>
    public abstract class BaseServiceClient<TServiceClient> : ServiceClient<TServiceClient>
		where TServiceClient: ServiceClient<TServiceClient>
    {
		/// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        protected BaseServiceClient(params DelegatingHandler[] handlers) : this(CreateRootHandler(), handlers)
        {
        }

        /// <summary>
        /// Gets or sets the service client tracer used for service client tracing.
        /// </summary>
        public IServiceClientTracer ServiceClientTracer { get; set; } = new ServiceClientTracer();

		/// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='rootHandler' type='HttpClientHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        protected BaseServiceClient(HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            // Every constructor chains down to this one, so the JSON settings, the user agent and
            // the Initalize hook are in place before any constructor body sets BaseUri or
            // Credentials. Because Initalize is virtual and runs here, an override runs before the
            // body of the derived class's constructor, so the fields that body sets are not yet
            // assigned.
            this.InternalInitialize();
        }

		/// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='baseUri'>
        /// Optional. The base URI of the service.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        protected BaseServiceClient(Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
        {
            // The check runs only after the chained constructor has built the pipeline and run
            // Initalize, so a null base URI still leaves that work done before this throws.
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            this.BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='baseUri'>
        /// Optional. The base URI of the service.
        /// </param>
        /// <param name='rootHandler' type='HttpClientHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        protected BaseServiceClient(Uri baseUri, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            this.BaseUri = baseUri;
        }

        /// <summary>
        /// Gets the BaseUri property.
        /// </summary>
        public Uri BaseUri { get; set; }

        /// <summary>
        /// Gets the ServiceClientCredentials property.
        /// </summary>
        public ServiceClientCredentials Credentials { get; }

        /// <summary>
        /// Gets the SerializationSettings property.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }

        /// <summary>
        /// Gets the DeserializationSettings property.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client subscription.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        protected BaseServiceClient(ServiceClientCredentials credentials, params DelegatingHandler[] handlers) : this(handlers)
        {
            // A null value is accepted here despite the "Required" wording: the client then sends
            // requests without processing them through any credentials unless a per-call
            // credential is passed.
            this.Credentials = credentials;
            if (this.Credentials != null)
            {
                // This runs only after Credentials is assigned, so the credentials object sees
                // this client with its pipeline already built.
                this.Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client subscription.
        /// </param>
        /// <param name='rootHandler' type='HttpClientHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        protected BaseServiceClient(ServiceClientCredentials credentials, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            this.Credentials = credentials;
            if (this.Credentials != null)
            {
                this.Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='baseUri'>
        /// Optional. The base URI of the service.
        /// </param>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client subscription.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        protected BaseServiceClient(Uri baseUri, ServiceClientCredentials credentials, params DelegatingHandler[] handlers) : this(handlers)
        {
            // BaseUri is assigned before the credentials are initialised below, so
            // InitializeServiceClient can read the base address.
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            this.BaseUri = baseUri;
            // The credentials are stored before InitializeServiceClient is called, so the hook
            // sees this.Credentials already set.
            this.Credentials = credentials;
            if (this.Credentials != null)
            {
                this.Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseServiceClient<TServiceClient>"/> class.
        /// </summary>
        /// <param name='baseUri'>
        /// Optional. The base URI of the service.
        /// </param>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client subscription.
        /// </param>
        /// <param name='rootHandler' type='HttpClientHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        protected BaseServiceClient(Uri baseUri, ServiceClientCredentials credentials, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            // Same order as the other constructors: validate the URI, then set BaseUri, then
            // attach and initialise the credentials.
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            this.BaseUri = baseUri;
            this.Credentials = credentials;
            if (this.Credentials != null)
            {
                this.Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes the serialization settings, the retry policy and the user agent.
        ///</summary>
        protected void InternalInitialize()
        {
                // Outgoing bodies are indented, omit properties whose value is null, and write
                // dates as ISO 8601 in UTC. TimeSpan values go through the ISO 8601 converter, so
                // a value of 90 minutes is written as a duration string rather than as "01:30:00".
                this.SerializationSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented,
                    DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                    DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                    ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                    Converters = new List<JsonConverter>
                    {
                        new Iso8601TimeSpanConverter()
                    }
                };
                // These settings mirror the serialization settings so that a body round-trips.
                // TypeNameHandling is None, so a "$type" property in a response never chooses
                // which .NET type is created.
                this.DeserializationSettings = new JsonSerializerSettings
                {
                    DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                    DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                    ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                    TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None,
                    Converters = new List<JsonConverter>
                    {
                        new Iso8601TimeSpanConverter()
                    }
                };
                // Runs before the Initalize hook, so a derived class can replace the retry policy
                // there.
                SetRetryPolicy(null);
				// Union keeps the existing User-Agent entries first, appends the custom ones after
				// them, and drops exact duplicates. For example, existing [A, B] merged with
				// custom [B, C] becomes [A, B, C].
				var customUserAgent = UserAgentHeader.UserAgent;
                ProductInfoHeaderValue[] userAgent;
                if (customUserAgent != null)
                {
                    userAgent = HttpClient.DefaultRequestHeaders.UserAgent.Union(customUserAgent).ToArray();
                }
                else
                {
                    userAgent = HttpClient.DefaultRequestHeaders.UserAgent.ToArray();
                }

                // The header is cleared and rebuilt only when the merged list has entries; when
                // the merged list is empty, the default headers are left as they were.
                if (userAgent.Any())
                {
                    HttpClient.DefaultRequestHeaders.UserAgent.Clear();
                    foreach (var productInfoHeaderValue in userAgent)
                    {
                        HttpClient.DefaultRequestHeaders.UserAgent.Add(productInfoHeaderValue);
                    }
                }
                // Runs last, so an override sees the settings, retry policy and user agent already
                // set and can change any of them.
                this.Initalize();
        }

        /// <summary>
        /// An optional virtual method to perform custom initialization.
        ///</summary>
        protected virtual void Initalize()
        {
        }

        /// <summary>
        /// Sends an HTTP request to the agent
        /// </summary>
        /// <param name='httpRequestMessage'>
        /// Required. The HTTP request message to send
        /// </param>
        /// <param name='credentials'>
        /// The credentials to use to send the request
        /// </param>
        /// <param name='invocationId'>
        /// Optional. An invocation id to associated with the request
        /// </param>
        /// <param name='cancellationToken'>
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// An HTTP response
        /// </returns>
        internal async Task<HttpResponseMessage> SendAsync(HttpRequestMessage httpRequestMessage,
            ServiceClientCredentials credentials, string invocationId = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Whether to trace is read once per call, so toggling the tracer in the middle of a
            // call cannot produce a SendRequest without its matching ReceiveResponse. A null
            // tracer counts as disabled.
            bool shouldTrace = ServiceClientTracer?.IsEnabled == true;
            // Per-call credentials win over the client's. Passing null, explicitly or through the
            // wrappers, falls back to this.Credentials.
            credentials = credentials ?? this.Credentials;
            if (credentials != null)
            {
                // Checked before the credentials touch the request, so a cancelled call never
                // signs or changes the message.
                cancellationToken.ThrowIfCancellationRequested();
                await credentials.ProcessHttpRequestAsync(httpRequestMessage, cancellationToken)
                    .ConfigureAwait(continueOnCapturedContext: false);
            }

            // Tracing
            if (shouldTrace)
            {
                // Traced after the credentials have processed the request, so the trace shows the
                // headers that are actually sent.
                ServiceClientTracer.SendRequest(invocationId, httpRequestMessage);
            }

            // Send Request
            cancellationToken.ThrowIfCancellationRequested();
            // HttpClient's override is what runs here, with its default completion option, so the
            // response content is read in full before this returns. GetStreamAsync uses
            // ResponseHeadersRead instead.
            HttpResponseMessage httpResponseMessage =
                await ((HttpMessageInvoker) HttpClient).SendAsync(httpRequestMessage, cancellationToken)
                    .ConfigureAwait(continueOnCapturedContext: false);
            if (shouldTrace)
            {
                ServiceClientTracer.ReceiveResponse(invocationId, httpResponseMessage);
            }

            return httpResponseMessage;
        }

        /// <summary>
        /// Adds the custom headers and sends an HTTP request to the agent
        /// </summary>
        /// <param name='httpRequestMessage'>
        /// Required. The HTTP request message to send
        /// </param>
        /// <param name='credentials'>
        /// The credentials to use to send the request
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='invocationId'>
        /// Optional. An invocation id to associated with the request
        /// </param>
        /// <param name='cancellationToken'>
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// An HTTP response
        /// </returns>
        internal Task<HttpResponseMessage> SendAsync(HttpRequestMessage httpRequestMessage,
            ServiceClientCredentials credentials, Dictionary<string, List<string>> customHeaders = null, string invocationId = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // A custom header replaces any header already on the request with the same name
            // instead of adding further values to it. Headers that are set later by the
            // credentials, which run after this step, are not overridden by it.
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    if (httpRequestMessage.Headers.Contains(header.Key))
                    {
                        httpRequestMessage.Headers.Remove(header.Key);
                    }
                    // No format validation is done here. A name that cannot go on request headers,
                    // such as a content header, makes TryAddWithoutValidation return false, and
                    // that header is dropped without any error.
                    httpRequestMessage.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            return SendAsync(httpRequestMessage, credentials, invocationId, cancellationToken);
        }

        internal async Task<HttpOperationResponse<TResponse>> SendAsync<TRequest, TResponse>(string method, TRequest request, HttpRequestMessage httpRequestMessage, ServiceClientCredentials credentials, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Tracing
            bool shouldTrace = ServiceClientTracer?.IsEnabled == true;
            // An invocation id is taken even when tracing is off and is passed down the call, so
            // the request-level and operation-level traces share one id. It is null when there is
            // no tracer.
            string invocationId = ServiceClientTracer?.NextInvocationId;
            if (shouldTrace)
            {
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>
                {
                    {"uri", httpRequestMessage.RequestUri},
                    {"request", request},
                    {"cancellationToken", cancellationToken}
                };
                ServiceClientTracer.Enter(invocationId, this, method, tracingParameters);
            }

            // Serialize Request
            string requestContent = null;
            // A null request throws before anything is sent. Callers that have no body pass a
            // NullRequest instead of null.
            if (request == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "request");
            }
            // A NullRequest sends no content at all, not even the text "{}", so GET, HEAD and
            // OPTIONS requests carry no body.
            if (request is NullRequest == false)
            {
                requestContent = Newtonsoft.Json.JsonConvert.SerializeObject((request), this.SerializationSettings);
                httpRequestMessage.Content = new StringContent(requestContent, System.Text.Encoding.UTF8);
                // This replaces the text/plain media type that StringContent sets by default, so
                // the service sees a JSON body.
                httpRequestMessage.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }

            // Send Request
            HttpResponseMessage httpResponseMessage = await SendAsync(httpRequestMessage, credentials, customHeaders, invocationId, cancellationToken);

            // Checked after the send completes, so a cancellation that arrives during the exchange
            // still stops the call before the body is read and parsed.
            cancellationToken.ThrowIfCancellationRequested();
            // The whole body is read as a string on every path, because both the parsed result and
            // the error wrappers need the text.
            string responseContent = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
            HttpStatusCode statusCode = httpResponseMessage.StatusCode;

            HttpOperationResponse<TResponse> result;
            if (httpResponseMessage.IsSuccessStatusCode)
            {
                try
                {
                    // On success the request and response are not disposed here; they are handed
                    // over in the result and belong to the caller from then on.
                    result = new HttpOperationResponse<TResponse>()
                    {
                        Request = httpRequestMessage,
                        Response = httpResponseMessage,
                        Body = Newtonsoft.Json.JsonConvert.DeserializeObject<TResponse>(responseContent, this.DeserializationSettings)
                    };
                    if (shouldTrace)
                    {
                        ServiceClientTracer.Exit(invocationId, result);
                    }
                    return result;
                }
                catch (Newtonsoft.Json.JsonException ex)
                {
                    // On a parse failure the request is disposed and the raw text is kept on the
                    // exception, so the caller can still inspect what the service returned.
                    httpRequestMessage.Dispose();
                    SerializationException serializationException = new SerializationException("Unable to deserialize the response.", responseContent, ex);
                    if (shouldTrace)
                    {
                        ServiceClientTracer.Error(invocationId, serializationException);
                    }
                    throw serializationException;
                }
            }

            // Any status outside 2xx becomes an exception. The message includes the status code,
            // for example "Operation returned an invalid status code 'NotFound'" for a 404.
            HttpErrorResponseException ex2 = new HttpErrorResponseException(string.Format("Operation returned an invalid status code '{0}'", statusCode))
            {
                Request = new HttpRequestMessageWrapper(httpRequestMessage, requestContent),
                Response = new HttpResponseMessageWrapper(httpResponseMessage, responseContent)
            };

            try
            {
                // Parsing the error body is best effort. A body that is not JSON, or that parses
                // to null, leaves Body unset while the exception is still thrown.
                HttpErrorResponse errorBody = Newtonsoft.Json.JsonConvert.DeserializeObject<HttpErrorResponse>(responseContent, this.DeserializationSettings);
                if (errorBody != null)
                {
                    ex2.Body = errorBody;
                }
            }
            catch (Newtonsoft.Json.JsonException)
            {
                // Ignore the exception
            }
            // The request is disposed on the failure path only. The response stays reachable
            // through the exception's wrapper.
            httpRequestMessage.Dispose();
            if (shouldTrace)
            {
                ServiceClientTracer.Error(invocationId, ex2);
            }
            throw ex2;
        }

        /// <summary>
        /// Sends an HTTP request to the agent and immediately return the response
        /// as stream without the content
        /// </summary>
        /// <param name='httpRequestMessage'>
        /// Required. The HTTP request message to send
        /// </param>
        /// <param name='credentials'>
        /// The credentials to use to send the request
        /// </param>
        /// <param name='invocationId'>
        /// Optional. An invocation id to associated with the request
        /// </param>
        /// <param name='cancellationToken'>
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// An HTTP response without content
        /// </returns>
        internal async Task<HttpResponseMessage> GetStreamAsync(HttpRequestMessage httpRequestMessage,
            ServiceClientCredentials credentials, string invocationId = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same credential and tracing order as SendAsync; only the completion option of the
            // send differs.
            bool shouldTrace = ServiceClientTracer?.IsEnabled == true;
            credentials = credentials ?? this.Credentials;
            if (credentials != null)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await credentials.ProcessHttpRequestAsync(httpRequestMessage, cancellationToken)
                    .ConfigureAwait(continueOnCapturedContext: false);
            }

            // Tracing
            if (shouldTrace)
            {
                ServiceClientTracer.SendRequest(invocationId, httpRequestMessage);
            }

            // Send Request
            cancellationToken.ThrowIfCancellationRequested();
            // ResponseHeadersRead returns as soon as the headers arrive. The content stream is
            // left unread for the caller, who must dispose the response to release the connection.
            HttpResponseMessage httpResponseMessage =
                await HttpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken)
                    .ConfigureAwait(continueOnCapturedContext: false);


            if (shouldTrace)
            {
                ServiceClientTracer.ReceiveResponse(invocationId, httpResponseMessage);
            }

            return httpResponseMessage;
        }

        /// <summary>
        /// Adds the custom headers, sends an HTTP request to the agent and immediately return the response
        /// as stream without the content
        /// </summary>
        /// <param name='httpRequestMessage'>
        /// Required. The HTTP request message to send
        /// </param>
        /// <param name='credentials'>
        /// The credentials to use to send the request
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='invocationId'>
        /// Optional. An invocation id to associated with the request
        /// </param>
        /// <param name='cancellationToken'>
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// An HTTP response without content
        /// </returns>
        internal Task<HttpResponseMessage> GetStreamAsync(HttpRequestMessage httpRequestMessage,
            ServiceClientCredentials credentials, Dictionary<string, List<string>> customHeaders = null, string invocationId = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same replace-by-name rule as the SendAsync overload: an existing header is removed,
            // then the new values are added without validation.
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    if (httpRequestMessage.Headers.Contains(header.Key))
                    {
                        httpRequestMessage.Headers.Remove(header.Key);
                    }
                    httpRequestMessage.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            return GetStreamAsync(httpRequestMessage, credentials, invocationId, cancellationToken);
        }

        /// <summary>
        /// Sends an HTTP request to the service and immediately return the response
        /// as stream without the content
        /// </summary>
        /// <param name='method'>
        /// Required. The method for the operation.
        /// </param>
        /// <param name='httpRequestMessage'>
        /// Required. The HTTP request message to send
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// An HTTP response without content
        /// </returns>
        public Task<HttpOperationResponse> GetStreamAsync(string method, HttpRequestMessage httpRequestMessage, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return this.GetStreamAsync(method, httpRequestMessage, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends an HTTP request to the service and immediately return the response
        /// as stream without the content
        /// </summary>
        /// <param name='method'>
        /// Required. The method for the operation.
        /// </param>
        /// <param name='httpRequestMessage'>
        /// Required. The HTTP request message to send
        /// </param>
        /// <param name='credentials'>
        /// The credentials to use to send the request
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// An HTTP response without content
        /// </returns>
        public async Task<HttpOperationResponse> GetStreamAsync(string method, HttpRequestMessage httpRequestMessage, ServiceClientCredentials credentials, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Tracing
            bool shouldTrace = ServiceClientTracer?.IsEnabled == true;
            // One invocation id covers both this operation-level trace and the request-level trace
            // inside GetStreamAsync.
            string invocationId = ServiceClientTracer?.NextInvocationId;
            if (shouldTrace)
            {
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>
                {
                    {"uri", httpRequestMessage.RequestUri},
                    {"cancellationToken", cancellationToken}
                };
                ServiceClientTracer.Enter(invocationId, this, method, tracingParameters);
            }

            // Send Request
            HttpResponseMessage httpResponseMessage = await GetStreamAsync(httpRequestMessage, credentials, customHeaders, invocationId, cancellationToken);

            cancellationToken.ThrowIfCancellationRequested();

            HttpStatusCode statusCode = httpResponseMessage.StatusCode;

            HttpOperationResponse result;
            // On success the content is never read here, so the stream in the result is still
            // unread.
            if (httpResponseMessage.IsSuccessStatusCode)
            {
                result = new HttpOperationResponse()
                {
                    Request = httpRequestMessage,
                    Response = httpResponseMessage,
                };
                if (shouldTrace)
                {
                    ServiceClientTracer.Exit(invocationId, result);
                }
                return result;
            }

            // The content is read only on failure, so the error details can be attached to the
            // exception.
            string responseContent = await httpResponseMessage.Content.ReadAsStringAsync()
                .ConfigureAwait(continueOnCapturedContext: false);
            HttpErrorResponseException ex = new HttpErrorResponseException(string.Format("Operation returned an invalid status code '{0}'", statusCode))
            {
                Request = new HttpRequestMessageWrapper(httpRequestMessage, null),
                Response = new HttpResponseMessageWrapper(httpResponseMessage, responseContent)
            };

            try
            {
                // Best effort, as in SendAsync: a body that cannot be parsed leaves Body unset.
                HttpErrorResponse errorBody = Newtonsoft.Json.JsonConvert.DeserializeObject<HttpErrorResponse>(responseContent, this.DeserializationSettings);
                if (errorBody != null)
                {
                    ex.Body = errorBody;
                }
            }
            catch (Newtonsoft.Json.JsonException)
            {
                // Ignore the exception
            }
            // The request is disposed only on failure. On success the caller owns both the request
            // and the still-open response.
            httpRequestMessage.Dispose();
            if (shouldTrace)
            {
                ServiceClientTracer.Error(invocationId, ex);
            }
            throw ex;
        }


        /// <summary>
        /// Send Async Request with HttpMessageMethod Method
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="httpMethod">
        /// The HTTP method.
        /// </param>
        /// <param name="method">
        /// Name of the method.
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The object which is taped to request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> SendAsyncRequestResponse<TRequest, TResponse>(
            HttpMethod httpMethod, string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return SendAsyncRequestResponse<TRequest, TResponse>(httpMethod, method, uri, request, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Send Async Request with HttpMessageMethod Method
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="httpMethod">
        /// The HTTP method.
        /// </param>
        /// <param name="method">
        /// Name of the method.
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The object which is taped to request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> SendAsyncRequestResponse<TRequest, TResponse>(
            HttpMethod httpMethod, string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // A new message is built for every call, because a request message can be sent only
            // once. A relative URI resolves against HttpClient.BaseAddress, if one is set, and not
            // against BaseUri.
            HttpRequestMessage httpRequest = new HttpRequestMessage(httpMethod, uri);
            return SendAsync<TRequest, TResponse>(method, request, httpRequest, credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends a Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="httpMethod">
        /// The HTTP method.
        /// </param>
        /// <param name="method">
        /// Name of the method.
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The object which is taped to request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public Task<HttpOperationResponse> SendAsyncRequest<TRequest>(
            HttpMethod httpMethod, string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return SendAsyncRequest<TRequest>(httpMethod, method, uri, request, this.Credentials, customHeaders, cancellationToken);
        }
        /// <summary>
        /// Sends a Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="httpMethod">
        /// The HTTP method.
        /// </param>
        /// <param name="method">
        /// Name of the method.
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The object which is taped to request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> SendAsyncRequest<TRequest>(
            HttpMethod httpMethod, string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // Sending NullResponse as the response type lets the shared path handle status codes
            // and errors without the caller naming a body type.
            return await SendAsyncRequestResponse<TRequest, NullResponse>(httpMethod, method, uri, request, credentials, customHeaders, cancellationToken);
        }


        /// <summary>
        /// Sends an Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="httpMethod">
        /// The HTTP method.
        /// </param>
        /// <param name="method">
        /// Name of the method.
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> SendAsyncResponse<TResponse>(
            HttpMethod httpMethod, string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.SendAsyncResponse<TResponse>(httpMethod, method, uri, this.Credentials, customHeaders, cancellationToken);
        }
        /// <summary>
        /// Sends an Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="httpMethod">
        /// The HTTP method.
        /// </param>
        /// <param name="method">
        /// Name of the method.
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> SendAsyncResponse<TResponse>(
            HttpMethod httpMethod, string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // Passing a NullRequest means no body is sent, while the shared path still applies
            // headers, credentials, tracing and status checks.
            return this.SendAsyncRequestResponse<NullRequest, TResponse>(httpMethod, method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends an Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public Task<HttpOperationResponse> OptionsAsync(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.OptionsAsync(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends an Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> OptionsAsync(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // No body is sent with OPTIONS. A failed status still throws
            // HttpErrorResponseException.
            var result = await SendAsyncRequestResponse<NullRequest, NullResponse>(
               HttpMethod.Options, method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
            return result;
        }

        /// <summary>
        /// Sends an Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public Task<HttpOperationResponse> HeadAsync(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.HeadAsync(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends an Futher Async Request with HttpMessageMethod Method
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> HeadAsync(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // A HEAD response has no content, so only the status and headers of the result are
            // meaningful.
            var result = await SendAsyncRequestResponse<NullRequest, NullResponse>(
               HttpMethod.Head, method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
            return result;
        }

        /// <summary>
        /// Defines Async method for GetRequest
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> GetAsyncResponse<TResponse>(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.GetAsyncResponse<TResponse>(method, uri, this.Credentials, customHeaders, cancellationToken);
        }
        /// <summary>
        /// Defines Async method for GetRequest
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> GetAsyncResponse<TResponse>(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // A GET always carries a NullRequest, so no body is sent.
            return this.SendAsyncRequestResponse<NullRequest, TResponse>(HttpMethod.Get, method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for GetRequest
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public Task<HttpOperationResponse> GetAsync(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return GetAsync(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for GetRequest
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> GetAsync(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            var result = await GetAsyncResponse<NullResponse>(method, uri, credentials, customHeaders, cancellationToken);
            return result;
        }

        /// <summary>
        /// Defines Async method for PostRequest with additional response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PostAsyncRequestResponse<TRequest, TResponse>(
            string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.PostAsyncRequestResponse<TRequest, TResponse>(method, uri, request, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PostRequest with additional response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PostAsyncRequestResponse<TRequest, TResponse>(
            string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.SendAsyncRequestResponse<TRequest, TResponse>(HttpMethod.Post, method, uri, request, credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PostRequest with no extra response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>

        public Task<HttpOperationResponse> PostAsyncRequest<TRequest>(
            string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.PostAsyncRequest<TRequest>(method, uri, request, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PostRequest with no extra response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> PostAsyncRequest<TRequest>(
            string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            var result = await this.PostAsyncRequestResponse<TRequest, NullResponse>(method, uri, request, credentials, customHeaders, cancellationToken);
            return result;
        }

        /// <summary>
        /// Defines Async method for PostRequest with additional response
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PostAsyncResponse<TResponse>(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.PostAsyncResponse<TResponse>(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PostRequest with additional response
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PostAsyncResponse<TResponse>(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // A POST with no body: NullRequest suppresses both the content and the Content-Type
            // header.
            return this.PostAsyncRequestResponse<NullRequest, TResponse>(method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PostRequest with no extra response
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public Task<HttpOperationResponse> PostAsync(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return PostAsync(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PostRequest with no extra response
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> PostAsync(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            var result = await this.PostAsyncRequestResponse<NullRequest, NullResponse>(method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
            return result;
        }

        /// <summary>
        /// Defines Async method for PutRequest with additional response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PutAsyncRequestResponse<TRequest, TResponse>(
            string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.PutAsyncRequestResponse<TRequest, TResponse>(method, uri, request, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PutRequest with additional response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PutAsyncRequestResponse<TRequest, TResponse>(
            string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.SendAsyncRequestResponse<TRequest, TResponse>(HttpMethod.Put, method, uri, request, credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PutRequest with no extra response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>

        public Task<HttpOperationResponse> PutAsyncRequest<TRequest>(
            string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.PutAsyncRequest<TRequest>(method, uri, request, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PutRequest with no extra response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> PutAsyncRequest<TRequest>(
            string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            var result = await this.PutAsyncRequestResponse<TRequest, NullResponse>(method, uri, request, credentials, customHeaders, cancellationToken);
            return result;
        }


        /// <summary>
        /// Defines Async method for PutRequest with additional response
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PutAsyncResponse<TResponse>(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.PutAsyncResponse<TResponse>(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PutRequest with additional response
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> PutAsyncResponse<TResponse>(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // A PUT with no body: NullRequest suppresses both the content and the Content-Type
            // header.
            return this.PutAsyncRequestResponse<NullRequest, TResponse>(method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PutRequest with no extra response
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public Task<HttpOperationResponse> PutAsync(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return PutAsync(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for PutRequest with no extra response
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> PutAsync(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            var result = await this.PutAsyncRequestResponse<NullRequest, NullResponse>(method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
            return result;
        }

        /// <summary>
        /// Defines Async method for DeleteRequest with additional response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> DeleteAsyncRequestResponse<TRequest, TResponse>(
            string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.DeleteAsyncRequestResponse<TRequest, TResponse>(method, uri, request, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for DeleteRequest with additional response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> DeleteAsyncRequestResponse<TRequest, TResponse>(
            string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.SendAsyncRequestResponse<TRequest, TResponse>(HttpMethod.Delete, method, uri, request, credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for DeleteRequest with no extra response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> DeleteAsync<TRequest>(
            string method, string uri, TRequest request,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // This overload and DeleteAsync<TResponse> take the same kind of first arguments; they
            // are told apart only by the extra request parameter here, which is sent as the body.
            var result = await DeleteAsync<TRequest>(method, uri, request, Credentials, customHeaders, cancellationToken);
            return result;
        }
        /// <summary>
        /// Defines Async method for DeleteRequest with no extra response
        /// </summary>
        /// <typeparam name="TRequest"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="request">
        /// The Tapped JSON object from request body.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> DeleteAsync<TRequest>(
            string method, string uri, TRequest request, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            var result = await this.DeleteAsyncRequestResponse<TRequest, NullResponse>(method, uri, request, credentials, customHeaders, cancellationToken);
            return result;
        }


        /// <summary>
        /// Defines Async method for DeleteRequest with additional response
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> DeleteAsync<TResponse>(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return this.DeleteAsync<TResponse>(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for DeleteRequest with additional response
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse<TResponse>>
        /// </returns>
        public Task<HttpOperationResponse<TResponse>> DeleteAsync<TResponse>(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            // The type parameter here is the response type; no body is sent.
            return this.DeleteAsyncRequestResponse<NullRequest, TResponse>(method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
        }
        /// <summary>
        /// Defines Async method for DeleteRequest with no extra response
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public Task<HttpOperationResponse> DeleteAsync(
            string method, string uri,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            return DeleteAsync(method, uri, this.Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Defines Async method for DeleteRequest with no extra response
        /// </summary>
        /// <param name="method">
        /// Name of the method
        /// </param>
        /// <param name="uri">
        /// The URL of the object.
        /// </param>
        /// <param name="credentials">
        /// The credentials to use to send the request.
        /// </param>
        /// <param name="customHeaders">
        /// Headers that will be added to request.
        /// </param>
        /// <param name="cancellationToken">
        /// Required. Cancellation Token.
        /// </param>
        /// <returns>
        /// Reponse with desirable payload Task<HttpOperationResponse>
        /// </returns>
        public async Task<HttpOperationResponse> DeleteAsync(
            string method, string uri, ServiceClientCredentials credentials,
            Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken)
            )
        {
            var result = await this.DeleteAsyncRequestResponse<NullRequest, NullResponse>(method, uri, new NullRequest(), credentials, customHeaders, cancellationToken);
            return result;
        }

        /// <summary>
        /// HealthCheck
        /// </summary>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="HttpErrorResponseException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns when done
        /// </return>
        public Task HealthCheck(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HealthCheck(Credentials, customHeaders, cancellationToken);
        }

        /// <summary>
        /// HealthCheck
        /// </summary>
        /// <param name='credentials'>
        /// The credentials to use to sign the request.
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <exception cref="HttpErrorResponseException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// Returns when done
        /// </return>
        public Task HealthCheck(ServiceClientCredentials credentials, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // BaseUri must be set before this is called; with a null BaseUri, reading AbsoluteUri
            // throws before any request is made.
            string _url = UriTemplate.Resolve("{+path}/health-check", new { path = BaseUri.AbsoluteUri.TrimEnd('/') });
            // The check counts as passed when the endpoint returns a 2xx status; any other status
            // throws HttpErrorResponseException.
            return GetAsyncResponse<NullResponse>("HealthCheck", _url, credentials, customHeaders, cancellationToken);
        }
    }
}
