// Stand-in for Microsoft.Owin.Hosting: the URLs and server factory a self-hosted OWIN app starts with.
using System.Collections.Generic;

namespace Microsoft.Owin.Hosting
{
    public class StartOptions
    {
        public StartOptions()
        {
            Urls = new List<string>();
            Settings = new Dictionary<string, string>();
        }

        public StartOptions(string url) : this()
        {
            Urls.Add(url);
        }

        public IList<string> Urls { get; private set; }

        public int? Port { get; set; }

        public string ServerFactory { get; set; }

        public string AppStartup { get; set; }

        public IDictionary<string, string> Settings { get; private set; }
    }
}
