using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Autofac;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService;
using Mps.Client.Mfp.Km.OpenApiService.Implementation;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;
using DocumentCharge = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge;

namespace Security.Tests.KmOpenApi
{
    public class KmOpenApiServiceTests
    {
        private static Account CopyAccount(params DocumentCharge[] documents) =>
            new Account { Copy = new Copy { DocumentChargeList = new DocumentChargeList { DocumentCharge = documents } } };

        // 260 is A4, 1547 Legal; colour type 2 is black, 1 full colour; print side 1 simplex, 2 duplex.
        private static DocumentCharge Document(string size, string sides, string count, string colour = "2") =>
            new DocumentCharge { Code = size, ColorType = colour, PrintSide = sides, DocumentCount = count, Charge = "0" };

        [Fact]
        public void Pull_print_session_begin_from_the_device_records_its_engine_session_on_the_asset_session()
        {
            var log = new KmLog();
            var assetId = Guid.NewGuid();
            var sessions = Km.Sessions(log, Guid.NewGuid(), assetId);
            var certificate = Path.GetTempFileName();
            var environment = new KmEnvironment { PullPrintListeningPort = Km.FreePort(), OpenApiCertificateFilePath = certificate };
            var service = new PullPrintService(log, environment, sessions);
            try
            {
                service.Start();
                Assert.True(service.IsServiceStarted());

                var begun = Km.Post(environment.PullPrintListeningPort, "DevReqExtConnect",
                    "<SessionID>ENGINE-7</SessionID><BaseObject><ApplicationRegistration><Node>" + assetId + "</Node></ApplicationRegistration></BaseObject>");
                Assert.Contains("<Result>true</Result>", begun);
                Assert.Equal("ENGINE-7", KmSession.Convert(sessions.GetSessionAsync(assetId).Result).EngineSessionId);

                // A device with no session on this site is refused.
                var unknown = Km.Post(environment.PullPrintListeningPort, "DevReqExtConnect",
                    "<SessionID>ENGINE-8</SessionID><BaseObject><ApplicationRegistration><Node>" + Guid.NewGuid() + "</Node></ApplicationRegistration></BaseObject>");
                Assert.Contains("<Result>false</Result>", unknown);

                var authenticated = Km.Post(environment.PullPrintListeningPort, "DevReqExtAuthenticate", "<SessionID>ENGINE-7</SessionID>");
                Assert.Contains("<Result>true</Result>", authenticated);
                Assert.Contains("<UserName>TEST</UserName>", authenticated);

                service.Stop();
                Assert.False(service.IsServiceStarted());
                Assert.Throws<System.Net.WebException>(() => Km.Post(environment.PullPrintListeningPort, "DevReqExtConnect",
                    "<SessionID>ENGINE-9</SessionID><BaseObject><ApplicationRegistration><Node>" + assetId + "</Node></ApplicationRegistration></BaseObject>"));
                Assert.Equal("ENGINE-7", KmSession.Convert(sessions.GetSessionAsync(assetId).Result).EngineSessionId);
            }
            finally
            {
                service.Stop();
                File.Delete(certificate);
            }
        }

        [Fact]
        public void Pull_print_service_does_not_start_without_its_certificate_file()
        {
            var log = new KmLog();
            var environment = new KmEnvironment { PullPrintListeningPort = Km.FreePort(), OpenApiCertificateFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".p12") };
            var service = new PullPrintService(log, environment, Km.Sessions(log, Guid.NewGuid(), Guid.NewGuid()));

            service.Start();

            Assert.False(service.IsServiceStarted());
            Assert.Contains(log.Errors, e => e.Contains("certificate file not found"));
        }

