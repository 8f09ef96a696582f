/*
 * Declares the top-level SDK surface. OpenSession takes an IP address, and after that most methods
 * take an admin name and password in place of a client and session token. Scanning runs through
 * clients that are opened separately: the scanner service, event source, subscription manager and
 * scanner image clients each have an Open and Close pair. The scan methods take no client
 * arguments, so they rely on clients that the implementation holds.
 */
using System.Collections.Generic;
using Solvimex.Sdk.Model;
using Solvimex.Sdk.OmService;
using Solvimex.Sdk.ScanService;

namespace Solvimex.Sdk.Interfaces
{
    public interface ISolvimexSdkService
    {
        void OpenSession(string ipAddress);
        void CloseSession();
        void MdsLogin(string username, string[] permissionList);
        /// <summary>
        /// This is the only Mds login here that takes an admin name and password. The
        /// IMdsAuthService version takes a session token instead.
        /// </summary>
        void MdsTokenLogin(string username, string emailId, string[] permissionList, string adminName, string adminPassword);
        void MdsLogout();
        void SetPrinterConfig(string mfpIpAddress, string url);
        ScannerConfigurationType GetScanCapabilities();
        void OpenScannerServiceTypeClient();
        void CloseScannerServiceTypeClient();
        void OpenEventSourceClient();
        void CloseEventSourceClient();
        void OpenSubscriptionManagerClient();
        void CloseSubscriptionManagerClient();
        void OpenScannerServiceImageClient();
        void CloseScannerServiceImageClient();
        ScanResponse StartScanJob(string scanConfiguration);
        ValidatedScanTicketResponse ValidateScanTicket(string scanConfiguration);
        /// <summary>
        /// Takes no arguments here, while IScanService.RetrieveScannedFile is handed a subscription
        /// manager client and a scanner service client.
        /// </summary>
        List<byte[]> RetrieveScannedFile();
        void NavigateToScreen(string screen, string adminName, string adminPassword);
        void SubscribeUserEvent(string adminName, string adminPassword, userEventNameType[] eventNameList, string[] eventReceiverUrlList);
        void UnSubscribeUserEvent(string adminName, string adminPassword, userEventNameType[] eventNameList, string[] eventReceiverUrlList);
        void SubscribeLogEvent(string adminName, string adminPassword, string[] eventNameList, string[] eventReceiverUrlList);
        void UnSubscribeLogEvent(string adminName, string adminPassword, string[] eventNameList, string[] eventReceiverUrlList);
        string GetEwbUrl(string adminName, string adminPassword);
        void ChangeEwbUrl(string newUrl, string adminName, string adminPassword);
        string GetSerialNumber(string adminName, string adminPassword);
        uRLSettingType AddUrl(string adminName, string adminPassword, string urlName, string url);
        /// <summary>
        /// Takes an errorPageUrl as well as the URL name. IRegistrationService has no matching
        /// removal method.
        /// </summary>
        bool RemoveSiteServiceUrl(string adminName, string adminPassword, string urlName, string errorPageUrl);
        bool IsUrlRegistered(string adminName, string adminPassword, string urlName);
        /// <summary>
        /// Returns void, while IRegistrationService.AddButton returns bool.
        /// </summary>
        void AddButton(string adminName, string adminPassword, string btnTarget, int iconImageId, string buttonName1, string buttonName2, string buttonUrl);
        bool IsButtonRegistered(string adminName, string adminPassword, string btnTarget, string buttonName);
        imageFileType AddButtonIcon(string adminName, string adminPassword, string fileName, byte[] iconImage);
        void AwakePrinter(string adminName, string adminPassword);
        void SetMdsMode(string adminName, string adminPassword, bool isEnable);
        bool SetBootupUrl(string adminName, string adminPassword, string url);
        /// <summary>
        /// Returns a bool, whereas IRegistrationService.GetBootupUrl returns the URL string.
        /// </summary>
        bool IsBootupUrlAdded(string adminName, string adminPassword);
        bool RemoveButtonIcon(string adminName, string adminPassword, string fileName);
        /// <summary>
        /// Finds the button by btnTarget and name, unlike IRegistrationService.UpdateButton, which
        /// takes the button object and an optional icon id.
        /// </summary>
        bool UpdateButtonUrl(string adminName, string adminPassword, string btnTarget, string buttonName, string newUrl);
        void ImportCertificate(string adminName, string adminPassword, string certificateType, string item, string fileName, byte[] certificateBytes);
        void DeleteCertificate(string adminName, string adminPassword, string certificateType, string fileName);
        string[] GetCaCertificatesOnDevice(string adminName, string adminPassword);
        string[] GetAllUserEventSubscriptionAddresses(string adminName, string adminPassword);
        string[] GetAllLogEventSubscriptionAddresses(string adminName, string adminPassword);
        /// <summary>
        /// Named SetSupportVersion here but ChangeSupportVersion in ISubscriptionService, where it
        /// takes a client and a token.
        /// </summary>
        void SetSupportVersion(string adminName, string adminPassword);

        string GetOdcaVersion(string adminName, string adminPassword);
    }
}
