using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Evritro.MpsClientMfpHpDeviceAuth.Model;
using Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Interfaces;

namespace Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Controllers
{
    /// <summary>
    /// The device's permission set as the HP authorization agent reads it, and the flag the agent
    /// sets when the device reports a permission change. The device is named by the asset and
    /// customer id headers; the attestation token header is handed to the store.
    /// </summary>
    [RoutePrefix("")]
    public class HpPermissionsController : ApiController
    {
        private const string AssetIdHeaderKey = "X-Evritro-AssetId";
        private const string CustomerIdHeaderKey = "X-Evritro-CustomerId";
        private const string AttestationTokenHeaderKey = "X-Evritro-AttestationToken";

        private readonly IPermissionsStoreProvider _permissionsStoreProvider;

        public HpPermissionsController(IPermissionsStoreProvider permissionsStoreProvider)
        {
            _permissionsStoreProvider = permissionsStoreProvider;
        }

        [HttpGet]
        [Route("")]
        public async Task<HttpResponseMessage> GetPermissions()
        {
            if (!TryGetDevice(out var assetId, out var customerId))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, "Asset and customer id headers are required.");
            }

            try
            {
                var permissions = await _permissionsStoreProvider.GetStore(customerId).GetPermissionsAsync(assetId.ToString(), GetHeader(AttestationTokenHeaderKey));
                return Request.CreateResponse(HttpStatusCode.OK, permissions.Select(permission => new PermissionField
                {
                    idField = permission.id,
                    nameField = permission.name,
                    localizedNameField = permission.localizedName
                }).ToArray());
            }
            catch (ArgumentException ex)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, ex.Message);
            }
        }

        [HttpPost]
        [Route("HaveChanged")]
        public async Task<HttpResponseMessage> SetPermissionsHaveChanged()
        {
            if (!TryGetDevice(out var assetId, out var customerId))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, "Asset and customer id headers are required.");
            }

            var changed = await _permissionsStoreProvider.GetStore(customerId).SetPermissionsHaveChangedAsync(assetId.ToString(), GetHeader(AttestationTokenHeaderKey));
            return Request.CreateResponse(HttpStatusCode.OK, changed);
        }

        private bool TryGetDevice(out Guid assetId, out Guid customerId)
        {
            customerId = Guid.Empty;
            return Guid.TryParse(GetHeader(AssetIdHeaderKey), out assetId)
                   && Guid.TryParse(GetHeader(CustomerIdHeaderKey), out customerId);
        }

        private string GetHeader(string name)
        {
            return Request.Headers.TryGetValues(name, out var values) ? values.FirstOrDefault() : null;
        }
    }
}
