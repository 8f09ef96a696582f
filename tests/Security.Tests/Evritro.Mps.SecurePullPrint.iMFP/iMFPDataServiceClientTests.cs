using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Flurl.Http;
using Newtonsoft.Json.Linq;
using Xunit;
using Errors = Evritro.Mps.SecurePullPrint.iMFP.DataService.Errors;

namespace Security.Tests.SecurePullPrintImfp
{
    public class iMFPDataServiceClientTests
    {
        private static readonly Guid Asset = Guid.Parse("5b0a7c39-2f7e-4a55-9a40-1d1e8f1c2b11");

        [Fact]
        public async Task Calls_send_path_query_bearer_token_and_json_body()
        {
            using (var server = new LoopbackServer(r => r.PathAndQuery.StartsWith("/jobs?")
                ? (200, "{\"Items\":[{\"Identifier\":\"j1\",\"JobPdl\":\"pdf\",\"TotalPages\":3}],\"Count\":1,\"NextPageLink\":\"next\"}")
                : r.PathAndQuery.StartsWith("/jobs/Actions/Release")
                    ? (200, "{\"Id\":\"rel-1\",\"Status\":0}")
                    : (200, "{\"Theme\":\"dark\",\"ScanToEmailSettings\":{\"SmtpPort\":25,\"Office365EmailEnabled\":true}}")))
            using (var client = new iMFPDataServiceClient(new FlurlClient(server.BaseUrl)))
            {
                var jobs = await client.GetJobsAsync("tok-1", Asset, 5);
                var release = await client.ReleaseJobsAsync("tok-2", new ReleaseJobsRequest
                {
                    AssetId = Asset,
                    Jobs = new[] { new ReleaseJobRequest { Identifier = "j1", Options = new ReleaseJobOptionsRequest { Retain = true } } }
                });
                var settings = await client.GetSettingsAsync("tok-3");

                var requests = server.Requests.ToArray();
                Assert.Equal("GET", requests[0].Method);
                Assert.Equal($"/jobs?assetId={Asset}&limit=5", requests[0].PathAndQuery);
                Assert.Equal("Bearer tok-1", requests[0].Authorization);
                var job = Assert.Single(jobs.Items);
                Assert.Equal(("j1", "pdf", 3, "next"), (job.Identifier, job.JobPdl, job.TotalPages, jobs.NextPageLink));

                Assert.Equal(("POST", "/jobs/Actions/Release", "Bearer tok-2"), (requests[1].Method, requests[1].PathAndQuery, requests[1].Authorization));
                var body = JObject.Parse(requests[1].Body);
                Assert.Equal(Asset.ToString(), (string)body["AssetId"]);
                Assert.Equal("j1", (string)body["Jobs"][0]["Identifier"]);
                Assert.True((bool)body["Jobs"][0]["Options"]["Retain"]);
                Assert.Equal(("rel-1", SecureJobReleaseStatusEnum.InProgress), (release.Id, release.Status));

                // No assetId: the parameter is left out of the query.
                Assert.Equal("/settings", requests[2].PathAndQuery);
                Assert.Equal(("dark", 25, true), (settings.Theme, settings.ScanToEmailSettings.SmtpPort, settings.ScanToEmailSettings.Office365EmailEnabled));
            }
        }

        [Fact]
        public async Task Error_answers_become_MFPDataServiceException_with_the_server_error_or_the_status()
        {
            const string errorBody = "{\"ErrorContext\":\"SecurePullPrintiMFPDataServiceErrors\",\"ErrorCode\":\"JobAccessForbidden\",\"Status\":403," +
                                     "\"UserMessage\":\"denied\",\"AdminMessage\":\"admin denied\",\"DeveloperMessage\":\"job owned by another user\"}";
            using (var server = new LoopbackServer(r => r.PathAndQuery.StartsWith("/jobs/") ? (403, errorBody) : (503, "<html>down</html>")))
            using (var client = new iMFPDataServiceClient(new FlurlClient(server.BaseUrl)))
            {
                var fromServer = await Assert.ThrowsAsync<MFPDataServiceException>(() => client.GetJobByIdAsync("tok", Guid.NewGuid()));
                Assert.Equal(("SecurePullPrintiMFPDataServiceErrors", "JobAccessForbidden", (HttpStatusCode?)HttpStatusCode.Forbidden),
                    (fromServer.Error.ErrorContext, fromServer.Error.ErrorCode, fromServer.Error.HttpStatusCode));
                Assert.Equal(("denied", "admin denied", "job owned by another user"), (fromServer.Error.UserMessage, fromServer.Error.AdminMessage, fromServer.Message));
                Assert.IsType<FlurlHttpException>(fromServer.InnerException);

                // A body without an error code: the status name is the code, under this library's context.
                var fromStatus = await Assert.ThrowsAsync<MFPDataServiceException>(() => client.GetUserInfoAsync("tok"));
                Assert.Equal((Errors.Context, "ServiceUnavailable", (HttpStatusCode?)HttpStatusCode.ServiceUnavailable),
                    (fromStatus.Error.ErrorContext, fromStatus.Error.ErrorCode, fromStatus.Error.HttpStatusCode));
                Assert.Equal((Errors.GenericErrorUserMessage, "The operation failed due to an unhandled exception."), (fromStatus.Error.UserMessage, fromStatus.Message));
            }
        }

        [Fact]
        public void Errors_carry_the_service_context_code_status_and_parameters()
        {
            var error = Errors.UpsertOutputAssetFailed(Asset, "00:11:22:33:44:55", "SN1");

            Assert.Equal(("SecurePullPrintiMFPDataServiceErrors", "UpsertOutputAssetFailed", (HttpStatusCode?)HttpStatusCode.BadRequest),
                (error.ErrorContext, error.ErrorCode, error.HttpStatusCode));
            Assert.Contains("{{MacAddress}}", error.AdminMessage);
            Assert.Equal("00:11:22:33:44:55", error.Parameters.GetType().GetProperty("macAddress").GetValue(error.Parameters));
            Assert.Equal(HttpStatusCode.Forbidden, Errors.JobAccessForbidden().HttpStatusCode);
        }
    }
}
