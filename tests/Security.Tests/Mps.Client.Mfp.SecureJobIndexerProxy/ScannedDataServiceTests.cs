using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Rest;
using Flurl.Http;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToFax.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Newtonsoft.Json.Linq;
using OpenFeature;
using System.IO.Abstractions;
using Xunit;

namespace Security.Tests.SecureJobIndexerProxy
{
    /// <summary>
    /// Stands for the delivery services behind each scan destination and notes which one was used.
    /// </summary>
    internal sealed class DeliveryRecorder : IScanToEmailSMTPService, IScanToEmailGraphService, IScanToFaxService,
        IScanToOneDriveHandler, IScanToNetworkHandler, IOffice365TokenService, INotificationEmailHandler, IScanTelemetryHelper
    {
        public readonly ConcurrentQueue<string> Deliveries = new ConcurrentQueue<string>();
        public readonly ConcurrentQueue<string> Telemetry = new ConcurrentQueue<string>();
        public Guid NetworkHandlerCustomer;

        private Task Note(string what) { Deliveries.Enqueue(what); return Task.CompletedTask; }

        public Task SendEmailAsync(Guid assetId, Guid customerId, ScannedResponse scannedData) => Note("smtp");
        public Task SendEmailOnExcessFileSize(Guid assetId, string toEmailAddress) => Note("smtp-excess");
        public Task SendEmailOnDeliveryFailure(Guid assetId, string toEmailAddress, string destinationType) => Note("smtp-failure");
        public Task SendEmailFromStreamsAsync(Guid assetId, Guid customerId, ScannedResponse scannedData, List<Stream> fileStreams) => Note("smtp-streams");
        public Task SendEmailAsync(Guid assetId, Guid customerId, ScannedResponse scannedResponse, ExternalAccessToken office365Token) => Note("graph:" + office365Token.Token);
        public Task SendEmailOnExcessFileSize(ExternalAccessToken office365Token, string emailAddress) => Note("graph-excess");
        public Task SendEmailOnDeliveryFailure(ExternalAccessToken office365Token, string emailAddress, string destinationType) => Note("graph-failure");
        public Task SendEmailOnMaxFileSizeExceededAsync(ExternalAccessToken office365Token, string fromEmailAddress, string toEmailAddress) => Note("graph-max");
        public Task SendEmailFromStreamsAsync(Guid assetId, Guid customerId, ScannedResponse scannedResponse, ExternalAccessToken office365Token, List<string> tempFilePaths) => Note("graph-streams");
        public Task SendFaxAsync(Guid customerId, ScannedResponse scannedData, Guid assetId) => Note("fax");
        public Task SendFaxFromStreamsAsync(Guid customerId, ScannedResponse scannedData, Guid assetId, List<string> tempFilePaths) => Note("fax-streams");
        public Task UploadScanToOneDriveDocuments(ExternalAccessToken office365Token, List<string> fileInputStreamList, string emailId, string folderId, string fileName, AccessToken accessToken, Guid customerId, Guid assetId) => Note($"onedrive:{office365Token.Token}:{emailId}:{folderId}");
        public Task UploadScanToSharePointDocuments(ExternalAccessToken office365Token, List<string> fileInputStreamList, string emailId, string folderId, string siteId, string fileName, AccessToken accessToken, Guid customerId, Guid assetId) => Note($"sharepoint:{office365Token.Token}:{emailId}:{siteId}");
        public Task UploadScanToOneDriveDocumentsFromStreams(ExternalAccessToken office365Token, List<string> tempFilePaths, string emailId, string folderId, string fileName, ITemporaryFileStorageService tempFileService) => Note("onedrive-streams");
        public Task UploadScanToSharePointDocumentsFromStreams(ExternalAccessToken office365Token, List<string> tempFilePaths, string emailId, string folderId, string siteId, string fileName, ITemporaryFileStorageService tempFileService) => Note("sharepoint-streams");
        public Task UploadNewFile(ScannedResponse scanJobData, AccessToken accessToken, Guid customerId, Guid assetId, string emailId) => Note("network:" + accessToken.AccessToken);
        public Task UploadNewFileFromStreams(ScannedResponse scanJobData, List<string> tempFilePaths, AccessToken accessToken, Guid customerId, Guid assetId, string emailId, ITemporaryFileStorageService tempFileService) => Note("network-streams");
        public Task<ExternalAccessToken> GetOffice365TokenAsync(AccessToken accessToken, string resource) => Task.FromResult(new ExternalAccessToken { Token = resource + "-for-" + accessToken.AccessToken });
        public Task NotifyUserOnExcessFileSizeAsync(Guid customerId, Guid assetId, string emailId, AccessToken token = null) => Note("notify-excess");
        public Task NotifyUserOnDeliveryFailureAsync(Guid customerId, Guid assetId, string emailId, string destinationType, AccessToken token = null) => Note("notify-failure");
        // Browsing and folder creation are not part of delivering a scan.
        Task<Microsoft.Graph.IDriveItemChildrenCollectionPage> IScanToOneDriveHandler.GetFolderElements(ExternalAccessToken office365Token, string email, int jobRequestLimit, string nextPageQuery, string folderId) => throw new NotSupportedException();
        Task<Microsoft.Graph.IDriveItemChildrenCollectionPage> IScanToOneDriveHandler.SearchFolderElements(ExternalAccessToken office365Token, string email, string folderId, string searchText) => throw new NotSupportedException();
        Task<Microsoft.Graph.IUserFollowedSitesCollectionWithReferencesPage> IScanToOneDriveHandler.GetSharePointSites(ExternalAccessToken office365Token, string email) => throw new NotSupportedException();
        Task<Microsoft.Graph.IDriveItemChildrenCollectionPage> IScanToOneDriveHandler.GetSharePointSiteFolderElements(ExternalAccessToken office365Token, string email, string siteId, string folderId) => throw new NotSupportedException();
        Task<Microsoft.Graph.IUserFollowedSitesCollectionWithReferencesPage> IScanToOneDriveHandler.SearchSharePointSites(ExternalAccessToken office365Token, string email, string searchText) => throw new NotSupportedException();
        Task<Microsoft.Graph.IDriveItemChildrenCollectionPage> IScanToOneDriveHandler.SearchSharePointSiteFolderElements(ExternalAccessToken office365Token, string email, string siteId, string folderId, string searchText) => throw new NotSupportedException();
        Task<Microsoft.Graph.DriveItem> IScanToOneDriveHandler.CreateNewFolder(ExternalAccessToken office365Token, string emailId, string folderId, string folderName) => throw new NotSupportedException();
        Task<Microsoft.Graph.DriveItem> IScanToOneDriveHandler.CreateSharePointNewFolder(ExternalAccessToken office365Token, string emailId, string siteId, string folderId, string folderName) => throw new NotSupportedException();
        Task<EzSmb.Node[]> IScanToNetworkHandler.GetFolderElements(Guid assetId, string folderPath) => throw new NotSupportedException();
        Task<EzSmb.Node> IScanToNetworkHandler.CreateNewFolder(string folderPath, string folderName, Guid assetId) => throw new NotSupportedException();
        Task<string> INotificationEmailHandler.GetEmailIdFromSession(Guid assetId) => throw new NotSupportedException();

        public Task PostScanJobEventAsync(string documentCount, string pageCount, DestinationType destinationType, Vendor vendor, Guid customerId)
        {
            Telemetry.Enqueue($"{destinationType}:{documentCount}:{pageCount}:{vendor}");
            return Task.CompletedTask;
        }
    }

