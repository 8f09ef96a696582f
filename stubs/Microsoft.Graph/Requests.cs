// Stand-in for Microsoft.Graph (v4 client surface): request builders and collection requests/pages for users, sites, drives, drive items and upload sessions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.Graph
{
    public abstract class BaseRequestBuilder
    {
        protected BaseRequestBuilder(string requestUrl, GraphServiceClient client)
        {
            RequestUrl = requestUrl;
            Client = client;
        }

        public string RequestUrl { get; }

        [JsonIgnore]
        public GraphServiceClient Client { get; }

        protected string AppendSegment(string segment) => RequestUrl + "/" + segment;
    }

    public abstract class BaseRequest
    {
        protected BaseRequest(string requestUrl, GraphServiceClient client, IEnumerable<Option> options)
        {
            RequestUrl = requestUrl;
            Client = client;
            QueryOptions = new List<QueryOption>((options ?? Enumerable.Empty<Option>()).OfType<QueryOption>());
        }

        public string RequestUrl { get; }

        [JsonIgnore]
        public GraphServiceClient Client { get; }

        public IList<QueryOption> QueryOptions { get; }

        protected void SetOption(string name, string value)
        {
            var existing = QueryOptions.FirstOrDefault(o => o.Name == name);
            if (existing != null)
            {
                QueryOptions.Remove(existing);
            }
            QueryOptions.Add(new QueryOption(name, value));
        }

        protected string BuildUrl()
        {
            if (QueryOptions.Count == 0)
            {
                return RequestUrl;
            }
            return RequestUrl + "?" + string.Join("&", QueryOptions.Select(o => o.Name + "=" + Uri.EscapeDataString(o.Value ?? string.Empty)));
        }

        internal static List<QueryOption> ParseNextLink(string nextLink, out string baseUrl)
        {
            int query = nextLink.IndexOf('?');
            baseUrl = query < 0 ? nextLink : nextLink.Substring(0, query);
            var options = new List<QueryOption>();
            if (query >= 0)
            {
                foreach (var pair in nextLink.Substring(query + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    string name = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                    string value = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                    options.Add(new QueryOption(name, value));
                }
            }
            return options;
        }
    }

    public interface ICollectionPage<T> : IList<T>
    {
        IList<T> CurrentPage { get; }

        IDictionary<string, object> AdditionalData { get; set; }
    }

    public class CollectionPage<T> : Collection<T>, ICollectionPage<T>
    {
        public CollectionPage()
        {
        }

        public CollectionPage(IList<T> items) : base(new List<T>(items ?? new List<T>()))
        {
        }

        public IList<T> CurrentPage => Items;

        public IDictionary<string, object> AdditionalData { get; set; }
    }

    internal class CollectionResponse<T>
    {
        [JsonProperty("value")]
        public List<T> Value { get; set; }

        [JsonProperty("@odata.nextLink")]
        public string NextLink { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    // Users

    public class GraphServiceUsersCollectionRequestBuilder : BaseRequestBuilder
    {
        public GraphServiceUsersCollectionRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public UserRequestBuilder this[string id] => new UserRequestBuilder(AppendSegment(Uri.EscapeDataString(id)), Client);

        public GraphServiceUsersCollectionRequest Request(IEnumerable<Option> options = null) => new GraphServiceUsersCollectionRequest(RequestUrl, Client, options);
    }

    public interface IGraphServiceUsersCollectionPage : ICollectionPage<User>
    {
    }

    public class GraphServiceUsersCollectionPage : CollectionPage<User>, IGraphServiceUsersCollectionPage
    {
        public GraphServiceUsersCollectionPage(IList<User> items) : base(items)
        {
        }
    }

    public class GraphServiceUsersCollectionRequest : BaseRequest
    {
        public GraphServiceUsersCollectionRequest(string requestUrl, GraphServiceClient client, IEnumerable<Option> options) : base(requestUrl, client, options)
        {
        }

        public GraphServiceUsersCollectionRequest Filter(string value)
        {
            SetOption("$filter", value);
            return this;
        }

        public GraphServiceUsersCollectionRequest Top(int value)
        {
            SetOption("$top", value.ToString());
            return this;
        }

        public async Task<IGraphServiceUsersCollectionPage> GetAsync()
        {
            var response = await Client.SendAsync<CollectionResponse<User>>(HttpMethod.Get, BuildUrl(), null).ConfigureAwait(false);
            return new GraphServiceUsersCollectionPage(response?.Value) { AdditionalData = response?.AdditionalData };
        }
    }

    public class UserRequestBuilder : BaseRequestBuilder
    {
        public UserRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public DriveRequestBuilder Drive => new DriveRequestBuilder(AppendSegment("drive"), Client);

        public UserFollowedSitesCollectionWithReferencesRequestBuilder FollowedSites => new UserFollowedSitesCollectionWithReferencesRequestBuilder(AppendSegment("followedSites"), Client);
    }

    public class UserFollowedSitesCollectionWithReferencesRequestBuilder : BaseRequestBuilder
    {
        public UserFollowedSitesCollectionWithReferencesRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public UserFollowedSitesCollectionWithReferencesRequest Request(IEnumerable<Option> options = null) => new UserFollowedSitesCollectionWithReferencesRequest(RequestUrl, Client, options);
    }

    public interface IUserFollowedSitesCollectionWithReferencesPage : ICollectionPage<Site>
    {
    }

    public class UserFollowedSitesCollectionWithReferencesPage : CollectionPage<Site>, IUserFollowedSitesCollectionWithReferencesPage
    {
        public UserFollowedSitesCollectionWithReferencesPage(IList<Site> items) : base(items)
        {
        }
    }

    public class UserFollowedSitesCollectionWithReferencesRequest : BaseRequest
    {
        public UserFollowedSitesCollectionWithReferencesRequest(string requestUrl, GraphServiceClient client, IEnumerable<Option> options) : base(requestUrl, client, options)
        {
        }

        public UserFollowedSitesCollectionWithReferencesRequest Filter(string value)
        {
            SetOption("$filter", value);
            return this;
        }

        public async Task<IUserFollowedSitesCollectionWithReferencesPage> GetAsync()
        {
            var response = await Client.SendAsync<CollectionResponse<Site>>(HttpMethod.Get, BuildUrl(), null).ConfigureAwait(false);
            return new UserFollowedSitesCollectionWithReferencesPage(response?.Value) { AdditionalData = response?.AdditionalData };
        }
    }

    // Sites

    public class GraphServiceSitesCollectionRequestBuilder : BaseRequestBuilder
    {
        public GraphServiceSitesCollectionRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public SiteRequestBuilder this[string id] => new SiteRequestBuilder(AppendSegment(Uri.EscapeDataString(id)), Client);
    }

    public class SiteRequestBuilder : BaseRequestBuilder
    {
        public SiteRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public DriveRequestBuilder Drive => new DriveRequestBuilder(AppendSegment("drive"), Client);
    }

    // Drives and drive items

    public class DriveRequestBuilder : BaseRequestBuilder
    {
        public DriveRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public DriveItemRequestBuilder Root => new DriveItemRequestBuilder(AppendSegment("root"), Client);

        public DriveItemsCollectionRequestBuilder Items => new DriveItemsCollectionRequestBuilder(AppendSegment("items"), Client);
    }

    public class DriveItemsCollectionRequestBuilder : BaseRequestBuilder
    {
        public DriveItemsCollectionRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public DriveItemRequestBuilder this[string id] => new DriveItemRequestBuilder(AppendSegment(Uri.EscapeDataString(id)), Client);
    }

    public class DriveItemRequestBuilder : BaseRequestBuilder
    {
        public DriveItemRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public DriveItemChildrenCollectionRequestBuilder Children => new DriveItemChildrenCollectionRequestBuilder(AppendSegment("children"), Client);

        public DriveItemRequestBuilder ItemWithPath(string path)
        {
            string escaped = string.Join("/", (path ?? string.Empty).Trim('/').Split('/').Select(Uri.EscapeDataString));
            return new DriveItemRequestBuilder(RequestUrl + ":/" + escaped + ":", Client);
        }

        public DriveItemCreateUploadSessionRequestBuilder CreateUploadSession(DriveItemUploadableProperties item = null)
        {
            return new DriveItemCreateUploadSessionRequestBuilder(AppendSegment("createUploadSession"), Client, item);
        }
    }

    public interface IDriveItemChildrenCollectionPage : ICollectionPage<DriveItem>
    {
        DriveItemChildrenCollectionRequest NextPageRequest { get; }
    }

    public class DriveItemChildrenCollectionPage : CollectionPage<DriveItem>, IDriveItemChildrenCollectionPage
    {
        public DriveItemChildrenCollectionPage(IList<DriveItem> items) : base(items)
        {
        }

        public DriveItemChildrenCollectionRequest NextPageRequest { get; private set; }

        public void InitializeNextPageRequest(GraphServiceClient client, string nextPageLinkString)
        {
            if (!string.IsNullOrEmpty(nextPageLinkString))
            {
                var options = BaseRequest.ParseNextLink(nextPageLinkString, out var baseUrl);
                NextPageRequest = new DriveItemChildrenCollectionRequest(baseUrl, client, options);
            }
        }
    }

    public class DriveItemChildrenCollectionRequestBuilder : BaseRequestBuilder
    {
        public DriveItemChildrenCollectionRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client)
        {
        }

        public DriveItemChildrenCollectionRequest Request(IEnumerable<Option> options = null) => new DriveItemChildrenCollectionRequest(RequestUrl, Client, options);
    }

    public class DriveItemChildrenCollectionRequest : BaseRequest
    {
        public DriveItemChildrenCollectionRequest(string requestUrl, GraphServiceClient client, IEnumerable<Option> options) : base(requestUrl, client, options)
        {
        }

        public DriveItemChildrenCollectionRequest Top(int value)
        {
            SetOption("$top", value.ToString());
            return this;
        }

        public DriveItemChildrenCollectionRequest Filter(string value)
        {
            SetOption("$filter", value);
            return this;
        }

        public async Task<IDriveItemChildrenCollectionPage> GetAsync()
        {
            var response = await Client.SendAsync<CollectionResponse<DriveItem>>(HttpMethod.Get, BuildUrl(), null).ConfigureAwait(false);
            var page = new DriveItemChildrenCollectionPage(response?.Value) { AdditionalData = response?.AdditionalData };
            page.InitializeNextPageRequest(Client, response?.NextLink);
            return page;
        }

        public Task<DriveItem> AddAsync(DriveItem driveItem)
        {
            return Client.SendAsync<DriveItem>(HttpMethod.Post, BuildUrl(), driveItem);
        }
    }

    public class DriveItemCreateUploadSessionRequestBuilder : BaseRequestBuilder
    {
        private readonly DriveItemUploadableProperties _item;

        public DriveItemCreateUploadSessionRequestBuilder(string requestUrl, GraphServiceClient client, DriveItemUploadableProperties item) : base(requestUrl, client)
        {
            _item = item;
        }

        public DriveItemCreateUploadSessionRequest Request(IEnumerable<Option> options = null) => new DriveItemCreateUploadSessionRequest(RequestUrl, Client, options, _item);
    }

    public class DriveItemCreateUploadSessionRequest : BaseRequest
    {
        public DriveItemCreateUploadSessionRequest(string requestUrl, GraphServiceClient client, IEnumerable<Option> options, DriveItemUploadableProperties item) : base(requestUrl, client, options)
        {
            RequestBody = new JObject();
            if (item != null)
            {
                RequestBody["item"] = JObject.FromObject(item, JsonSerializer.Create(GraphServiceClient.SerializerSettings));
            }
        }

        public JObject RequestBody { get; }

        public Task<UploadSession> PostAsync()
        {
            return Client.SendAsync<UploadSession>(HttpMethod.Post, BuildUrl(), RequestBody);
        }
    }
}
