using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml.Linq;
using Solvimex.Sdk.Implementation;
using Solvimex.Sdk.Scan;
using Solvimex.Sdk.ScanEventService;
using Solvimex.Sdk.ScanService;
using Xunit;

namespace Security.Tests.SolvimexSdk
{
    public class ScanJobTests
    {
        private static readonly XNamespace Scan = "http://schemas.microsoft.com/windows/2006/08/wdp/scan";
        private static readonly XNamespace Wse = "http://schemas.xmlsoap.org/ws/2004/08/eventing";
        private static readonly XNamespace Wsa = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        private const string ReceiverUrl = "http://127.0.0.1:8080/solvimex/scan?assetId=1";
        private const string LandscapeA4Duplex = "{\"ScanAttributes\":{\"FileType\":\"pdf\",\"ScanColor\":\"RGB24\",\"MediaSizeName\":\"210 297\","
            + "\"OriginalSide\":\"duplex\",\"ScanResolution\":\"300\",\"MediaOrientation\":\"landscape\"}}";

        /// <summary>
        /// The SDK with its scanner clients pointed at the test's scanner (SOAP 1.2, WS-Addressing 2004/08, as the SDK binds).
        /// </summary>
        private static SolvimexSdkService ConnectedSdk(SoapEndpoint scanner)
        {
            var sdk = new SolvimexSdkService();
            sdk.SetPrinterConfig("127.0.0.1", ReceiverUrl);
            var binding = new CustomBinding(
                new TextMessageEncodingBindingElement(MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.WSAddressingAugust2004), Encoding.UTF8),
                new HttpTransportBindingElement());
            var address = new EndpointAddress(scanner.Url);
            sdk._scannerServiceTypeClient = new ScannerServiceTypeClient(binding, address);
            sdk._eventSourceClient = new EventSourceClient(binding, address);
            sdk._subscriptionManagerClient = new SubscriptionManagerClient(binding, address);
            return sdk;
        }

        private static XElement Answer(XElement body, Func<XElement, XElement> scanAnswer)
        {
            if (body.Name == Wse + "Subscribe")
            {
                return new XElement(Wse + "SubscribeResponse",
                    new XElement(Wse + "SubscriptionManager",
                        new XElement(Wsa + "Address", "http://127.0.0.1/sm"),
                        new XElement(Wsa + "ReferenceProperties",
                            new XElement(Wse + "Identifier", new XAttribute(XNamespace.Xmlns + "wse", Wse), "uuid:" + Guid.NewGuid()))),
                    new XElement(Wse + "Expires", "PT1H"));
            }

            return scanAnswer(body);
        }

        private static XElement DefaultTicket(string name) =>
            new XElement(Scan + name,
                new XElement(Scan + "DocumentParameters",
                    new XElement(Scan + "Format", new XAttribute("MustHonor", "true"), "jfif"),
                    new XElement(Scan + "InputSource", "Platen"),
                    new XElement(Scan + "InputSize", new XElement(Scan + "InputMediaSize", new XElement(Scan + "Width", 216), new XElement(Scan + "Height", 279))),
                    new XElement(Scan + "ContentType", "Auto"),
                    new XElement(Scan + "Rotation", "0"),
                    new XElement(Scan + "MediaSides", new XElement(Scan + "MediaFront",
                        new XElement(Scan + "ColorProcessing", "Grayscale8"),
                        new XElement(Scan + "Resolution", new XElement(Scan + "Width", 200), new XElement(Scan + "Height", 200))))));

        private static XElement Elements(XElement element) =>
            new XElement(Scan + "GetScannerElementsResponse", new XElement(Scan + "ScannerElements", new XElement(Scan + "ElementData", element)));

