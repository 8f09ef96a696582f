using System.Collections.Generic;
using System.Net.Http;
using Mps.Client.Mfp.Service.Commons.Implementation;

namespace Mps.Client.Mfp.Hp.PermissionsStore.WebApi
{
    public class HpPermissionsStoreWebApiStartup : WebApiStartup
    {
        public HpPermissionsStoreWebApiStartup(List<DelegatingHandler> handlers)
            : base(typeof(HpPermissionsStoreWebApiStartup), handlers)
        {
        }
    }
}
