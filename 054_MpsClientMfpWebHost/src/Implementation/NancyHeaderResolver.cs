/*
 * Reads the X-Evritro asset, customer and vendor headers from a Nancy request, using only the
 * first value of each. The asset and customer values must parse as Guids or an
 * ApplicationException is thrown. The vendor is returned without any check.
 */
using Mps.Client.Mfp.WebHost.Interfaces;
using Nancy;
using System;
using System.Linq;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    public class NancyHeaderResolver : INancyHeaderResolver
    {
        #region Members

        private readonly string AssetIdHeaderKey = "X-Evritro-AssetId";
        private readonly string CustomerIdHeaderKey = "X-Evritro-CustomerId";
        private readonly string VendorHeaderKey = "X-Evritro-Vendor";

        #endregion Members

        #region INancyHeaderResolver Implementation

        public Guid GetAssetIdFromRequest(Request request) 
        {
            var assetId = request.Headers[AssetIdHeaderKey].FirstOrDefault();
            if (Guid.TryParse(assetId, out Guid parsedAssetId))
            {
                return parsedAssetId;
            }
            // A missing header also ends here, since FirstOrDefault then yields null and
            // Guid.TryParse rejects null.
            throw new ApplicationException("Invalid asset ID in request.");
        }

        public Guid GetCustomerIdFromRequest(Request request)
        {
            var customerId = request.Headers[CustomerIdHeaderKey].FirstOrDefault();
            if (Guid.TryParse(customerId, out Guid parsedCustomerId))
            {
                return parsedCustomerId;
            }
            throw new ApplicationException("Invalid customer ID in request.");
        }

        public string GetVendorFromRequest(Request request)
        {
            // No validation is done: the result is null when the header has no values, otherwise
            // the raw first string.
            return request.Headers[VendorHeaderKey].FirstOrDefault();
        }

        #endregion INancyHeaderResolver Implementation
    }
}
