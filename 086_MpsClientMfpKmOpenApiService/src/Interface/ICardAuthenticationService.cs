/*
 * Handles the event raised when a user authenticates with the browser.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface ICardAuthenticationService
    {
        void OnUserAuthenticate(object sender, UserAuthenticateWithBrowserEventArgs e);
    }
}
