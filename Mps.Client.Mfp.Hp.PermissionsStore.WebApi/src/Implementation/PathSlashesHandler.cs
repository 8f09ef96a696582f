using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Implementation
{
    /// <summary>
    /// The agents join "/HaveChanged" onto a store address that already ends with a slash; the
    /// doubled slash is folded before routing so the request reaches its action.
    /// </summary>
    public class PathSlashesHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var path = request.RequestUri.AbsolutePath;
            if (path.Contains("//"))
            {
                request.RequestUri = new UriBuilder(request.RequestUri) { Path = Regex.Replace(path, "/{2,}", "/") }.Uri;
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
