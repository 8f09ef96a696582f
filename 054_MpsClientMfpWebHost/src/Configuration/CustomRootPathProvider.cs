/*
 * Reports WebApp.WebRootFolder, read once at construction, as Nancy's root path for views and
 * static content.
 */
using Nancy;

namespace Mps.Client.Mfp.WebHost.Configuration
{
    public class CustomRootPathProvider : IRootPathProvider
    {
        private readonly string _nancyViewsFolder;

        public CustomRootPathProvider()
        {
            _nancyViewsFolder = WebApp.WebRootFolder;
        }

        public string GetRootPath()
        {
            return _nancyViewsFolder;
        }
    }
}
