/*
 * Fills in a login form on a device page, submits it, and checks which page comes back. A
 * retry-access marker raises SessionAlreadyExistsException. Otherwise the SMS application page
 * name must appear. If it does not, the device's last alert text, or a generic bad-credentials
 * message, is thrown. The XPaths of the three form elements are protected fields, so a subclass
 * can point the same flow at another form layout.
 */
using System.Security.Authentication;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using Mps.Client.Mfp.Canon.Deployment.EWS.Interface;
using Mps.Client.Mfp.Canon.Deployment.Exceptions;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Canon.Deployment.Canon_GlobalResources;

namespace Mps.Client.Mfp.Canon.Deployment.EWS.Implementation
{
    public class DefaultLoginPage : ILoginPage
    {
        public const string UserNameXPath = "//*[@id=\"USERNAME\"]";
        private const string SmsPageXpath = "//*[@id=\"smsui_id_meapAppMng_text_pageName\"]";
        private const string RetryAccessId = "smsui_id_accessErr_btn_retryAccess";
        private ILogProvider _logger;
        private IEWSPage _currentPage;
        /// <summary>
        /// Subclasses overwrite these three fields in their constructor, before Login can run.
        /// </summary>
        protected string _userNameXPath = UserNameXPath;
        protected string _passwordXPath = "//*[@id=\"PASSWORD_T\"]";
        protected string _loginButtonXPath = "//*[@id=\"loginContents\"]/div[3]/fieldset/button";

        public DefaultLoginPage(ILogProvider logger, IEWSPage page)
        {
            _logger = logger;
            _currentPage = page;
        }

        /// <summary>
        /// On success, returns the page produced by the login click, which should be showing the
        /// SMS application page.
        /// </summary>
        public IEWSPage Login(string userName, string password)
        {
            _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon, "[DefaultLoginPage.Login] Performing Login");

            // Empty credentials are rejected before anything is typed into the form.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                throw new InvalidCredentialException();
            }

            _currentPage.EnterTextFieldValue(_userNameXPath, userName);
            _currentPage.EnterTextFieldValue(_passwordXPath, password);

            var resultPage = _currentPage.ClickElement(_loginButtonXPath);
            // The session check runs before the status check. A retry-access page is therefore
            // reported as an existing session and not as bad credentials.
            VerifyExistingSession(resultPage);
            VerifyLoginStatus(resultPage);

            return resultPage;
        }

        private void VerifyLoginStatus(IEWSPage page)
        {
            // Login counts as successful once the SMS page name element appears within the page's
            // wait.
            if (page.WaitForElement(SmsPageXpath))
            {
                return;
            }

            // When the device raised an alert, its text becomes the exception message.
            var lastAlert = page.GetLastAlert();
            if (!string.IsNullOrEmpty(lastAlert))
            {
                throw new InvalidCredentialException(lastAlert);
            }
            throw new AuthenticationException(GlobalResource.ERROR_BAD_ADMIN_CREDENTIALS);
        }

        private void VerifyExistingSession(IEWSPage page)
        {
            if (page.IsElementExistsById(RetryAccessId))
            {
                _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon, "[DefaultLoginPage.Login] Already existing login session detected, device will require reboot");
                throw new SessionAlreadyExistsException(page.ToString());
            }
        }
    }
}
