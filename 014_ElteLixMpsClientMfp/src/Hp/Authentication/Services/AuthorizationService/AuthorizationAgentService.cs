/*
 * Answers a device's authorization-agent calls. AuthorizeUser returns the permission ids a user
 * may use, and ChangeNotification tells the permissions store that a device's permissions have
 * changed. AuthorizeUser parses the server context id, loads the session, opens a customer context
 * and gets the user's deny list from the SPP authorization service. It then takes a base list from
 * either the device's own authorization proxy or the permissions web store, chosen by
 * IAuthServiceEnvironment.UsePermissionsStore, and GetAllowedPermissions subtracts the denied
 * entries. The instance field _permissionSet holds the fallback list: it starts as
 * DefaultPermissions and is replaced by each device read that returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using OXPd.Domain.ServiceDiscovery;
using OXPd.Faults;
using OXPd.Helpers;
using OXPd.Service.Authorization;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthorizationService.Implementation;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using OXPd.Service.AuthorizationAgent;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthorizationService
{
    /// <summary>
    /// AddressFilterMode.Any lets WCF dispatch messages whose To header does not match the endpoint
    /// address, so a device that reaches the host under another name or address is still served.
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public class AuthorizationAgentService : IAuthorizationAgentService
    {
        /// <summary>
        /// Fallback permission ids, used when the device returns no list and when the permissions
        /// store returns an empty one. GetAllowedPermissions removes a policy-mapped id with List.Remove,
        /// which is case sensitive and removes only the first match, so an entry listed twice or in
        /// other casing stays granted.
        /// </summary>
        private static readonly string[] DefaultPermissions =
        {
            "56ce9217-377d-4d5c-a950-a2ad37c07882", //Administration.DeviceConfiguration
            "3c40cf32-1d3d-4051-9ba2-0a7b839b0288", //Administration.Authentication
            "4068badd-7fa0-4c8f-b875-bf7e04dec26e", //Administration.Support
            "ef4dbcd9-34d5-46e2-af53-1bacda9e2a34", //Administration.Digital_Sends
            "3dfe6950-5cf9-41c2-a3b2-6154868ab45d", //Administration.Copy_and_Print
            "a062b6d9-8475-4663-8bbf-c9ed15e8d460", //Administration.Connectivity
            "defd075a-d6a7-498e-9efb-4b9465a8c091", //Administration.Remote_Management
            "fdc59fb8-3a54-426d-9f5a-2d9087233bb0", //Administration.Security
            "b532012c-4017-472a-97d7-625f628bf75b", //Administration.Store_Update
            "1a2d31a0-b6c8-4497-a708-707792bd2609", //Administration.Worklows
            "8e5bbd50-c488-4791-9bd1-c84b339014e5", //Administration.Card_Reader_Network
            "74425807-8557-49ae-820c-ce203f15e96b", //Administration.Change_Language
            "cdd8157e-c605-473d-939b-98994607a436", //Administration.Universal_Print
            "4fdcd8b2-6e7e-44da-924a-85981a727c1b", //Administration.EWS_Graphics_Extension
            "4692a241-8998-4aa8-9d31-1f8ccb43ea14", //CopyCenter
            "3c06acc4-f0e9-4248-8933-4aa500cee7b8", //FaxCenter
            "dceabb35-81d0-4c5f-a2f8-4c9c318b043b", //ScanCenter
            "fbd10c44-f550-498a-bfa0-b7e634afa551", //Buttons
            "7389ff49-20e5-41ff-9b96-5c1df60d7e67", //Copy_button
            "07799ea1-52ea-4cc8-8dbf-1458dc2f39d1", //Copy_restricted_smart
            "d41cc382-c023-46dc-b722-4178a599901a", //Quick_copy
            "7b8e9297-1c88-4316-b1c8-ed7a5b8eb4c7", //Quick_copy_quality
            "2565f335-e4ad-4cde-966d-30d9f3f1999f",//Digital_Sends
            "c980a35a-3e93-4971-b8c6-f76cbfbeedcf", //Fax_button
            "a639160a-7b18-4c02-b4a4-00b9026f00d6", //JobStatus
            "52099d81-6fd5-481f-84ef-588c8ce39a3c", //LightHouse
            "74d83bcd-0cd0-4f89-aca5-39df93cb0b0d", //Logout_button
            "4d1dc259-0d38-4bfd-b121-b11c22bc67bc", //Quick_fax
            "965dabb4-8d1a-42df-943a-74c368a4c144", //Quick_fax_service
            "eca4c819-4f03-458c-9aff-62f4be730e0b", //Restricted_service_quick_fax
            "1d370ecf-fb74-44ae-8934-39740a6911ed", //Restricted_service_quick_fax_service
            "a9e3da1b-8173-419f-bd6a-2cc325567c4c", //Scan_Button
            "e4835c1f-7f0e-446b-9fc2-f18ef145698f", //Seamless_Access
            "34876b06-05be-4044-b61c-40cca9dfe4cb", //SMART_Solutions
            "7bb1b399-d731-4f3e-a013-82ce9ea9434f",//System_Setup
            "c4fc5dcf-d03f-46e0-8e42-085ec5c3c108", //Copy
            "7e162dc5-a9af-4af2-b3a3-48c2d6e6bb7b", //Copy_button_Access
            "a12676bb-aa09-44bf-9608-a8d14cde50d7", //Copy_options
            "f22bab25-0bde-4983-9e28-24e536f13981", //Copy_options_button_Access
            "84fc50f6-338d-4f5c-baba-e3a90418f364", //Reprint_button_Access
            "5d1f0b3f-131e-4901-9807-a17d21ed11ba", //Stapler_button_Access
            "8591cb93-584c-43db-af22-eb9a817add9c", //Digital_Sends_Button_Access
            "d13fe446-6403-40c4-8f95-c734978d3dd3", //Save_File_As_button
            "81fbf819-ac36-481d-8736-c66a20a3ce75", //Save_Job_button
            "978af7de-4501-4709-b4e6-ecc056d41917",
            "ff217942-3d41-4c9d-b270-a49b987fe104",
            "a5e59604-d216-4977-a901-4774fcacbcb4",
            "4443C06A-0B8A-4442-AAD7-AC773C9B9CEE", //Email
            "87550e5e-f927-11df-950b-00306e48bff7", //Fax button access
            "d544b0ba-a3fb-4911-a82b-bf4f891b3308", //Digital_Fax_button
            "a4dfaedc-7724-48ea-948a-5cd7b11407f0", //Quick_fax_button
            "535ea693-db6d-4beb-b548-f1693460eab3", //Scan_button_access
            "cedab422-33b3-4638-b6a1-604e54525215", //Copy_button_and_panel
            "7deecd46-5c05-4ce7-9c23-0c6fa1d5fc01", //Digital_Send_button_and_panel
            "8a31ba78-dd0d-11d9-83a3-00306e2bb999", //Copy_flow_-_access_button_and_panel
            "1fc3f42a-f887-461c-a27a-66a73156308a", //Fax_button_and_Panel
            "6b27ea0c-5311-4ce7-b0a8-aa4d21afe76b", //Scan_button_and_panel
            "57325ed2-49cd-4253-86f4-dc9af7103bda", //Scan_to_Network_Folder
            "a87d3659-c5fc-4538-9440-42ff722d0728",
            "e402dfff-566a-45c9-a0d3-18350436666e", //Scan_to_SharePoint
            "12642a24-5e74-41a2-a154-20d20436abee", //Scan_to_USB_drive
            "68bccf58-bfd7-422e-9788-29a36dc061cd", //Color_printing
            "EE0DB66A-DEA1-4A9C-8F32-61930B6385AA", //Print_jobs_from_USB_drive
            "44aa632b-cfa3-4c10-8cab-697a9bef610b", //Fax_service
            "922cd28d-77a8-47a8-85c4-f117f5f69c82", //Destinations
            "8b99a8ad-9432-48a1-baca-22b0df6c65e4", //Fax_destination
            "c33fdc04-682f-43ab-9f70-fdedfdc1d74b", //Fax_access_from_address_book
            "016d46c6-5a3a-4646-910d-0ede122b949e", //Fax_manual_entry
            "b8460c9e-43c8-4290-a0f8-8ce450867f09", //Email_destination
            "5a707440-966b-4598-9c9b-29b08838d9a7", //Email_add_destination_access
            "b35a7519-0680-46cd-834c-3096ab8a8692", //Email_addresses
            "eb70fc52-81a7-4261-9978-f31c09ed87dc", //Email_access_from_address_book
            "1502c3b6-db02-4010-ab27-a9a11f353ff0", //Email_manual_entry_access
            "e56b78b2-5081-4473-9761-f90c79cca974", //Self_email_from_address
            "1d073e3c-7bd1-4269-b029-4e26c17c65b8", //Email_Addresses_-_Signed_in_User
            "d8a96619-9aba-4249-afac-b2db90d0ca8b", //Scan_to_Email
            "5af2a754-d27c-40a4-a56d-2e7191def383", //Scan_Options
            "d5e988c7-c39c-4e77-b53f-51c6fdea210a", //Job_build_access
            "900a0d59-533a-497e-8e89-2b5bc898d5cc", //Original_side_2-sided_access
            "ed979c88-86e4-422a-9842-6da6d53b431b", //File_type_access
            "1047e094-c564-4bcc-8a14-370bfddfb796", //Subject_and_Message_settings
            "6d777dcb-f62b-4cec-b536-c39078e14fc5", //Original_size_access
            "a3d696df-b7ff-4d3d-9969-5cd7f18c0c92", //Scan_to_SharePoint
            "19363c7c-235e-4c78-8be3-fb4673d59b25", //Lighten/darken_access
            "65acca51-619d-4e29-b1d0-6414e52f908b", //Scan_to_Network_Folder
            "ee19ffb2-d93c-42ab-a23b-b868a63304a3", //Resolution_access
            "3ecf76a7-4ebe-4265-8cdf-22f4f359daf9", //Scan_to_Smart_Device_button_and_panel
            "f753d9a7-c4fc-47c8-abd3-49d901528f29", //Content_orientation_access
            "f69557b5-82f6-4269-894c-1b4046a0a92a", //Scan_to_USB_button_and_panel
            "09866970-7133-404f-bb20-440b9148e8e2", //Scan_to_USB_Drive
            "1bd63e89-82c9-4360-82c6-1fe9b4241247", //Smart_Device_destination_list
            "4044fe20-84a3-4314-a708-35626144609b", //Smart_Device_destination_hidden
            "00aed7aa-fc3b-4d18-81dd-e46365576f6a", //Scan_to_job_storage_button_and_panel
            "d6c8dbb4-0cea-4147-b8a7-0cffd9c3ca90", // Scan_To_Job_Storage
            "573619b2-7527-48b7-9ef7-ea0dcca519b5", // Remote_Scan_Request
            "A935C131-CBE6-4d09-9AC2-624C12A9033B", //Job Storage Usage
            "753cc4a6-6313-439d-912c-d5328b89f13b", //Job_storage_eSF
        };

        /// <summary>
        /// Finds the XML namespace for the OXPd fault types, which InvalidParameterFaultCode needs
        /// to build its sub-code.
        /// </summary>
        private static string GetFaultsUri()
        {
            // Reads the ContractNamespaceAttribute entries on the assembly that defines
            // FaultSubCode, not on this assembly.
            var attributes = Assembly.GetAssembly(typeof(FaultSubCode)).GetCustomAttributes(typeof(ContractNamespaceAttribute), false);
            foreach (ContractNamespaceAttribute attribute in attributes)
            {
                // Only the mapping for the OXPd.Faults CLR namespace is used, and the first match
                // wins.
                if (attribute.ClrNamespace.Equals("OXPd.Faults"))
                {
                    return attribute.ContractNamespace;
                }
            }
            // With no matching attribute, the fault code gets an empty namespace instead of
            // failing type initialization.
            return string.Empty;
        }

        /// <summary>
        /// Maps a lower-case policy name to the permission ids it stands for. GetAllowedPermissions
        /// lowers each non-GUID deny entry before the lookup, so "Scan" and "SCAN" both hit the
        /// "scan" group. Every id listed here also appears in DefaultPermissions in the same
        /// casing.
        /// </summary>
        public static readonly Dictionary<string, string[]> PolicyManagedPermissions = new Dictionary<string, string[]>
        {
            
            {
                "copy", new string[] {
                    Constants.CopyId
                }
            },
            {
                "scan", new[]
                {
                    Constants.ScanDigitalSendId,
                    Constants.ScanToEmailId,
                    Constants.ScanToUsbId,
                    Constants.ScanToJobStorageId,
                    Constants.ScanToNetworkFolderId,
                    Constants.RemoteScanRequestId,
                    Constants.ScanToSharePoint
                }
            },
            {
                    "fax", new[]
                    {
                        Constants.FaxId1,
                        Constants.FaxId2
                    }
            },
            {
                "color", new[]
                {
                    Constants.ColorCopyId,
                    Constants.ColorPrintId
                }
            }
        };
        
        private readonly ILogProvider _logger;
        private readonly IMetrics _metrics;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IServerContextIdSerializer _serverContextIdSerializer;
        private readonly ISessionService _sessionService;
        /// <summary>
        /// UsePermissionsStore chooses between the device path and the store path in
        /// GetAuthorizeUserResult, and it also gates ChangeNotification.
        /// </summary>
        private readonly IAuthServiceEnvironment _authServiceEnvironment;
        /// <summary>
        /// WebAddress is the store's base URL. A GET on it lists the device's permissions, and a
        /// POST on /HaveChanged marks them as changed.
        /// </summary>
        private readonly IHpPermissionsWebEnvironment _hpPermissionsWebEnvironment;
        private readonly IBasicAuthHeaderParser _basicAuthHeaderParser;
        /// <summary>
        /// Supplies the Deny list for a user's opaque authentication token on both paths.
        /// </summary>
        private readonly ISppAuthorizationService _sppAuthorizationService;
        
        /// <summary>
        /// This is the base list on the device path and the fallback on the store path. The
        /// constructor replaces the empty initial value with DefaultPermissions, and each device
        /// read overwrites it. A later call on the same instance whose device read is skipped or
        /// fails therefore uses the last list stored.
        /// </summary>
        private string[] _permissionSet = Array.Empty<string>();
        /// <summary>
        /// Built once per type from GetFaultsUri. Every FaultException this class throws uses it as
        /// the sender sub-code, including the wrapper for unexpected errors in AuthorizeUser.
        /// </summary>
        private static readonly FaultCode InvalidParameterFaultCode = new FaultCode(FaultSubCode.InvalidParameter.ToString(), GetFaultsUri());
        /// <summary>
        /// Language code passed to the device's GetPermissions call.
        /// </summary>
        private string languageCode = "en-US";

        public AuthorizationAgentService(
            ILogProvider logger,
            ISessionService sessionService,
            IMetrics metrics,
            IServerContextIdSerializer serverContextIdSerializer,
            ICustomerContextHelper customerContextHelper,
            IAuthServiceEnvironment authServiceEnvironment,
            IHpPermissionsWebEnvironment hpPermissionsWebEnvironment,
            IBasicAuthHeaderParser basicAuthHeaderParser,
            ISppAuthorizationService sppAuthorizationService)
        {
            _logger = logger;
            _sessionService = sessionService;
            _metrics = metrics;
            _serverContextIdSerializer = serverContextIdSerializer;
            _customerContextHelper = customerContextHelper;
            _authServiceEnvironment = authServiceEnvironment;
            _hpPermissionsWebEnvironment = hpPermissionsWebEnvironment;
            _basicAuthHeaderParser = basicAuthHeaderParser;
            _sppAuthorizationService = sppAuthorizationService;
            
            // Runs after the dependencies are stored, so _permissionSet holds the defaults before
            // the first request.
            InitializePermissionSet();
        }
        /// <summary>
        /// Authorize User
        /// </summary>
        public UserAuthorizationResult AuthorizeUser(UserAuthorizationData userAuthorizationData, string serverContextId)
        {
            // userAuthorizationData is written through its ToString; a null argument interpolates
            // as an empty string, so building the header cannot throw.
            var errorLogHeader = $"[{nameof(AuthorizationAgentService)}.{nameof(AuthorizeUser)}] - serverContextId: '{serverContextId}' userAuthorizationData '{userAuthorizationData}' error: ";
            if (userAuthorizationData == null)
            {
                _logger.Runtime.LogError(Vendor.HP, $"{errorLogHeader}userAuthorizationData is null");
                // Rejected before the server context is parsed, so a null argument never reaches
                // the session or SPP services.
                throw new FaultException("userAuthorizationData is null", FaultCode.CreateSenderFaultCode(InvalidParameterFaultCode));
            }

            //parse server context
                
            if (!_serverContextIdSerializer.TryDeserialize(serverContextId, out var parsedServerContextId))
            {
                // An unparsable id is logged and reported to the caller as an InvalidParameter
                // sender fault.
                _logger.Runtime.LogError(Vendor.HP, $"{errorLogHeader}Unable to parse servercontextId");
                throw new FaultException("Unable to parse servercontextId", FaultCode.CreateSenderFaultCode(InvalidParameterFaultCode));
            }
            
            //Get session properties
            var session = _sessionService.GetSessionAsync(parsedServerContextId.AssetId).GetAwaiter().GetResult();

            //set customer context

            using (_customerContextHelper.BeginCustomerContext(parsedServerContextId.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
            {
                // GetAwaiter().GetResult() blocks the WCF thread until the async work finishes and
                // rethrows the original exception rather than an AggregateException.
                try
                {
                    return GetAuthorizeUserResult(
                        userAuthorizationData, 
                        serverContextId, 
                        parsedServerContextId.CustomerId, 
                        parsedServerContextId).GetAwaiter().GetResult();
                }
                catch (Exception exception)
                {
                    // Any failure inside is logged with its exception and reported as a generic
                    // InvalidParameter sender fault. This includes an SPP call error, a store HTTP
                    // error or a JSON error.
                    _logger.Runtime.LogError(Vendor.HP, exception,$"{errorLogHeader}Exception caught");
                    throw new FaultException("Exception", FaultCode.CreateSenderFaultCode(InvalidParameterFaultCode));
                }
            }
        }

        /// <summary>
        /// Change Notification
        /// </summary>
        public void ChangeNotification(ChangeNotificationEventData changeNotificationEventData, string serverContextId)
        {
            // Without the permissions store there is no dirty flag to set, so the notification is
            // ignored.
            if (!_authServiceEnvironment.UsePermissionsStore)
            {
                return;
            }
            
            // Every exception is logged and swallowed here, so the device gets a normal reply even
            // when the store call fails.
            try
            {
                _logger.Runtime.Log(Vendor.HP,
                    $"[{nameof(AuthorizationAgentService)}.{nameof(ChangeNotification)}] changeNotificationEventCode={changeNotificationEventData}, serverContextId={serverContextId}.");

                // A false result comes either from an unparsable server context id or from the
                // store itself answering false.
                if (!HandlePermissionsHaveChanged(serverContextId).GetAwaiter().GetResult())
                {
                    _logger.Runtime.LogError(Vendor.HP, $"[{nameof(AuthorizationAgentService)}.{nameof(ChangeNotification)}] Unable to set permissions dirty flag for: {serverContextId}");
                }
            }
            catch (Exception exception)
            {
                _logger.Runtime.LogError(
                    Vendor.HP, 
                    exception,
                    $"Exception caught in [{nameof(AuthorizationAgentService)}.{nameof(ChangeNotification)}] called with serverContextId {serverContextId}");
            }
        }

        /// <summary>
        /// POSTs an empty JSON string to the store's /HaveChanged route and reads a bool reply. The
        /// customer context is opened with the server context's asset id and a null user id,
        /// because no session is looked up here. HTTP errors propagate to ChangeNotification.
        /// </summary>
        private async Task<bool> HandlePermissionsHaveChanged(string serverContextId)
        {
            if (!_serverContextIdSerializer.TryDeserialize(serverContextId, out var parsedServerContextId))
            {
                _logger.Runtime.LogError(Vendor.HP, $"[{nameof(AuthorizationAgentService)}).UpdateHasChanged] Unable to parse serverContextId");
                return false;
            }
                        
            using (_customerContextHelper.BeginCustomerContext(parsedServerContextId.CustomerId, parsedServerContextId.AssetId.ToString(), null))
            {
                // The asset id, the customer id and the attestation token from the incoming
                // request go out as headers. The token is empty when the Authorization header
                // could not be parsed.
                return await (_hpPermissionsWebEnvironment.WebAddress + "/HaveChanged")
                    .WithHeader("X-Evritro-AssetId", parsedServerContextId.AssetId)
                    .WithHeader("X-Evritro-CustomerId", parsedServerContextId.CustomerId)
                    .WithHeader("X-Evritro-AttestationToken", GetAttestationTokenFromIncomingRequest())
                    .PostJsonAsync(string.Empty, CancellationToken.None, HttpCompletionOption.ResponseContentRead)
                    .ReceiveJson<bool>();
            }
        }

        /// <summary>
        /// Uses the password part of the incoming request's Basic Authorization header as the
        /// attestation token. Any exception from reading or parsing the header is logged and turned
        /// into an empty string, so callers still send their request, with an empty token header.
        /// </summary>
        private string GetAttestationTokenFromIncomingRequest()
        {
            try
            {
                return _basicAuthHeaderParser.ParseBasicAuthHeader(WebOperationContext.Current?.IncomingRequest?.Headers["Authorization"]).Password;
            }
            catch (Exception exception)
            {
                _logger.Runtime.LogError(Vendor.HP, exception, $"Exception caught in [{nameof(AuthorizationAgentService)}.{nameof(GetAttestationTokenFromIncomingRequest)}] This is OK if the device was secured before attestation tokens were used.");
            }

            return "";
        }

        private Uri GetDeviceUri(string deviceIpAddress)
        {
            return new Uri(string.Format(CultureInfo.InvariantCulture, "{0}{1}", "https://", deviceIpAddress));
        }

        /// <summary>
        /// Get All Application Ids From Device using OXPd AuthorizationProxy
        /// </summary>
        private string[] GetAllApplicationIdsFromDevice(string deviceAddress, string devicePassword)
        {
            var deviceUri = GetDeviceUri(deviceAddress);
            // The https flag is true for every URI from GetDeviceUri, since the scheme is fixed
            // there.
            var discoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceUri.Host, (short)deviceUri.Port, deviceUri.Scheme == Uri.UriSchemeHttps);
            var authorizationProxyFactory = new AuthorizationProxyFactory();
            // devicePassword has already been decoded by the caller before it reaches the proxy.
            var authorizationProxy = authorizationProxyFactory.CreateProxy(discoveryTree, deviceUri.Host, devicePassword);
            
            // get the available for app
            var permissions = authorizationProxy.GetPermissions(languageCode);
            
            // A null reply falls back to the defaults. An empty but non-null reply yields an empty
            // array, which the caller keeps as the base list.
            if (permissions == null)
            {
                return DefaultPermissions;
            }

            // Blank ids are dropped and duplicates removed. Casing stays as the device sent it,
            // and Distinct compares case-sensitively.
            return permissions
                .Select(permission => permission.id)
                .Where((id) => !string.IsNullOrWhiteSpace(id))
                .Distinct()
                .ToArray();
        }

        /// <summary>
        /// Device-path overload that subtracts the denies from the current _permissionSet.
        /// </summary>
        private string[] GetAllowedPermissions(string[] denyPermissions)
        {
            return GetAllowedPermissions(_permissionSet, denyPermissions);
        }

        /// <summary>
        /// Subtracts deny entries from a copy of basePermissions and leaves the input array
        /// unchanged. An entry that parses as a GUID removes every case-insensitive match. Any
        /// other entry is lowered and looked up in PolicyManagedPermissions, and a miss is ignored.
        /// Example: deny {"Fax", "blue"} removes Constants.FaxId1 and FaxId2 and ignores "blue".
        /// denyPermissions must not be null, or the foreach throws.
        /// </summary>
        private string[] GetAllowedPermissions(string[] basePermissions, string[] denyPermissions)
        {
            var tempPermissionSet = new List<string>(basePermissions);

            foreach (var permission in denyPermissions)
            {
                if (!Guid.TryParse(permission, out var _))
                {
                    if (PolicyManagedPermissions.TryGetValue(permission.ToLower(), out var mappedIds))
                    {
                        foreach (var mappedId in mappedIds)
                        {
                            tempPermissionSet.Remove(mappedId);
                        }
                    }
                }
                else
                {
                    // RemoveAll clears every copy of the id, unlike the single Remove per id in
                    // the group branch.
                    tempPermissionSet.RemoveAll(p => string.Equals(p, permission, StringComparison.OrdinalIgnoreCase));
                }
            }
            
            return tempPermissionSet.ToArray();
        }

        /// <summary>
        /// Increments the counter, fetches the deny list for the user's opaque token, then builds
        /// the result on one of two paths. Exceptions from the SPP call or the store call are not
        /// caught here and reach the catch in AuthorizeUser.
        /// </summary>
        private async Task<UserAuthorizationResult> GetAuthorizeUserResult(UserAuthorizationData uad, string serverContextId, Guid customerId, IServerContextId parsedServerContextId)
        {
            _metrics.Counter<int>("MpsClientMfpHost", "AuthorizationSuccess", 1, 1, "HP");

            // Deny comes from the SPP service on both paths, and both paths apply it.
            var deniedPermissions = (await _sppAuthorizationService.GetPermissionsAsync(uad.opaqueAuthenticationToken)).Deny;
            

            if (!_authServiceEnvironment.UsePermissionsStore)
            {
                // If we are not using the permissions store, we need to get the permissions from the device.
                try
                {
                    // With no device address, no device read happens, and the current
                    // _permissionSet is used as it stands.
                    if (!string.IsNullOrEmpty(parsedServerContextId?.DeviceAddress))
                    {
                        var stringEncoder = new StringEncoder();
                        // The stored device password is decoded with StringEncoder before it is
                        // handed to the device proxy.
                        var decodedDevicePassword = stringEncoder.DecodeString(parsedServerContextId.DevicePassword);
                    
                        // The ?? only catches null; GetAllApplicationIdsFromDevice already returns
                        // DefaultPermissions for a null device reply.
                        _permissionSet = GetAllApplicationIdsFromDevice(parsedServerContextId.DeviceAddress, decodedDevicePassword) ?? DefaultPermissions;
                    }
                }
                catch (Exception exception)
                {
                    // Do not throw. We will use defaults.
                    _logger.Runtime.LogError(Vendor.HP, exception, "Failed to retrieve permissions from device. Using default permissions.");
                }

                // Uses _permissionSet whether the read above succeeded, failed or was skipped.
                var permissions = GetAllowedPermissions(deniedPermissions);

                var authorizationResult = new UserAuthorizationResult
                {
                    userPermissionSet = permissions
                };

                return authorizationResult;
            }
            
            // Store path: denied ids are removed from the store's list.
            var devicePermissions = await GetDeviceSpecificPermissions(serverContextId);

            // The store list is the base here. _permissionSet matters only when
            // GetDeviceSpecificPermissions falls back to it.
            var result = new UserAuthorizationResult
            {
                userPermissionSet = GetAllowedPermissions(devicePermissions, deniedPermissions)
            };
            return result;
        }
        
        /// <summary>
        /// Reads the device's permission list from the store with a GET on WebAddress. It parses
        /// the server context id and loads the session again, as AuthorizeUser did, to open the
        /// same customer context. An unparsable id or an empty reply returns _permissionSet, while
        /// HTTP or JSON errors propagate.
        /// </summary>
        private async Task<string[]> GetDeviceSpecificPermissions(string serverContextId)
        {
            if (!_serverContextIdSerializer.TryDeserialize(serverContextId, out var parsedServerContextId))
            {
                _logger.Runtime.LogError(Vendor.HP, $"[{nameof(AuthorizationAgentService)}).{nameof(GetDeviceSpecificPermissions)}] Unable to parse serverContextId");
                return _permissionSet;
            }
            
            var session = await _sessionService.GetSessionAsync(parsedServerContextId.AssetId);
                        
            using (_customerContextHelper.BeginCustomerContext(parsedServerContextId.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
            {
                // Only idField is kept from each returned entry; the name fields are not used.
                var permissionSet = (await (_hpPermissionsWebEnvironment.WebAddress ?? string.Empty)
                        .WithHeader("X-Evritro-AssetId", parsedServerContextId.AssetId)
                        .WithHeader("X-Evritro-CustomerId", parsedServerContextId.CustomerId)
                        .WithHeader("X-Evritro-AttestationToken", GetAttestationTokenFromIncomingRequest())
                        .GetJsonAsync<PermissionField[]>(CancellationToken.None, HttpCompletionOption.ResponseContentRead))
                        .Select((permission) => permission.idField)
                        .ToArray();
            
                // An empty array counts as a failed read and falls back to _permissionSet.
                if(permissionSet.Length > 0)
                {
                    return permissionSet;
                }

                _logger.Runtime.LogError(Vendor.HP,$"[{nameof(AuthorizationAgentService)}).{nameof(GetDeviceSpecificPermissions)}] Failed to get device permissions, returning default.");
                return _permissionSet;
            }
        }
        
        /// <summary>
        /// Called only from the constructor.
        /// </summary>
        private void InitializePermissionSet()
        {
            _permissionSet = DefaultPermissions;
        }
    }
}