        [Fact]
        public void Charge_notices_become_jobs_with_page_and_sheet_counts()
        {
            var log = new KmLog();
            var assetId = Guid.NewGuid();
            var copy = Km.Charge(assetId, "mac", "1", "1", CopyAccount(Document("260", "2", "3"), Document("1547", "1", "2")));
            var helper = new ChargeNotifyEventHelper(log, copy);

            // One job per document entry: three duplex A4 sheets, then two simplex Legal sheets.
            var perDocument = helper.TranslateToBeaconCopyJobs();
            Assert.Equal(2, perDocument.Count);
            Assert.Equal(("A4", true, 6, 3), (perDocument[0].PaperSize, perDocument[0].Duplex, perDocument[0].JobCounts.Pages, perDocument[0].JobCounts.Sheets));
            Assert.Equal(("Legal", false, 2, 2), (perDocument[1].PaperSize, perDocument[1].Duplex, perDocument[1].JobCounts.Pages, perDocument[1].JobCounts.Sheets));

            // Merged: one duplex entry makes the whole job duplex, 8 pages on 4 sheets, the last size wins.
            var merged = helper.TranslateToBeaconCopyJob();
            Assert.Equal(("Legal", true, 8, 4, 1), (merged.PaperSize, merged.Duplex, merged.JobCounts.Pages, merged.JobCounts.Sheets, merged.JobCounts.Copies));
            Assert.Equal(8, merged.JobCounts.PagesBW + merged.JobCounts.PagesColor);

            // Fax carries no size or sides: simplex Letter, one page per sheet.
            var faxAccount = new Account { Fax = new Fax { FaxDocumentChargeList = new FaxDocumentChargeList { FaxDocument = new[] { new FaxDocument { X = "210", Y = "297", DocumentCount = "4", Charge = "0" } } } } };
            var fax = new ChargeNotifyEventHelper(log, Km.Charge(assetId, "mac", "2", "4", faxAccount)).TranslateToBeaconFaxJob();
            Assert.Equal(("Letter", false, 4, 4, 4), (fax.PaperSize, fax.Duplex, fax.JobCounts.Pages, fax.JobCounts.Sheets, fax.JobCounts.PagesBW));

            // A notice without the job kind asked for yields an empty job rather than an exception.
            var none = helper.TranslateToBeaconFaxJob();
            Assert.Equal((0, 0), (none.JobCounts.Pages, none.JobCounts.Sheets));
        }

        [Fact]
        public void A_charge_notice_is_transacted_once_for_the_user_of_its_auth_parameter_and_a_repeat_is_ignored()
        {
            var log = new KmLog();
            var assetId = Guid.NewGuid();
            var sessions = Km.Sessions(log, Guid.NewGuid(), assetId);
            var jobs = new KmJobsRecorder();
            // The program's own mapper: the token comes back from the protected map by its auth parameter.
            var users = new Mps.Client.Mfp.Km.OpenApiService.Implementation.UserMapper.InMemoryUserMapper();
            var authParam = users.AccessTokenToAuthParam(new AccessToken { AccessToken = "token-of-alice" });
            var processor = new JobProcessor(log, jobs, sessions, new KmNoCustomerContext(), users);

            Assert.True(processor.QueueJob(Km.Charge(assetId, "00:11:22:33:44:55", "41", "1", CopyAccount(Document("260", "1", "2")), authParam.ToString(), "2", "3")));
            Assert.True(SpinWait.SpinUntil(() => jobs.Transactions.Count == 1, 10000));
            Assert.True(processor.QueueJob(Km.Charge(assetId, "00:11:22:33:44:55", "41", "1", CopyAccount(Document("260", "1", "2")), authParam.ToString(), "2", "3")));
            // Three black sheets and one colour sheet: one transaction per colour kind.
            Assert.True(processor.QueueJob(Km.Charge(assetId, "00:11:22:33:44:55", "42", "1", CopyAccount(Document("260", "1", "3"), Document("260", "1", "1", "1")), authParam.ToString(), "2", "3")));
            Assert.True(SpinWait.SpinUntil(() => jobs.Transactions.Count == 3, 10000));
            Thread.Sleep(300);

            Assert.Equal(3, jobs.Transactions.Count);
            Assert.All(jobs.Transactions, t => Assert.Equal("token-of-alice", t.Token.AccessToken));
            Assert.All(jobs.Transactions, t => Assert.Equal(assetId, ((CopyTransaction)t.Transaction).AssetId));
            Assert.Equal(new[] { (2, 0), (3, 0), (0, 1) }, jobs.Transactions.Select(t => (t.Transaction.Counts.PagesBW, t.Transaction.Counts.PagesColor)).OrderBy(c => c.PagesColor).ThenBy(c => c.PagesBW));

            // A notice whose node is not an asset id is not queued.
            Assert.False(processor.QueueJob(Km.Charge("not-an-asset", "mac", "43", "1", CopyAccount())));
        }

