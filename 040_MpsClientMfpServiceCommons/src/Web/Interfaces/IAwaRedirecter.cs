using System.Net.Http;

namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IAwaRedirecter
    {
        HttpResponseMessage GenerateRedirect(HttpResponseMessage response, IAwaRedirectData redirectData);
    }
}