        [Fact]
        public void ValidateScanTicket_SendsTheDeviceDefaultTicketWithTheRequestedSettings_AndReportsTheOptionsTheDeviceChanged()
        {
            XElement sentTicket = null;
            using (var scanner = new SoapEndpoint(body => Answer(body, request =>
            {
                if (request.Name == Scan + "GetScannerElementsRequest")
                {
                    return Elements(DefaultTicket("DefaultScanTicket"));
                }

                sentTicket = request.Element(Scan + "ScanTicket");
                var valid = new XElement(sentTicket);
                valid.Name = Scan + "ValidScanTicket";
                var parameters = valid.Element(Scan + "DocumentParameters");
                parameters.Element(Scan + "InputSource").Value = "ADF";
                parameters.Element(Scan + "MediaSides").Element(Scan + "MediaFront").Element(Scan + "Resolution").Element(Scan + "Width").Value = "600";
                return new XElement(Scan + "ValidateScanTicketResponse",
                    new XElement(Scan + "ValidationInfo", new XElement(Scan + "ValidTicket", "false"), valid));
            })))
            {
                var sdk = ConnectedSdk(scanner);

                var result = sdk.ValidateScanTicket(LandscapeA4Duplex);

                Assert.Equal((int)ScanOptionValidationStatus.Invalid, result.scanOptionValidationStatus);
                Assert.Equal(new[] { "Quality", "Two Sided", "Page Size" }, result.invalidScanOptions.Select(o => o.ScanOption));
                Assert.Equal(("300", "600"), (result.invalidScanOptions[0].currentOption, result.invalidScanOptions[0].validOption));
                Assert.Equal(("ADFDuplex", "ADF"), (result.invalidScanOptions[1].currentOption, result.invalidScanOptions[1].validOption));
                Assert.Contains("210", result.invalidScanOptions[2].currentOption);

                var parameters = sentTicket.Element(Scan + "DocumentParameters");
                Assert.Equal("pdf", parameters.Element(Scan + "Format").Value);
                Assert.Null(parameters.Element(Scan + "Format").Attribute("MustHonor"));
                Assert.Equal("ADFDuplex", parameters.Element(Scan + "InputSource").Value);
                Assert.Equal("90", parameters.Element(Scan + "Rotation").Value);
                Assert.Equal("Auto", parameters.Element(Scan + "ContentType").Value);
                var size = parameters.Element(Scan + "InputSize").Element(Scan + "InputMediaSize");
                Assert.Equal(("210", "297"), (size.Element(Scan + "Width").Value, size.Element(Scan + "Height").Value));
                var front = parameters.Element(Scan + "MediaSides").Element(Scan + "MediaFront");
                Assert.Equal("RGB24", front.Element(Scan + "ColorProcessing").Value);
                Assert.Equal(new[] { "300", "300" }, front.Element(Scan + "Resolution").Elements().Select(e => e.Value));

                var subscribes = scanner.Requests.Where(r => SoapEndpoint.Body(r).Name == Wse + "Subscribe").Select(SoapEndpoint.Body).ToList();
                Assert.Equal(
                    new[] { "ScannerElementsChangeEvent", "ScannerStatusSummaryEvent", "ScannerStatusConditionEvent", "ScannerStatusConditionClearedEvent", "JobStatusEvent", "JobEndStateEvent" }
                        .Select(e => "http://schemas.microsoft.com/windows/2006/08/wdp/scan/" + e),
                    subscribes.Select(s => s.Element(Wse + "Filter").Value));
                var first = subscribes[0];
                Assert.Equal("http://schemas.xmlsoap.org/ws/2006/02/devprof/Action", first.Element(Wse + "Filter").Attribute("Dialect").Value);
                Assert.Equal(ReceiverUrl, first.Element(Wse + "EndTo").Element(Wsa + "Address").Value);
                var delivery = first.Element(Wse + "Delivery");
                Assert.Equal("http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push", delivery.Attribute("Mode").Value);
                Assert.Equal(ReceiverUrl, delivery.Element(Wse + "NotifyTo").Element(Wsa + "Address").Value);
                Assert.False(string.IsNullOrEmpty(delivery.Element(Wse + "NotifyTo").Element(Wsa + "ReferenceParameters").Element(Wse + "Identifier").Value));
                Assert.Equal("PT1H", first.Element(Wse + "Expires").Value);
            }
        }

        [Fact]
        public void ScanJob_RetriesOnThePlatenWhenTheFeederFails_AndReadsPagesUntilTheDeviceHasNoMoreImages()
        {
            var creates = 0;
            var retrieves = 0;
            using (var scanner = new SoapEndpoint(body => Answer(body, request =>
            {
                switch (request.Name.LocalName)
                {
                    case "GetScannerElementsRequest":
                        return Elements(DefaultTicket("DefaultScanTicket"));
                    case "CreateScanJobRequest":
                        return ++creates == 1 ? null : new XElement(Scan + "CreateScanJobResponse",
                            new XElement(Scan + "JobId", 42), new XElement(Scan + "JobToken", "job-token"),
                            new XElement(Scan + "DocumentFinalParameters", new XElement(Scan + "Format", "pdf")));
                    default:
                        return ++retrieves == 1 ? new XElement(Scan + "RetrieveImageResponse",
                            new XElement(Scan + "ScanData", Convert.ToBase64String(new byte[] { 0x25, 0x50, 0x44, 0x46 }))) : null;
                }
            })))
            {
                var sdk = ConnectedSdk(scanner);

                var job = sdk.StartScanJob(LandscapeA4Duplex);
                scanner.FaultSubcode = "ClientErrorNoImagesAvailable";
                var files = sdk.RetrieveScannedFile();

                Assert.Equal(42, job.JobId);
                Assert.Equal((int)ScanJobStatus.JOB_SUCCESS, job.JobStatus);
                var jobRequests = scanner.Requests.Where(r => SoapEndpoint.Body(r).Name.LocalName == "CreateScanJobRequest").ToList();
                Assert.Equal(2, jobRequests.Count);
                Assert.Equal(new[] { "ADFDuplex", "Platen" }, jobRequests.Select(r => SoapEndpoint.Body(r).Descendants(Scan + "InputSource").Single().Value));
                Assert.False(string.IsNullOrEmpty(SoapEndpoint.Header(jobRequests[0], "From")));
                var retrieve = scanner.Requests.Select(SoapEndpoint.Body).First(b => b.Name.LocalName == "RetrieveImageRequest");
                Assert.Equal("42", retrieve.Element(Scan + "JobId").Value);
                Assert.Equal("job-token", retrieve.Element(Scan + "JobToken").Value);
                Assert.Equal(new byte[] { 0x25, 0x50, 0x44, 0x46 }, Assert.Single(files));
                Assert.Equal(2, retrieves);
            }
        }

