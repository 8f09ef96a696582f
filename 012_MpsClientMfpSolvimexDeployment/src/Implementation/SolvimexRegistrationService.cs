using Solvimex.Sdk.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    /// <summary>
    /// Registers the Secure Print URL and its home-screen button on the device and switches the
    /// device to site sign-in (MDS mode) with that URL as the browser's start-up URL (the card
    /// handler reads it back); removal undoes the URL and MDS mode.
    /// </summary>
    public class SolvimexRegistrationService
    {
        public void Register(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword, string url, string buttonName, string buttonDescription)
        {
            if (!solvimexSdkService.IsUrlRegistered(adminName, adminPassword, SolvimexConstant.UrlName))
            {
                solvimexSdkService.AddUrl(adminName, adminPassword, SolvimexConstant.UrlName, url);
            }

            // AddButton updates a button of the same name, so a repeated install moves it to the new URL.
            solvimexSdkService.AddButton(adminName, adminPassword, SolvimexConstant.BtnTarget, 0, buttonName, buttonDescription, url);
            solvimexSdkService.SetMdsMode(adminName, adminPassword, true);
            solvimexSdkService.SetBootupUrl(adminName, adminPassword, url);
        }

        public bool UnRegister(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword)
        {
            solvimexSdkService.SetMdsMode(adminName, adminPassword, false);
            return solvimexSdkService.RemoveSiteServiceUrl(adminName, adminPassword, SolvimexConstant.UrlName, string.Empty);
        }
    }
}
