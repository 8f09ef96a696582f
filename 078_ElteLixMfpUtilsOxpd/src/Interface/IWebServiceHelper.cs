/*
 * Checks whether a service at the given URL is available.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    public interface IWebServiceHelper
    {
        DeviceManagerResult IsServiceAvailable(string serviceUrl, out bool isAvailable);
    }
}
