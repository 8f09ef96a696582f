// Stand-in for Microsoft.Graph (v4 client surface): the client, its authentication and HTTP providers; requests go with HttpClient to the Graph base URL the setting names.
using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Microsoft.Graph
{
    public delegate Task AuthenticateRequestAsyncDelegate(HttpRequestMessage request);

    public interface IAuthenticationProvider
    {
        Task AuthenticateRequestAsync(HttpRequestMessage request);
    }

    public class DelegateAuthenticationProvider : IAuthenticationProvider
    {
        public DelegateAuthenticationProvider(AuthenticateRequestAsyncDelegate authenticateRequestAsyncDelegate)
        {
            AuthenticateRequestAsyncDelegate = authenticateRequestAsyncDelegate;
        }

        public AuthenticateRequestAsyncDelegate AuthenticateRequestAsyncDelegate { get; set; }

        public Task AuthenticateRequestAsync(HttpRequestMessage request)
        {
            return AuthenticateRequestAsyncDelegate != null ? AuthenticateRequestAsyncDelegate(request) : Task.CompletedTask;
        }
    }

    public interface IHttpProvider : IDisposable
    {
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);

        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption, CancellationToken cancellationToken);
    }

    public class HttpProvider : IHttpProvider
    {
        private readonly HttpClient _httpClient;
        private readonly bool _disposeClient;

        public HttpProvider() : this(new HttpMessageHandler[0])
        {
        }

        private HttpProvider(HttpMessageHandler[] unused)
        {
            _httpClient = new HttpClient();
            _disposeClient = true;
        }

        public HttpProvider(HttpMessageHandler httpMessageHandler, bool disposeHandler)
        {
            _httpClient = new HttpClient(httpMessageHandler, disposeHandler);
            _disposeClient = true;
        }

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            return SendAsync(request, HttpCompletionOption.ResponseContentRead, CancellationToken.None);
        }

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption, CancellationToken cancellationToken)
        {
            return _httpClient.SendAsync(request, completionOption, cancellationToken);
        }

        public void Dispose()
        {
            if (_disposeClient)
            {
                _httpClient.Dispose();
            }
        }
    }

    public interface IBaseClient
    {
        string BaseUrl { get; }

        IAuthenticationProvider AuthenticationProvider { get; }

        IHttpProvider HttpProvider { get; }
    }

    public class GraphServiceClient : IBaseClient
    {
        internal static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            NullValueHandling = NullValueHandling.Ignore
        };

        public GraphServiceClient(IAuthenticationProvider authenticationProvider, IHttpProvider httpProvider = null)
            : this(DefaultBaseUrl(), authenticationProvider, httpProvider)
        {
        }

        public GraphServiceClient(string baseUrl, IAuthenticationProvider authenticationProvider, IHttpProvider httpProvider = null)
        {
            BaseUrl = baseUrl.TrimEnd('/');
            AuthenticationProvider = authenticationProvider;
            HttpProvider = httpProvider ?? new HttpProvider();
        }

        public string BaseUrl { get; }

        public IAuthenticationProvider AuthenticationProvider { get; }

        public IHttpProvider HttpProvider { get; }

        public UserRequestBuilder Me => new UserRequestBuilder(BaseUrl + "/me", this);

        public GraphServiceUsersCollectionRequestBuilder Users => new GraphServiceUsersCollectionRequestBuilder(BaseUrl + "/users", this);

        public GraphServiceSitesCollectionRequestBuilder Sites => new GraphServiceSitesCollectionRequestBuilder(BaseUrl + "/sites", this);

        private static string DefaultBaseUrl()
        {
            return Environment.GetEnvironmentVariable("MPSCLIENTMFP_GRAPH_BASEURL")
                ?? ConfigurationManager.AppSettings["GraphBaseUrl"]
                ?? "https://graph.microsoft.com/v1.0";
        }

        internal async Task<T> SendAsync<T>(HttpMethod method, string url, object body, bool authenticate = true)
        {
            using (var request = new HttpRequestMessage(method, url))
            {
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body, SerializerSettings), Encoding.UTF8, "application/json");
                }
                if (authenticate && AuthenticationProvider != null)
                {
                    await AuthenticationProvider.AuthenticateRequestAsync(request).ConfigureAwait(false);
                }
                using (var response = await HttpProvider.SendAsync(request).ConfigureAwait(false))
                {
                    string content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw ServiceException.FromResponse(response, content);
                    }
                    return string.IsNullOrEmpty(content) ? default(T) : JsonConvert.DeserializeObject<T>(content, SerializerSettings);
                }
            }
        }
    }
}
