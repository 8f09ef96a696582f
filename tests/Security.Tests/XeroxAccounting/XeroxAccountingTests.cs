using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Xerox.Accounting;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.XeroxAccounting
{
    /// <summary>
    /// The job limits callbacks (D5) the device sends to the accounting service, hosted over WCF on
    /// 127.0.0.1 by its own host initializer and module; the accounting log is read from a device
    /// on 127.0.0.1.
    /// </summary>
    public class XeroxAccountingTests
    {
        private const string JbaRecord =
            "\"copy:1\"\r\njob-identifier = 1\r\njob-owner = jdoe\r\njob-name = name1\r\njob-type = copy\r\n" +
            "jba-completed-reasons = completed-successfully\r\nXRX_ACCTID = 6f1c1f0e-9a57-4a55-a3c3-6f47b8d0c6a1\r\n" +
            "jba-total-duplex-sheets = 1\r\njba-media-block-1 = plain,x,210x297,2,0,3,1\r\n";

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void The_device_gets_jobs_released_and_its_accounting_log_is_fetched_and_purged_on_change()
        {
            var logged = new List<string>();
            var log = Fake<ILogger>.Create((m, a) =>
            {
                if (a.Length > 1 && a[1] is string s) lock (logged) logged.Add(s);
                return null;
            });
            using (var device = new FakeXeroxDevice(r => r.Path.EndsWith("get_acct") ? JbaRecord : "0"))
            {
                var address = "http://127.0.0.1:" + FreePort() + "/xerox/accounting";
                var builder = new ContainerBuilder();
                builder.RegisterModule<XeroxConvAuthAutofacModule>();
                builder.RegisterInstance(Fake<ILogProvider>.Create((m, a) => log));
                builder.RegisterInstance(Fake<ISppJobsService>.Create());
                builder.RegisterInstance(Fake<ICustomerContextHelper>.Create());
                builder.RegisterInstance(Fake<IXeroxSetting>.Create((m, a) =>
                    m.Name == "get_AccountingServiceAddress" ? address :
                    m.Name == "get_XeroxExtraData" ? new XeroxExtraData { HttpsPort = device.Port } : (object)null));
                builder.RegisterInstance(new GlobalErrorHandlerBehavior(Fake<IGlobalErrorHandler>.Create())).As<IGlobalErrorHandlerBehavior>();
                Security.Tests.Deployment.DeploymentHost.RegisterServiceHosts(builder, typeof(AccountingServiceHostInitializer).Assembly);

                using (var container = builder.Build())
                {
                    var initializer = container.Resolve<IServiceHostInitializer>();
                    initializer.Initialize();
                    try
                    {
                        var client = new JobLimitsDeviceClientPortClient(new BasicHttpBinding(), new EndpointAddress(address));

                        var approval = client.JobApproval(new JobApprovalRequestType { JobLimitsDeviceClientSchema_JobApprovalRequestPayload = "<JobApprovalRequestPayload />" });
                        var payload = System.Xml.Linq.XElement.Parse(approval.JobLimitsDeviceClientSchema_JobApprovalResponsePayload);
                        Assert.Equal("JobApprovalResponsePayload", payload.Name.LocalName);
                        Assert.Equal("Release", (string)payload.Element("ProceedState"));
                        Assert.Empty(device.Requests);

                        client.Close();

                        // The notice as the device posts it; the reply carries an empty body.
                        using (var web = new WebClient())
                        {
                            web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                            web.Headers["SOAPAction"] = "\"http://xml.namespaces.xerox.com/enterprise/JobLimitsDeviceClient/1/AccountingLogChange\"";
                            web.UploadString(address, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                                "<VoidRequest xmlns=\"http://www.xerox.com/webservices/JobLimitsDeviceClient/1\" /></s:Body></s:Envelope>");
                        }

                        Assert.Equal(new[] { "/acct/get_acct", "/acct/purge" }, device.Requests.Select(r => r.Path));
                        Assert.Contains("Retrieved 1 jobs from engine.", logged);
                    }
                    finally
                    {
                        initializer.Dispose();
                    }
                }
            }
        }
    }
}
