/*
 * Serves a static HTML page from the application's base directory at api/device-unsecured, reading
 * the file on every request. On success the page is returned as text/html in a response built by
 * the injected factory. A read failure is logged and answered with 400 carrying the exception.
 */
namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Controllers
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Web.Http;

    using ElteLix.Mps.Client.Mfp.Constants;

    public class SolvimexDeviceController : ApiController
    {
        private const string UnsecuredPagePath = "ViewPage/printerUnsecuredPage.html";

        private const string HtmlMediaType = "text/html";

        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider _logger;

        /// <summary>
        /// Supplies the response object returned on success; the error path uses
        /// Request.CreateErrorResponse instead.
        /// </summary>
        private readonly Func<HttpResponseMessage> _httpResponseMessageFactory;

        public SolvimexDeviceController(
            ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider logger,
            Func<HttpResponseMessage> httpResponseMessageFactory)
        {
            _logger = logger;
            _httpResponseMessageFactory = httpResponseMessageFactory;
        }

        [HttpGet]
        [Route("api/device-unsecured")]
        public HttpResponseMessage Get()
        {
            var methodName = nameof(SolvimexDeviceController) + "." + nameof(this.Get);
            _logger.Runtime.Log(Vendor.Solvimex, "[" + methodName + "] called");

            var result = _httpResponseMessageFactory();
            try
            {
                // The path is a plain concatenation of the base directory and the relative page
                // path, with no separator added between them.
                var newString = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + UnsecuredPagePath);
                result.Content = new StringContent(newString);
                result.Content.Headers.ContentType = new MediaTypeHeaderValue(HtmlMediaType);
                return result;
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(
                    Vendor.Solvimex,
                    e,
                    $"Exception caught in [{methodName}] {e.Message.ToString()}");
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, e);
            }
        }
    }
}
