using System.Collections.Generic;
using System.Net.Http;
using Mps.Client.Mfp.Service.Commons.Implementation;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi
{
    public class LexmarkAuthWebApiStartup : WebApiStartup
    {
        public LexmarkAuthWebApiStartup(List<DelegatingHandler> handlers) : base(typeof(LexmarkAuthWebApiStartup), handlers)
        {
        }
    }
}