        [Fact]
        public void A_charge_notice_whose_transactions_the_cloud_fails_is_logged_as_failed()
        {
            var log = new KmLog();
            var assetId = Guid.NewGuid();
            var jobs = new KmJobsRecorder { Failure = new InvalidOperationException("Response status code does not indicate success: 500") };
            var users = new Mps.Client.Mfp.Km.OpenApiService.Implementation.UserMapper.InMemoryUserMapper();
            var authParam = users.AccessTokenToAuthParam(new AccessToken { AccessToken = "token-of-alice" });
            var processor = new JobProcessor(log, jobs, Km.Sessions(log, Guid.NewGuid(), assetId), new KmNoCustomerContext(), users);

            // Black and colour sheets: both transactions are still sent, and their failure is not lost.
            Assert.True(processor.QueueJob(Km.Charge(assetId, "00:11:22:33:44:55", "44", "1", CopyAccount(Document("260", "1", "3"), Document("260", "1", "1", "1")), authParam.ToString(), "2", "3")));

            Assert.True(SpinWait.SpinUntil(() => log.Errors.Contains("Exception caught in [JobProcessor.ProcessChargeNotifyEvent]"), 10000));
            Assert.Equal(2, jobs.Transactions.Count);
        }

        [Fact]
        public void One_device_s_counter_notice_and_pull_print_session_at_the_site_s_function_versions_are_answered_by_the_started_listeners()
        {
            var settings = Km.SiteSettings();
            var log = new KmLog();
            var assetId = Guid.NewGuid();
            var certificate = Path.GetTempFileName();
            var environment = new KmEnvironment { AuthListeningPort = Km.FreePort(), PullPrintListeningPort = Km.FreePort(), OpenApiCertificateFilePath = certificate };
            using (var container = Km.Container(log, environment, Km.Sessions(log, Guid.NewGuid(), assetId), new KmCardEvents()))
            {
                var listeners = container.Resolve<IOpenApiServiceManager>();
                listeners.Start();
                try
                {
                    var device = "<ApplicationRegistration><Node>" + assetId + "</Node></ApplicationRegistration><DeviceInformation><DeviceID>00:11:22:33:44:55</DeviceID></DeviceInformation>";
                    // A counter notice without charges carries every counter of the device; 086's handler acknowledges it.
                    var counters = string.Concat(typeof(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CounterNS.Counter).GetProperties().Select(c => "<" + c.Name + ">3</" + c.Name + ">"));
                    var counted = Km.Post(environment.AuthListeningPort, "DevReqExtNotifyCounter", device + "<User><ID>1234</ID></User><Counter>" + counters + "</Counter>",
                        "7", settings.AuthBrowserFunctionVersions[0]);
                    Assert.Contains("<ResultInfo>" + OAPConvert.ONOFF(true) + "</ResultInfo>", counted);

                    var begun = Km.Post(environment.PullPrintListeningPort, "DevReqExtConnect", "<SessionID>ENGINE-1</SessionID><BaseObject>" + device + "</BaseObject>",
                        "22", settings.PullPrintFunctionVersions[0]);
                    Assert.Contains("<Result>true</Result>", begun);
                }
                finally
                {
                    listeners.Stop();
                    File.Delete(certificate);
                }
            }
        }

        [Fact]
        public void The_module_registers_the_openapi_child_service_and_its_listeners()
        {
            var environment = new KmEnvironment { AuthListeningPort = Km.FreePort(), PullPrintListeningPort = Km.FreePort(), OpenApiCertificateFilePath = "KMCertificate.p12" };
            using (var container = Km.Container(new KmLog(), environment, Km.Sessions(new KmLog(), Guid.NewGuid(), Guid.NewGuid()), new KmCardEvents()))
            {
                var child = Assert.Single(container.Resolve<IEnumerable<IChildService>>());
                Assert.IsType<OpenApiServiceManager>(child);
                Assert.Same(child, container.Resolve<IOpenApiServiceManager>());

                var authBrowser = container.Resolve<IAuthenticationBrowserService>();
                Assert.Same(authBrowser, container.Resolve<IAuthenticationBrowserService>());
                Assert.Equal(environment.AuthListeningPort, authBrowser.AuthenticationBrowserServer.Port);
                Assert.Same(container.Resolve<IPullPrintService>(), container.Resolve<IPullPrintService>());
                Assert.Same(container.Resolve<IUserMapper>(), container.Resolve<IUserMapper>());
                Assert.NotNull(container.Resolve<IKmDeviceManager>());
            }
        }
    }
}
