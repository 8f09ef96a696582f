/*
 * Reuses DefaultLoginPage's login flow for the SE50 form by replacing the username, password and
 * button XPaths with positional paths.
 */
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Deployment.EWS.Implementation
{
    public class SE50LoginPage : DefaultLoginPage
    {
        /// <summary>
        /// This is public because SettingsPage also uses it to recognise the SE50 login page after
        /// a reboot.
        /// </summary>
        public const string SE50UserNameXPath = "/html/body/div/form/div/p[1]/input";
        public SE50LoginPage(ILogProvider logger, IEWSPage ewsPage) : base(logger, ewsPage)
        {
            _userNameXPath = SE50UserNameXPath;
            _passwordXPath = "/html/body/div/form/div/p[2]/input";

            _loginButtonXPath = "/html/body/div/form/div/div/input";
        }
    }
}
