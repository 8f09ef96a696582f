// Stand-in for Nancy: the parts of the request URL.
namespace Nancy
{
    public class Url
    {
        public string Scheme { get; set; } = "http";

        public string HostName { get; set; } = "localhost";

        public int? Port { get; set; }

        public string BasePath { get; set; } = string.Empty;

        public string Path { get; set; } = "/";

        public string Query { get; set; } = string.Empty;

        public string SiteBase
        {
            get
            {
                bool defaultPort = !Port.HasValue || (Scheme == "http" && Port == 80) || (Scheme == "https" && Port == 443);
                return Scheme + "://" + HostName + (defaultPort ? string.Empty : ":" + Port.Value);
            }
        }

        public override string ToString()
        {
            return SiteBase + BasePath + Path + (string.IsNullOrEmpty(Query) ? string.Empty : (Query.StartsWith("?") ? Query : "?" + Query));
        }
    }
}
