/*
 * Serves a browser test UI under /TestUI: HTML pages, the scripts, images and fonts those pages
 * link to, and one POST endpoint that takes device feature results. All routes are registered in
 * the constructor as fixed Nancy paths. The POST handler binds the request into
 * DeviceFeatureTestData, logs its formatted text, and sends the same object back as the response.
 */
using System;
using System.IO.Abstractions;
using Nancy;
using Nancy.Json;
using Nancy.ModelBinding;
using Nancy.Responses;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.WebHost.Modules
{
    /// <summary>
    /// Nancy discovers modules itself and runs the constructor to register routes, so this class
    /// has no members beyond the constructor and its constants.
    /// </summary>
    internal class TestUIModule : NancyModule
    {        
        /// <summary>
        /// The injected logger; only the POST route uses it.
        /// </summary>
        private readonly ILogProvider _logger;

        private const string dynamicResxPrefix = "dynamic_";
        private const string resxSeparator = "_";
        /// <summary>
        /// Only the index route uses rootRoute and rootPath. The other routes spell "/TestUI" and
        /// "testUI" inline, so renaming the folder or URL means editing every route.
        /// </summary>
        private const string rootRoute = "/TestUI";
        private const string rootPath = "testUI";


        public TestUIModule(ILogProvider logger)
        {        
            // Failing here at construction means the POST handler never runs with a null logger.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));

            Get[rootRoute] = parameters =>
            {                
                // Nancy's view locator resolves "testUI/index" to a view file; no model is passed.
                return View[rootPath + "/index"];
            };

            Get["/TestUI/Styles"] = parameters =>
            {                
                return View["testUI/page_Styles"];
            };

            Get["/TestUI/Fonts"] = parameters =>
            {                
                return View["testUI/page_Fonts"];
            };

            Get["/TestUI/JS"] = parameters =>
            {                
                return View["testUI/page_JS"];
            };

            Get["/TestUI/AJAX"] = parameters =>
            {                
                return View["testUI/page_AJAX"];
            };

            Get["/TestUI/ScreenSize"] = parameters =>
            {                
                return View["testUI/page_ScreenSize"];
            };

            Get["/TestUI/Images"] = parameters =>
            {                
                return View["testUI/page_Images"];
            };

            Get["/TestUI/AutoTest"] = parameters =>
            {                
                return View["testUI/page_AutoTest"];
            };

            #region Files linked from views

            Get["/TestUI/ajax.js"] = parameters =>
            {                
                // AsFile picks the content type from the file extension; the path is relative to
                // the application root.
                return Response.AsFile("testUI/ajax.js");
            };

            Get["/TestUI/ajaxPartial.html"] = parameters =>
            {                
                return Response.AsFile("testUI/ajaxPartial.html");
            };

            Get["/TestUI/ajaxTempData.json"] = parameters =>
            {                
                // GenericFileResponse sets the content type explicitly instead of deriving it from
                // the extension.
                return new GenericFileResponse("testUI/ajaxTempData.json", "application/json");
            };

            Get["/TestUI/modernizr-custom.js"] = parameters =>
            {                
                return Response.AsFile("testUI/modernizr-custom.js");
            };

            Get["/TestUI/objectShim.js"] = parameters =>
            {                
                return Response.AsFile("testUI/objectShim.js");
            };

            Get["/TestUI/layout_grid.png"] = parameters =>
            {                
                // AsImage also derives the image content type from the extension, covering the
                // png, gif and svg files here.
                return Response.AsImage("testUI/layout_grid.png");
            };

            Get["/TestUI/layout_benchmark.gif"] = parameters =>
            {                
                return Response.AsImage("testUI/layout_benchmark.gif");
            };

            Get["/TestUI/kiwi.svg"] = parameters =>
            {                
                return Response.AsImage("testUI/kiwi.svg");
            };

            Get["/TestUI/kiwi.png"] = parameters =>
            {                
                return Response.AsImage("testUI/kiwi.png");
            };

            Get["/TestUI/key.png"] = parameters =>
            {                
                return Response.AsImage("testUI/key.png");
            };

            Get["/TestUI/kanit-v3-latin-regular.eot"] = parameters =>
            {                
                return new GenericFileResponse("testUI/kanit-v3-latin-regular.eot", "application/vnd.ms-fontobject");
            };

            Get["/TestUI/kanit-v3-latin-regular.woff2"] = parameters =>
            {                
                return new GenericFileResponse("testUI/kanit-v3-latin-regular.woff2", "font/woff2");
            };

            Get["/TestUI/kanit-v3-latin-regular.woff"] = parameters =>
            {                
                return new GenericFileResponse("testUI/kanit-v3-latin-regular.woff", "font/woff");
            };

            Get["/TestUI/kanit-v3-latin-regular.ttf"] = parameters =>
            {                
                return new GenericFileResponse("testUI/kanit-v3-latin-regular.ttf", "application/x-font-truetype");
            };

            // A browser sends no "#Kanit" fragment: the font's URL names the file, the fragment its font id.
            Get["/TestUI/kanit-v3-latin-regular.svg"] = parameters =>
            {                
                return new GenericFileResponse("testUI/kanit-v3-latin-regular.svg", "image/svg+xml");
            };
            #endregion

            Post["/TestUI/DeviceFeatureTest"] = parameters =>
            {                
                // Bind fills properties from request fields with matching names; fields that are
                // absent stay null.
                var deviceTestData = this.Bind<DeviceFeatureTestData>();
                // Logs under a fixed vendor constant with an empty third argument.
                _logger.Runtime.Log(Vendor.Canon, deviceTestData.GetLogMessage(), "");
                // Returning the model lets Nancy negotiate the response format, such as JSON for
                // an AJAX caller.
                return deviceTestData;
            };

        }       
    }

    public class DeviceFeatureTestData
    {        
        public string Heading { get; set; }        
        public string FeatureData { get; set; }
        public string MakeModel { get; set; }
        public string UserAgent { get; set; }

        /// <summary>
        /// Null properties concatenate as empty text. Null FeatureData becomes empty, leaving only
        /// the three header lines. "; " is replaced before ";" so no leading space stays on a line.
        /// Example: Heading "H", MakeModel "M", UserAgent "U", FeatureData "a; b;c" gives "H",
        /// "Make/Model: M", "User-Agent: U", "a", "b", "c" on separate lines.
        /// </summary>
        public string GetLogMessage()
        {
            string rtnValue = Heading + Environment.NewLine;
            rtnValue = rtnValue + "Make/Model: " + MakeModel + Environment.NewLine;
            rtnValue = rtnValue + "User-Agent: " + UserAgent + Environment.NewLine;
            return (FeatureData ?? string.Empty).Replace("; ", Environment.NewLine)
                .Replace(";", Environment.NewLine)
                .Insert(0, rtnValue);
        }
    }

}
