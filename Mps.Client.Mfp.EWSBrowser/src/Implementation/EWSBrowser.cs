using System;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using OpenQA.Selenium;

namespace ElteLix.Mps.Client.Mfp.EWSBrowser.Implementation
{
    /// <summary>
    /// EWS browser over a Selenium web driver, created on first use and kept until Close.
    /// </summary>
    public class EWSBrowser : IEWSBrowser
    {
        private readonly Func<IWebDriver> _driverFactory;
        private readonly TimeSpan _waitTimeout;
        private IWebDriver _driver;

        public EWSBrowser(Func<IWebDriver> driverFactory, TimeSpan waitTimeout)
        {
            _driverFactory = driverFactory;
            _waitTimeout = waitTimeout;
        }

        private IWebDriver Driver => _driver ?? (_driver = _driverFactory());

        public IEWSPage FetchPage(string url)
        {
            Driver.Navigate().GoToUrl(url);
            return new EWSPage(Driver, _waitTimeout);
        }

        public string GetBrowserCookie(string cookieName, string url)
        {
            if (!string.Equals(Driver.Url, url, StringComparison.OrdinalIgnoreCase))
            {
                Driver.Navigate().GoToUrl(url);
            }
            return Driver.Manage().Cookies.GetCookieNamed(cookieName)?.Value;
        }

        public void Close()
        {
            _driver?.Quit();
            _driver = null;
        }
    }
}
