using WebApiThrottle;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IWebApiThrottleLogger : IThrottleLogger
    {
    }
}
