/*
 * Probes a service URL with an HTTP request and reports through the out flag whether it answered
 * with status 200.
 */
using System.Net;
using System.ServiceModel;
using ElteLix.Mfp.Utils.Oxpd.Interface;
using OXPd.Service.Quota;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    public class WebServiceHelper: IWebServiceHelper
    {
        public DeviceManagerResult IsServiceAvailable(string serviceUrl, out bool isAvailable)
        {
            var operationResult = new DeviceManagerResult();
            isAvailable = false;
            //create the request
            var request = (HttpWebRequest)WebRequest.Create(serviceUrl);
            // GetResponse throws WebException on connection failures and on error status codes, so
            // those cases leave the method through an exception instead of returning false.
            using (var response = (HttpWebResponse) request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    isAvailable = true;
                }
            }
            // Success is true whenever a response was received, even if the status was not 200.
            operationResult.Success = true;
            return operationResult;
        }
    }
}
