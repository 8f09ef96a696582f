/*
 * Builds the SignalR host address by appending "signalr/" to the web service base URL, so that URL
 * needs a trailing slash.
 */
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SignalRHost.Implementation
{
    public class SignalRHostWebEnvironment : IWebEnvironment
    {
        public string WebAddress { get; }

        public SignalRHostWebEnvironment(IWebServiceEnvironment environmentService)
        {
            WebAddress = environmentService.BaseUrl + "signalr/";
        }
    }
}
