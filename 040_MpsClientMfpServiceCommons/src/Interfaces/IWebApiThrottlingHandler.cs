/*
 * Holds the WebApiThrottle ThrottlePolicy, which can be read and replaced.
 */
using WebApiThrottle;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IWebApiThrottlingHandler
    {
        ThrottlePolicy Policy { get; set; }
    }
}
