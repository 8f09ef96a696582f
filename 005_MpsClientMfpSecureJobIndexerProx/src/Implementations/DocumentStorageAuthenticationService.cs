/*
 * Gets an Office 365 document-storage token by passing the caller's access-token string to the
 * injected data-service client and returning the client's result unchanged.
 */
using System;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using System.Threading.Tasks;
using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class DocumentStorageAuthenticationService: IDocumentStorageAuthenticationService
    {
        private readonly IiMFPDataServiceClient _dataServiceClient;

        public DocumentStorageAuthenticationService(IiMFPDataServiceClient dataClientService)
        {
            // Rejects a null client at construction, so later calls can use the field without
            // checks.
            _dataServiceClient = dataClientService ?? throw new ArgumentNullException(nameof(dataClientService));
        }

        public async Task<ExternalAccessToken> GetOffice365DocumentStorageTokenAsync(AccessToken token)
        {
            // Only the AccessToken string is forwarded; a null token throws NullReferenceException
            // before the client is called.
            return await _dataServiceClient.GetOffice365DocumentStorageTokenAsync(token.AccessToken);
        }
    }
}
