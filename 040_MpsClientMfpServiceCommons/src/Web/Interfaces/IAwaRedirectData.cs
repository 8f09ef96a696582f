using System.Collections.Generic;

namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IAwaRedirectData
    {
        string BaseUri { get; set; }

        string SessionId { get; set; }

        string VendorApi { get; set; }

        string EncodedVendorApi { get; set; }

        string UI { get; set; }

        string Vendor { get; set; }

        bool? Profile { get; set; }

        List<string> Other { get; set; }

        /// <summary>
        /// The base URI with the token and vendor API query the redirect carries (for logs).
        /// </summary>
        string FullRedirectPath { get; }
    }
}
