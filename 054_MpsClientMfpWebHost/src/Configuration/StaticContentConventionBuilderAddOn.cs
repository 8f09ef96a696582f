using System;
using Nancy;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.Cookies;
using System.IO.Compression;

namespace Mps.Client.Mfp.WebHost.Configuration
{
    /// <summary>
    /// An add on class that adds a convention to add the cache control header to the static content convention. This 
    /// should get pushed out to the static content convention builder class, it's existence here is temporary.
    /// </summary>
    internal static class StaticContentConventionBuilderAddOn
    {
        /// <summary>
        /// Adds a directory to the static content convention with the cache control header.
        /// </summary>
        /// <param name="requestedPath">The requested path.</param>
        /// <param name="maxAgeDays">The max age days.</param>
        /// <param name="contentPath">The content path.</param>
        /// <param name="allowedExtensions">The allowed extensions.</param>
        /// <returns>
        /// The delegate that builds the response.
        /// </returns>
        public static Func<NancyContext, string, Response> AddDirectoryWithCacheControlHeader(string requestedPath, int maxAgeDays, string contentPath = null, params string[] allowedExtensions)
        {
            Func<NancyContext, string, Response>  responseBuilder;
            // The inner builder returns null for paths outside this directory or with other
            // extensions, so the convention chain can try the next one.
            responseBuilder = StaticContentConventionBuilder.AddDirectory(requestedPath, contentPath, allowedExtensions);

            return (context, root) =>
            {
                Response response = responseBuilder(context, root);

                if(response != null)
                {
                    // 7 days gives "604800", sent as "Cache-Control: max-age=604800".
                    var maxAgeSeconds = TimeSpan.FromDays(maxAgeDays).TotalSeconds.ToString();

                    // Add rather than assignment, so a Cache-Control header already present from
                    // the inner builder would cause a duplicate-key error.
                    response.Headers.Add("Cache-Control", "max-age=" + maxAgeSeconds);
                }

                return response;
            };
        }
    }
}
