/*
 * Keeps each device's permission list in a remote data service as a JSON runtime-data record,
 * keyed by an asset Guid parsed from the device id and stamped with the customer id. Reads
 * deserialize the stored record and pass its permissions through the resizer, which adds the HP
 * permissions. Writes strip the HP permissions, wrap the JSON with a changed flag, and overwrite
 * the whole record. Every data-service method catches any exception, logs it to the console and
 * rethrows an ArgumentException saying the device was not found.
 */
using OXPd.Service.Authorization;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces;
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation
{
    /// <summary>
    /// Beacon implementation of the HP PermissionsStore interface
    /// </summary>
    public class BeaconPermissionsStore : IPermissionsStore
    {

        /// <summary>
        /// Written into every record that is saved; reads look records up by asset id only.
        /// </summary>
        private readonly Guid _customerId;
        private readonly IiMFPDataServiceClient _dataServiceClient;

        /// <summary>
        /// Turns the stored permission set into the full set handed to callers, and back again.
        /// </summary>
        private readonly IPermissionsResizer _permissionsResizer;
     

        public BeaconPermissionsStore(Guid customerId, IiMFPDataServiceClient dataServiceClient, IPermissionsResizer permissionsResizer) {
            _customerId = customerId;
            _dataServiceClient = dataServiceClient;
            _permissionsResizer = permissionsResizer;
        }

        /// <summary>
        /// Makes no data-service call; the set comes only from the JSON in
        /// Constants.DefaultPermissions.
        /// </summary>
        public Permission[] GetDefaultPermissions()
        {
            Console.WriteLine($"Default permissions have been returned");
            return JsonConvert.DeserializeObject<Permission[]>(Constants.DefaultPermissions);
        }
         /// <summary>
         /// A device id that is not a Guid fails in the Guid constructor and, like any other
         /// failure here, ends up as the not-found exception.
         /// </summary>
         public async Task<Permission[]> GetPermissionsAsync(string deviceId, string token = null)
        {
            try
            {
                Guid assetId = new Guid(deviceId);

                RuntimeDataResponse response = await _dataServiceClient.GetRuntimeDataAsync(token, assetId);
                // This exception is caught below and replaced by the generic not-found exception.
                if(response?.RuntimeData == null) {
                    throw new ArgumentException($"{deviceId} GetRuntimeDataAsync response or RuntimeData is null.");
                }

                RuntimeData runtimeData = JsonConvert.DeserializeObject<RuntimeData>(response.RuntimeData);
                // The stored permissions go through the resizer first, so callers receive the set
                // with the HP permissions added.
                return  JsonConvert.DeserializeObject<Permission[]>(_permissionsResizer.AddHpPermissionsToPermissionSet(runtimeData.PermissionsAsJson));
             
            }      
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw new ArgumentException($"{deviceId} not found.");
            }
      
        }

        /// <summary>
        /// Overwrites the whole record, so earlier permissions and any pending changed flag are
        /// replaced.
        /// </summary>
        public async Task<bool> AddPermissionsAsync(string deviceId, Permission[] permissions, string token = null)
        {

            try
            {
                Guid assetId = new Guid(deviceId);

                string permissionsJson = _permissionsResizer.RemoveHpPermissionsFromPermissionSet(permissions);
                // The flag is false because the saved permissions are now current for the device.
                RuntimeData runtimeData = new RuntimeData() {
                    PermissionsHaveChanged = false,
                    PermissionsAsJson = permissionsJson
                };

                RuntimeDataResponse response = new RuntimeDataResponse()
                {
                    RuntimeData = JsonConvert.SerializeObject(runtimeData),
                    AssetId = assetId,
                    CustomerId = _customerId
                };

                await _dataServiceClient.SetRuntimeDataAsync(token, response);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw new ArgumentException($"{deviceId} not found.");
            }           
        }

        /// <summary>
        /// Does not delete the record; it writes one with no permissions.
        /// </summary>
        public async Task<bool> DeletePermissionsAsync(string deviceId, string token = null)
        {
            try {
                Guid assetId = new Guid(deviceId);

                // The flag is true so that GetPermissionsHaveChangedAsync reports the device as
                // needing new permissions.
                RuntimeData runtimeData = new RuntimeData()
                {
                    PermissionsHaveChanged = true,
                    PermissionsAsJson = string.Empty
                };

                RuntimeDataResponse response = new RuntimeDataResponse() {
                    RuntimeData = JsonConvert.SerializeObject(runtimeData),
                    AssetId = assetId,
                    CustomerId = _customerId
                };

                await _dataServiceClient.SetRuntimeDataAsync(token, response);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw new ArgumentException($"{deviceId} not found.");
            }
        }

        public async Task<bool> GetPermissionsHaveChangedAsync(string deviceId, string token = null)
        {
            try {
                Guid assetId = new Guid(deviceId);

                RuntimeDataResponse response = await _dataServiceClient.GetRuntimeDataAsync(token, assetId);
                // A device with no stored record is treated as changed.
                if (response?.RuntimeData == null)
                {
                    return true;
                }

                RuntimeData runtimeData = JsonConvert.DeserializeObject<RuntimeData>(response.RuntimeData);
                return runtimeData.PermissionsHaveChanged;

            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw new ArgumentException($"{deviceId} not found.");
            }
       
        }

        /// <summary>
        /// Reads before writing so that the stored permissions stay as they are while only the flag
        /// is raised.
        /// </summary>
        public async Task<bool> SetPermissionsHaveChangedAsync(string deviceId, string token = null)
        {
            try {

                Guid assetId = new Guid(deviceId);
 
                RuntimeDataResponse response = await _dataServiceClient.GetRuntimeDataAsync(token, assetId);

                RuntimeData runtimeData;
                
                if (response?.RuntimeData != null) {
                    RuntimeData responseAsJson = JsonConvert.DeserializeObject<RuntimeData>(response.RuntimeData);

 
                    // Both a null and an empty permission string are stored as "[]", for example
                    // after DeletePermissionsAsync has written an empty string.
                    if (string.IsNullOrEmpty(responseAsJson.PermissionsAsJson))
                    {
                        runtimeData = new RuntimeData() { PermissionsHaveChanged = true, PermissionsAsJson = "[]" };
                    }
                    else
                    {
                        runtimeData = new RuntimeData() { PermissionsHaveChanged = true, PermissionsAsJson = responseAsJson.PermissionsAsJson };
                    }

                }
                else
                {
                    runtimeData = new RuntimeData() { PermissionsHaveChanged = true, PermissionsAsJson = "[]" };
                }

       
                // The previous record is replaced with a new one that holds the chosen permissions
                // and the raised flag.
                response = new RuntimeDataResponse() {
                    RuntimeData = JsonConvert.SerializeObject(runtimeData),
                    AssetId = assetId,
                    CustomerId = _customerId
                };

                await _dataServiceClient.SetRuntimeDataAsync(token, response);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw new ArgumentException($"{deviceId} not found.");
            }
    
        }

    }
}