        [Fact]
        public void ScanJob_ThatTheDeviceAnswersWithNoJob_IsReportedAsFailed()
        {
            using (var scanner = new SoapEndpoint(body => Answer(body, request =>
                request.Name.LocalName == "GetScannerElementsRequest" ? Elements(DefaultTicket("DefaultScanTicket"))
                : new XElement(Scan + "Unknown"))))
            {
                var job = ConnectedSdk(scanner).StartScanJob(LandscapeA4Duplex);

                Assert.Equal((int)ScanJobStatus.JOB_FAILED, job.JobStatus);
            }
        }

        [Fact]
        public void ImageRetrieval_EndedByAnyOtherFault_Fails()
        {
            using (var scanner = new SoapEndpoint(body => Answer(body, request =>
                request.Name.LocalName == "GetScannerElementsRequest" ? Elements(DefaultTicket("DefaultScanTicket"))
                : request.Name.LocalName == "CreateScanJobRequest" ? new XElement(Scan + "CreateScanJobResponse",
                    new XElement(Scan + "JobId", 7), new XElement(Scan + "JobToken", "t"), new XElement(Scan + "DocumentFinalParameters", new XElement(Scan + "Format", "jfif")))
                : null)))
            {
                var sdk = ConnectedSdk(scanner);
                sdk.StartScanJob(LandscapeA4Duplex);
                scanner.FaultSubcode = "ServerErrorInternalError";

                var ex = Assert.ThrowsAny<Exception>(() => sdk.RetrieveScannedFile());

                Assert.StartsWith("RetrieveFile method failed", ex.Message);
            }
        }

        [Fact]
        public void ScanCapabilities_AreTheScannerConfigurationTheDeviceReports()
        {
            using (var scanner = new SoapEndpoint(body => Answer(body, request => Elements(
                new XElement(Scan + "ScannerConfiguration", new XElement(Scan + "DeviceSettings",
                    new XElement(Scan + "FormatsSupported", new XElement(Scan + "FormatValue", "pdf"), new XElement(Scan + "FormatValue", "jfif"))))))))
            {
                var capabilities = ConnectedSdk(scanner).GetScanCapabilities();

                Assert.Equal(new[] { "pdf", "jfif" }, capabilities.DeviceSettings.FormatsSupported);
                var query = scanner.Requests.Select(SoapEndpoint.Body).Single(b => b.Name.LocalName == "GetScannerElementsRequest");
                Assert.Equal("ScannerConfiguration", query.Element(Scan + "RequestedElements").Element(Scan + "Name").Value);
            }
        }

        [Fact]
        public void ScanCapabilities_AskedNextForAnotherScanner_AreThatScannersConfiguration()
        {
            Func<string, SoapEndpoint> scannerWith = format => new SoapEndpoint(body => Answer(body, request => Elements(
                new XElement(Scan + "ScannerConfiguration", new XElement(Scan + "DeviceSettings",
                    new XElement(Scan + "FormatsSupported", new XElement(Scan + "FormatValue", format)))))));
            using (var first = scannerWith("pdf"))
            using (var second = scannerWith("jfif"))
            {
                var sdk = ConnectedSdk(first);
                Assert.Equal(new[] { "pdf" }, sdk.GetScanCapabilities().DeviceSettings.FormatsSupported);
                var other = ConnectedSdk(second);
                sdk.SetPrinterConfig("127.0.0.2", ReceiverUrl);
                sdk._scannerServiceTypeClient = other._scannerServiceTypeClient;
                sdk._eventSourceClient = other._eventSourceClient;

                Assert.Equal(new[] { "jfif" }, sdk.GetScanCapabilities().DeviceSettings.FormatsSupported);
            }
        }

        [Fact]
        public void ScannerWithoutAPort_IsRefusedBeforeAnythingIsSent()
        {
            var ex = Assert.Throws<ArgumentException>(() =>
                new ScanService().GetScanCapabilities(new ScannerUnitParameter { IpAddress = "127.0.0.1", ScannerPort = "ScannerPort" }, null, null));

            Assert.Equal("portNo=null", ex.Message);
        }
    }
}
