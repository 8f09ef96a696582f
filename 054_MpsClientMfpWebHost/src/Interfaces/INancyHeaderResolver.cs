using Nancy;
using System;

namespace Mps.Client.Mfp.WebHost.Interfaces
{
    /// <summary>
    /// Reads the device identity headers (asset, customer, vendor) of a Nancy request.
    /// </summary>
    public interface INancyHeaderResolver
    {
        Guid GetAssetIdFromRequest(Request request);

        Guid GetCustomerIdFromRequest(Request request);

        string GetVendorFromRequest(Request request);
    }
}
