/*
 * Exchanges a caller's access token for an Office 365 document-storage token for a given resource.
 * The constructor stores the log provider and data service client, and the single method logs the
 * resource, forwards the bearer token and resource to the client, and returns the client's
 * response unchanged.
 */
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Office365.Implementation
{
	public class Office365TokenService : IOffice365TokenService
	{
		private readonly ILogProvider _logProvider;
		private readonly IiMFPDataServiceClient _dataServiceClient;

		public Office365TokenService(ILogProvider logProvider, IiMFPDataServiceClient dataServiceClient)
		{
			_logProvider = logProvider;
			_dataServiceClient = dataServiceClient;
		}

		public async Task<ExternalAccessToken> GetOffice365TokenAsync(AccessToken accessToken,string resource)
		{
			_logProvider.Runtime.Log(Vendor.None, "[Office365TokenService.GetOffice365TokenAsync] Called GetOffice365TokenAsync with resource value: " + resource);
			_logProvider.Runtime.LogVerbose(Vendor.None, "[Office365TokenService.GetOffice365TokenAsync] API Call: -> GET");
			// The cast requires the runtime object to be an AccessTokenResponse; any other
			// AccessToken subtype throws InvalidCastException before the request is made.
			var response = await _dataServiceClient.GetOffice365DocumentStorageTokenAsync(((AccessTokenResponse)accessToken).AccessToken, resource);
			_logProvider.Runtime.LogVerbose(Vendor.None, "[Office365TokenService.GetOffice365TokenAsync] API Call: <- GET");
			return response;
		}
	}
}
