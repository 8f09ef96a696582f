using System;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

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

        /// <summary>
        /// Starts Chrome with these options through the chromedriver in driverPath (empty: Selenium's own
        /// lookup beside the program, then on PATH). Chrome refuses to run as root with its sandbox on, so
        /// a root process (Linux) starts it without.
        /// </summary>
        public static IWebDriver StartChrome(string driverPath, ChromeOptions options)
        {
            if (Environment.UserName == "root")
            {
                options.AddArgument("no-sandbox");
            }
            return string.IsNullOrEmpty(driverPath) ? new ChromeDriver(options) : new ChromeDriver(driverPath, options);
        }
    }
}
