using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    public class SolvimexEnvironment : ISolvimexEnvironment
    {    
        public string EventServiceAddress { get; }

        public SolvimexEnvironment(IWebServiceEnvironment environmentService)
        {
            // BaseUrl is used as is, so it must end with a separator. For example, "base/" gives
            // "base/solvimex/".
            EventServiceAddress = environmentService.BaseUrl + SolvimexConstant.SolvimexVendor + '/';
        }
    }
}