    public class ScannedDataServiceTests
    {
        private sealed class CacheControl : Mps.Client.Mfp.Service.Commons.Interfaces.ICacheControlEnvironment
        {
            public int SiteServiceCacheExpiryInSeconds => 60;

            public bool ShouldUseSlidingCacheExpiration => false;
        }

        [Theory]
        [InlineData(DestinationType.Email, "smtp", "Email:1:2:Hp")]
        [InlineData(DestinationType.OneDrive, "onedrive:onedrive-for-user-token:user@example.test:folder-1", "OneDrive:1:2:Hp")]
        [InlineData(DestinationType.SharePoint, "sharepoint:sharepoint-for-user-token:user@example.test:site-1", "SharePoint:1:2:Hp")]
        [InlineData(DestinationType.NetworkFolder, "network:user-token", "NetworkFolder:1:2:Hp")]
        [InlineData(DestinationType.Fax, "fax", null)]
        [InlineData(DestinationType.Smb, null, null)]
        public async Task A_scan_goes_to_the_delivery_of_its_destination(DestinationType destination, string expectedDelivery, string expectedTelemetry)
        {
            var settingsJson = new JObject { ["scanToEmailSettings"] = new JObject { ["scanToEmailEnabled"] = true, ["office365EmailEnabled"] = false } }.ToString();
            using (var imfp = new LoopbackServer((request, body) => request.Url.AbsolutePath == "/settings" ? (200, settingsJson) : (404, "")))
            {
                var log = new TestLogProvider();
                var customerId = Guid.NewGuid();
                var assetId = Guid.NewGuid();
                var cache = new SiteServiceCache(NullLogger<SiteServiceCache>.Instance, new MemoryCache(new MemoryCacheOptions()), new CacheControl());
                var resolver = new OnSiteCustomerIdResolver(new FixedCustomerIdProvider(customerId));
                var dataClient = new iMFPDataServiceClient(new FlurlClient(imfp.BaseAddress));
                var flags = new FeatureFlaggingHelper(new FeatureClient(new LocalFeatureFlagProvider(log, new FileSystem(), new TestConfigurationReader(Path.GetTempPath() + Guid.NewGuid()))), cache);
                var settings = new SppSettingsService(resolver, new FixedServiceTokenProvider(), dataClient, log, cache,
                    null, null, new TestSppEnvironment(), null, null, null, flags, null, null);

                var sessions = new SessionService(log, () => new ConcurrentDictionary<Guid, ISession>(),
                    (device, user, customer) => new Session(log, device, user, customer), asset => new DeviceInformation(asset), () => new UserInformation(), null);
                var session = sessions.CreateSession(customerId, assetId);
                session.User.EmailAddress = "user@example.test";
                session.Device.Vendor = Vendor.Hp;
                await sessions.SaveSessionAsync(session);

                var recorder = new DeliveryRecorder();
                var service = new ScannedDataService(log, resolver, recorder, recorder, recorder, sessions, settings, new System.Net.Http.HttpClientHandler(),
                    recorder, customer => { recorder.NetworkHandlerCustomer = customer; return recorder; }, recorder, recorder, cache, recorder, null,
                    new PageCountHelper(log, null));

                var scan = new ScannedResponse
                {
                    fileName = "scan",
                    fileFormat = "Pdf",
                    destinationType = destination,
                    fileStreamList = new List<string> { Convert.ToBase64String(Encoding.ASCII.GetBytes("<< /Type /Page >> << /Type /Page >>\n")) },
                    emailData = new EmailAttributes { fromAddress = "device@example.test" },
                    oneDriveData = new OneDriveAttributes { folderId = "folder-1" },
                    sharePointData = new SharePointAttributes { folderId = "folder-2", siteId = "site-1" }
                };

                await service.ProcessScannedData(scan, assetId, token: "user-token");

                Assert.Equal(expectedDelivery == null ? new string[0] : new[] { expectedDelivery }, recorder.Deliveries.ToArray());
                Assert.Equal(expectedTelemetry == null ? new string[0] : new[] { expectedTelemetry }, recorder.Telemetry.ToArray());
                if (destination == DestinationType.NetworkFolder)
                {
                    Assert.Equal(customerId, recorder.NetworkHandlerCustomer);
                }
            }
        }
    }
}
