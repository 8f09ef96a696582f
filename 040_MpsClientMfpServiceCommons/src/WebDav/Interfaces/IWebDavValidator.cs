using System.Net;

namespace Mps.Client.Mfp.Service.Commons.WebDav.Interfaces
{
    public interface IWebDavValidator
    {
        void Validate(HttpListenerBasicIdentity identity);
    }
}
