using System.Net.Http;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Interface
{
    /// <summary>
    /// Sends a device browser on to the secure print app.
    /// </summary>
    public interface ISecurePrintRedirecter
    {
        HttpResponseMessage GenerateRedirect(HttpRequestMessage request, SecurePrintRedirectData redirectData);
    }
}
