/*
 * Serves GET /api/version by wrapping the execution environment's assembly version in a small
 * object and serializing it with Newtonsoft. The JSON text is returned through a TextResponse with
 * 200. The work is synchronous and is wrapped in completed tasks to fit the async route.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Newtonsoft.Json;
using Nancy;
using Nancy.Responses;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class AssemblyVersion
    {
        public string Version { get; set; }
    }

    public class VersionModule : NancyModule
    {
        private readonly ILogProvider _logger;
        private readonly IExecutionEnvironment _executionEnvironment;

        public VersionModule(ILogProvider logger, IExecutionEnvironment executionEnvironment)
        {
            _logger = logger;
            _executionEnvironment = executionEnvironment;

            Get["/api/version", true] = async (_, __) =>
            {
                return await GetVersion();
            };
        }

        private Task<TextResponse> GetVersion()
        {
            var methodName = $"{nameof(VersionModule)}.{nameof(GetVersion)}";

            try
            {
                var assemblyVersion = new AssemblyVersion
                {
                    Version = _executionEnvironment.AssemblyVersion
                };

                // The property name is kept as-is, giving text shaped like {"Version":<value>}; a
                // null version serializes as null.
                var json = JsonConvert.SerializeObject(assemblyVersion);

                return Task.FromResult(new TextResponse(HttpStatusCode.OK, json));
            }
            catch (Exception e)
            {
                // Failures are logged and answered with 400 and an empty body, not a server error
                // status.
                _logger.Runtime.LogError(Vendor.Unknown, e, $"[{methodName}] Error servicing version request.");
                return Task.FromResult(new TextResponse(HttpStatusCode.BadRequest));
            }
        }
    }
}
