using System;
using System.Linq;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace ElteLix.Mps.Client.Mfp.EWSBrowser.Implementation
{
    /// <summary>
    /// The driver's current page; element arguments are XPaths unless the member names an id.
    /// </summary>
    public class EWSPage : IEWSPage
    {
        private readonly IWebDriver _driver;
        private readonly TimeSpan _waitTimeout;
        private string _lastAlert;

        public EWSPage(IWebDriver driver, TimeSpan waitTimeout)
        {
            _driver = driver;
            _waitTimeout = waitTimeout;
        }

        public IEWSPage ClickElement(string xpath)
        {
            WaitFor(By.XPath(xpath)).Click();
            return NextPage();
        }

        public IEWSPage ClickAnchor(string xpath) => ClickElement(xpath);

        public IEWSPage ClickInputButton(string xpath) => ClickElement(xpath);

        public IEWSPage NavigateToPage(string url)
        {
            _driver.Navigate().GoToUrl(url);
            return new EWSPage(_driver, _waitTimeout);
        }

        public void EnterTextFieldValue(string xpath, string value)
        {
            var element = WaitFor(By.XPath(xpath));
            element.Clear();
            element.SendKeys(value);
        }

        public string GetTextFieldValue(string xpath)
        {
            var element = WaitFor(By.XPath(xpath));
            return string.IsNullOrEmpty(element.Text) ? element.GetAttribute("value") ?? string.Empty : element.Text;
        }

        public void SelectListOption(string xpath, string optionText)
        {
            new SelectElement(WaitFor(By.XPath(xpath))).SelectByText(optionText);
        }

        public void SetFilePath(string elementId, string filePath)
        {
            WaitFor(By.Id(elementId)).SendKeys(filePath);
        }

        public string CreateXpathByElementId(string elementId) => $"//*[@id=\"{elementId}\"]";

        public string GetAnchorHrefByText(string text) => FindAnchor(text).GetAttribute("href");

        public string GetAnchorIdByText(string text) => FindAnchor(text).GetAttribute("id");

        public bool IsElementExistsById(string idOrXpath)
        {
            return _driver.FindElements(ToBy(idOrXpath)).Count > 0;
        }

        public bool WaitForElement(string xpath)
        {
            try
            {
                WaitFor(By.XPath(xpath));
                return true;
            }
            catch (WebDriverTimeoutException)
            {
                return false;
            }
        }

        public bool FindText(string text) => (_driver.PageSource ?? string.Empty).Contains(text);

        public string GetLastAlert() => _lastAlert;

        public override string ToString() => _driver.Url;

        private IWebElement FindAnchor(string text)
        {
            return _driver.FindElements(By.TagName("a")).First(a => (a.Text ?? string.Empty).Trim() == text);
        }

        private IWebElement WaitFor(By by)
        {
            return new WebDriverWait(_driver, _waitTimeout).Until(d => d.FindElements(by).FirstOrDefault());
        }

        private IEWSPage NextPage()
        {
            var page = new EWSPage(_driver, _waitTimeout);
            try
            {
                var alert = _driver.SwitchTo().Alert();
                page._lastAlert = alert.Text;
                alert.Accept();
            }
            catch (NoAlertPresentException)
            {
            }
            return page;
        }

        private static By ToBy(string idOrXpath) => idOrXpath.StartsWith("/") || idOrXpath.StartsWith("(") ? By.XPath(idOrXpath) : By.Id(idOrXpath);
    }
}
