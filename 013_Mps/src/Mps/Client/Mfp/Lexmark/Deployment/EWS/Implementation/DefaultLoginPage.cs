/*
 * Logs in to and out of the device's embedded web page through one page object that each click
 * replaces. Login first reads the user info area and only runs the full sequence when no user is
 * shown. That sequence opens the login dropdown, selects the login method, types the credentials,
 * submits and verifies. Verification throws InvalidCredentialException with the page's own error
 * text when one is shown, and AuthenticationException with a generic message otherwise.
 */
using Mps.Client.Mfp.Lexmark.Deployment.EWS.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System.Security.Authentication;
using Mps.Client.Mfp.Lexmark.Deployment.Lexmark_GlobalResources;

namespace Mps.Client.Mfp.Lexmark.Deployment.EWS.Implementation
{
    public class DefaultLoginPage : ILoginPage
    {

        /// <summary>
        /// Its text is the only signal IsUserLoggedIn uses to decide the login state.
        /// </summary>
        private const string UserInfoXpath = "//*[@id=\"dropdownArea\"]/div[2]";
        private const string DropdownOpenClickArea = "//*[@id=\"loginclickarea\"]/span";
        private const string LogoutXpath = "//*[@id=\"logoutclickarea\"]/span";
        private const string FormLoginMethodXpath = "//*[@id=\"LoginMethod\"]/div/div[2]/select";
        private const string FormUsernameXpath = "//*[@id=\"LoginUsername\"]/div/div[2]/input";
        private const string FormPasswordXpath = "//*[@id=\"LoginPassword\"]/div/div[2]/input";
        private const string FormLoginButtonXpath = "//*[@id=\"LoginSubmit\"]/div/button";
        private const string FormErrorXpath = "//*[@id=\"LoginErrorMessage\"]/div/div";

        private readonly ILogProvider _logger;
        /// <summary>
        /// Not readonly, because clicks return a new page object that replaces this one for all
        /// later lookups.
        /// </summary>
        private IEWSPage _currentPage;
        public DefaultLoginPage(ILogProvider logger, IEWSPage page)
        {
            _logger = logger;
            _currentPage = page;
        }

        public void Login(string userName, string password)
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [DefaultLoginPage.Login]");
            // Skipping TryLogin when a user is already shown avoids submitting the form a second
            // time.
            if (!IsUserLoggedIn())
            {
                TryLogin(userName, password);
            }
        }

        public void SelectLogonType(string type)
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [DefaultLoginPage.SelectLogonType]");            
            // The dropdown has to be opened first so that the login method select can be reached.
            _currentPage = _currentPage.ClickElement(DropdownOpenClickArea);
            _currentPage.SelectListOption(FormLoginMethodXpath, type);        
        }

        private void TryLogin(string userName, string password)
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [DefaultLoginPage.TryLogin]");
            // The method picked is always LexmarkConstant.SelectOption, whatever the caller's
            // credentials.
            SelectLogonType(LexmarkConstant.SelectOption);
            EnterCredentials(userName,password);            
            // Keeping the page returned by the submit click makes VerifyLoginStatus read the page
            // shown after submission.
            _currentPage = _currentPage.ClickElement(FormLoginButtonXpath);
            VerifyLoginStatus();
        }

        private void EnterCredentials(string username, string password)
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [DefaultLoginPage.EnterCredentials]");
            _currentPage.EnterTextFieldValue(FormUsernameXpath, username);
            _currentPage.EnterTextFieldValue(FormPasswordXpath, password);
        }

        private void VerifyLoginStatus()
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [DefaultLoginPage.VerifyLoginStatus]");
            if (!IsUserLoggedIn())
            {
                // InvalidCredentialException derives from AuthenticationException, so a caller
                // catching only the base type still sees both failures.
                var result = _currentPage.GetTextFieldValue(FormErrorXpath);
                // A null or empty error text falls through to the generic bad-credentials message.
                if(!string.IsNullOrEmpty(result))
                { 
                     throw new InvalidCredentialException(result);                    
                }
                throw new AuthenticationException(GlobalResources.ERROR_BAD_ADMIN_CREDENTIALS);
            }
        }

        public bool IsUserLoggedIn()
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [DefaultLoginPage.IsUserLoggedIn]");
            // Any user info text that contains a space counts as logged in, and text with no space
            // counts as logged out.
            return _currentPage.GetTextFieldValue(UserInfoXpath).Contains(" ");
        }

        public void Logout()
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [DefaultLoginPage.Logout]");
            _currentPage = _currentPage.ClickElement(LogoutXpath);
        }
    }
}
