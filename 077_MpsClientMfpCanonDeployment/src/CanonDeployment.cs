/*
 * Drives a device's web management pages through headless Chrome to install, check and remove two
 * device applications, and to point one of them at a server. Each public operation starts its own
 * driver, logs in through DeviceLogin, walks the pages by id, class name and XPath, then closes
 * and quits the driver. StartDeployment either uploads local jar and license files or enters
 * license access numbers, then writes the server settings and restarts the device. Constructor
 * values live in fields, and SuccessFlag carries the install result from the install steps back to
 * StartDeployment.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Implementation;
using Mps.Client.Mfp.Canon.Deployment.Implementation;
using SeleniumExtras.WaitHelpers;
using ExpectedConditions = SeleniumExtras.WaitHelpers.ExpectedConditions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Mps.Client.Mfp.Canon.Deployment
{
    public class CanonDeployment
    {
        string DeviceAddress;
        string LoginLAN;
        string PrintLAN;
        string UserName;
        string Password;
        string DeviceId;

        string WorkflowId;
        /// <summary>
        /// Local file paths are built by joining FileLocation, this separator and a file name, so
        /// the separator matches the host platform.
        /// </summary>
        string FILE_SEPRATOR = Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// Compared exactly against the name shown in the login application table and searched for
        /// in page source, so it must match the device's text character for character.
        /// </summary>
        string LOGIN_APP_NAME = "Evritro Sentry SE50 Login Service";
        string LOGIN_LIC_FILE = "Evritro Sentry SE50 Login Service.lic";
        string PRINT_APP_NAME = "Evritro Sentry SE50 MEAP Applet";
        string PRINT_LIC_FILE = "Evritro Sentry SE50 MEAP Applet.lic";
        /// <summary>
        /// The status text IsInstalled requires next to the login application's name; any other
        /// status makes that row not count.
        /// </summary>
        string STATUS = "Started";
        string JAR_EXT = ".jar";
        /// <summary>
        /// Reset to false at the start of each StartDeployment and set only by the install steps,
        /// so it reports nothing until one of them reaches its result page.
        /// </summary>
        private bool SuccessFlag;

        private string FileLocation;
        /// <summary>
        /// The lines array below is not read or written anywhere in this class.
        /// </summary>
        private string LANFilePath = "";

        public string BaseUrl { get; set; }
        public string BrandingSkin { get; set; }

        private string[] lines;

        private IWebServiceEnvironment webServiceEnvironment;
        private IDeploymentEnvironment deploymentEnvironment;

        /// <summary>
        /// TryGetValue leaves a field null when its key is absent. The code that later reads
        /// DeviceAddress, LoginLAN, PrintLAN or DeviceId will then fail or send nothing, so callers
        /// must supply every key. WorkflowId is the only optional one. The device address comes as
        /// the device's network address and is browsed as http://{address}/.
        /// </summary>
        public CanonDeployment(IDictionary<string, string> setupDetails, IWebServiceEnvironment webServiceEnvironment, IDeploymentEnvironment deploymentEnvironment)
        {
            this.webServiceEnvironment = webServiceEnvironment;
            this.deploymentEnvironment = deploymentEnvironment;

            setupDetails.TryGetValue("DeviceAddress", out DeviceAddress);
            setupDetails.TryGetValue("DeviceUsername", out UserName);
            setupDetails.TryGetValue("DevicePassword", out Password);
            setupDetails.TryGetValue("DeviceId", out DeviceId);
            setupDetails.TryGetValue("WorkflowId", out WorkflowId);
            setupDetails.TryGetValue("LoginLAN", out LoginLAN);
            setupDetails.TryGetValue("PrintLAN", out PrintLAN);
            DeviceAddress = CanonConstant.HTTP + DeviceAddress + "/";
        }

        public bool StartDeployment()
        {
            // The installer files are looked up in a canon-installer folder under the application
            // base directory, for example {base}/canon-installer/{login app name}.jar.
            FileLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "canon-installer");

            var options = new ChromeOptions();
            options.AddArgument("--headless");

            IWebDriver Driver = EWSBrowser.StartChrome(deploymentEnvironment.ChromeDriverPath, options);

            SuccessFlag = false;
            DeviceLogin(Driver);
            // Only the login jar's presence picks the branch. If it exists, the print-release jar
            // and both license files are also expected in the same folder, because the upload path
            // sends their paths without checking them.
            if (File.Exists(FileLocation + FILE_SEPRATOR + LOGIN_APP_NAME + JAR_EXT))
            {
                LoginAppInstallationFromLocation(Driver);
                PrintReleaseAppInstallationFromLocation(Driver);
            }
            else
            {
                // These two calls must run in this order. PrintReleaseAppInstallation does no
                // navigation of its own and fills the access-number form left on screen by the
                // login step's next-page click.
                LoginAppInstallation(Driver);
                PrintReleaseAppInstallation(Driver);
            }

            // Runs after either install branch, so the config page it opens must already be served
            // by the newly installed application.
            AddServerConfiguration(Driver);

            // Returns to the device root page first, because RestartPrinter starts by looking for
            // portal links on the current page.
            Driver.Url = DeviceAddress;
            RestartPrinter(Driver);

            Driver.Close();
            Driver.Quit();

            // In the access-number path the print-release step assigns the flag last, so its
            // result decides the value. In the upload path only the login step sets it, to true
            // once its confirm button is clicked.
            return SuccessFlag;
        }

        public void UnInstallApplication()
        {
            var options = new ChromeOptions();
            options.AddArgument("--headless");

            IWebDriver Driver = EWSBrowser.StartChrome(deploymentEnvironment.ChromeDriverPath, options);

            DeviceLogin(Driver);

            // The print-release application is removed before the login service, the same order
            // PrintReleaseAppInstallationFromLocation follows when reinstalling.
            UnInstallPrintReleaseApp(Driver);
            UnInstallLoginService(Driver);

            Driver.Close();
            Driver.Quit();
        }

        public bool IsInstalled()
        {
            bool status = false;

            var options = new ChromeOptions();
            options.AddArgument("--headless");

            IWebDriver Driver = EWSBrowser.StartChrome(deploymentEnvironment.ChromeDriverPath, options);
            DeviceLogin(Driver);

            Driver.FindElement(By.ClassName("App2_1")).Click();

            // If the access-error page appears, the device is restarted and logged into again,
            // then the code walks the same menu path LoginAppInstallation uses before opening the
            // login application list.
            if (IsElementVisible(Driver, By.Id("nisui_id_cdsAccError_btn_toPortal")))
            {
                Driver.FindElement(By.Id("nisui_id_cdsAccError_btn_toPortal")).Click();
                RestartPrinter(Driver);
                WaitForRestartPrinter(Driver);
                DeviceLogin(Driver);

                Driver.FindElement(By.ClassName("App1_4")).Click();
                Driver.FindElement(By.XPath("//*[@id='navigation']/ul[5]/li/ul/li[3]")).Click();
                Driver.FindElement(By.XPath("//*[@id='contents']/div[3]/div/ul/li[7]/a")).Click();
            }

            Driver.FindElement(By.Id("smsui_id_common_menubar_link_exSysAppMng")).Click();

            // Walks table rows 1, 2, 3 and on until a row id is missing. It returns true only when
            // a row shows both the expected name and the status "Started"; an empty table or a
            // stopped service gives false.
            for (int j = 1; IsElementVisible(Driver, By.Id($"smsui_id_loginAppMng_loginAppTable_tr_{j}")); ++j)
            {
                string name = Driver.FindElement(By.Id($"smsui_id_loginAppMng_loginAppTable_link_appName_{j}")).Text;
                string status1 = Driver.FindElement(By.Id($"smsui_id_loginAppMng_loginAppTable_text_status_{j}")).Text;

                if (LOGIN_APP_NAME == name && STATUS == status1)
                {
                    status = true;
                    break;
                }
            }

            Driver.Close();
            Driver.Quit();

            return status;
        }

        public void DeviceLogin(IWebDriver Driver)
        {
            Driver.Url = DeviceAddress;

            // The login form may not appear, for example when the session is still logged in, and
            // then credentials are not sent at all.
            if (IsElementVisible(Driver, By.Name("userID")))
            {
                Driver.FindElement(By.Name("userID")).SendKeys(UserName);
                Driver.FindElement(By.Name("password")).SendKeys(Password);
                Driver.FindElement(By.CssSelector("input[type='submit']")).Click();
            }
        }

        private void LoginAppInstallation(IWebDriver Driver)
        {
            Driver.FindElement(By.ClassName("App1_4")).Click();
            Driver.FindElement(By.XPath("//*[@id='navigation']/ul[5]/li/ul/li[3]")).Click();
            Driver.FindElement(By.XPath("//*[@id='contents']/div[3]/div/ul/li[7]/a")).Click();

            // An access error here is cleared by restarting the device, waiting for it, logging in
            // again and reopening the same install page.
            if (IsElementVisible(Driver, By.Id("nisui_id_cdsAccError_btn_toPortal")))
            {
                Driver.FindElement(By.Id("nisui_id_cdsAccError_btn_toPortal")).Click();
                RestartPrinter(Driver);
                WaitForRestartPrinter(Driver);
                DeviceLogin(Driver);

                Driver.FindElement(By.ClassName("App1_4")).Click();
                Driver.FindElement(By.XPath("//*[@id='navigation']/ul[5]/li/ul/li[3]")).Click();
                Driver.FindElement(By.XPath("//*[@id='contents']/div[3]/div/ul/li[7]/a")).Click();
            }

            // Spaces are removed and the field itself is overwritten. For example, "1111 - 2222 -
            // 3333 - 4444" becomes "1111-2222-3333-4444" and splits into the four parts sent to
            // LA1 to LA4. Fewer than four parts throw IndexOutOfRangeException, and a fifth part
            // or more is ignored.
            LoginLAN = LoginLAN.Replace(" ", string.Empty);
            string[] strlist = LoginLAN.Split('-');
            Driver.FindElement(By.Id("LA1")).SendKeys(strlist[0]);
            Driver.FindElement(By.Id("LA2")).SendKeys(strlist[1]);
            Driver.FindElement(By.Id("LA3")).SendKeys(strlist[2]);
            Driver.FindElement(By.Id("LA4")).SendKeys(strlist[3]);

            Driver.FindElement(By.Id("nisui_id_cdsInstall_btn_next")).Click();

            // Waits up to 300 seconds for the confirmation table. WebDriverWait throws
            // WebDriverTimeoutException if the checkbox never becomes visible.
            WaitForElement(Driver, "nisui_id_cdsInstallConf_appTable_checkBox_install_1");
            Driver.FindElement(By.Id("nisui_id_cdsInstallConf_appTable_checkBox_install_1")).Click();
            Driver.FindElement(By.Id("nisui_id_cdsInstallConf_btn_start")).Click();

            WaitForElement(Driver, "nisui_id_cdsInstallRslt_AppTable_text_result_1");
            // Any text other than "Succeeded" leaves the flag as it was, which is false when
            // called from StartDeployment.
            if (Driver.FindElement(By.Id("nisui_id_cdsInstallRslt_AppTable_text_result_1")).Text == "Succeeded")
            {
                SuccessFlag = true;
            }
            // The next-page click leaves the browser on the access-number form that
            // PrintReleaseAppInstallation fills next.
            Driver.FindElement(By.Id("nisui_id_cdsInstallRslt_btn_toNextPage")).Click();
        }

        private void PrintReleaseAppInstallation(IWebDriver Driver)
        {
            // Uses the same space-stripping and four-part split as the login step, with the same
            // IndexOutOfRangeException when PrintLAN has fewer than three dashes.
            PrintLAN = PrintLAN.Replace(" ", string.Empty);
            string[] strlist = PrintLAN.Split('-');
            Driver.FindElement(By.Id("LA1")).SendKeys(strlist[0]);
            Driver.FindElement(By.Id("LA2")).SendKeys(strlist[1]);
            Driver.FindElement(By.Id("LA3")).SendKeys(strlist[2]);
            Driver.FindElement(By.Id("LA4")).SendKeys(strlist[3]);

            Driver.FindElement(By.Id("nisui_id_cdsInstall_btn_next")).Click();

            WaitForElement(Driver, "nisui_id_cdsInstallConf_appTable_text_appName_1");
            Driver.FindElement(By.Id("nisui_id_cdsInstallConf_appTable_checkBox_install_1")).Click();
            Driver.FindElement(By.Id("nisui_id_cdsInstallConf_btn_start")).Click();

            WaitForElement(Driver, "nisui_id_cdsInstallRslt_AppTable_text_result_1");
            if (Driver.FindElement(By.Id("nisui_id_cdsInstallRslt_AppTable_text_result_1")).Text == "Succeeded")
            {
                SuccessFlag = true;
            }
            else
            {
                SuccessFlag = false;
            }
            Driver.FindElement(By.Id("nisui_id_cdsInstallRslt_btn_toNextPage")).Click();
        }

        private void LoginAppInstallationFromLocation(IWebDriver Driver)
        {
            Driver.FindElement(By.ClassName("App2_2")).Click();

            // The access-error page is cleared by restarting and logging in again before the
            // management page is reopened.
            if (IsElementVisible(Driver, By.Id("smsui_id_accessErr_btn_toPortal")))
            {
                Driver.FindElement(By.Id("smsui_id_accessErr_btn_toPortal")).Click();
                RestartPrinter(Driver);
                WaitForRestartPrinter(Driver);
                DeviceLogin(Driver);
                Driver.FindElement(By.ClassName("App2_2")).Click();
            }

            // Any login service already on the device is removed first. That removal may itself
            // restart the device and log in again before the upload continues.
            UnInstallLoginService(Driver);

            Driver.FindElement(By.Id("smsui_id_common_menubar_link_exSysAppMng")).Click();
            // Typing a full local path into a file input is how Selenium attaches a file for
            // upload, so the jar and license must exist on the machine running the driver.
            Driver.FindElement(By.Id("file")).SendKeys(FileLocation + FILE_SEPRATOR + LOGIN_APP_NAME + JAR_EXT);
            Driver.FindElement(By.Id("license")).SendKeys(FileLocation + FILE_SEPRATOR + LOGIN_LIC_FILE);
            Driver.FindElement(By.Id("smsui_id_loginAppMng_btn_install")).Click();

            WaitForElement(Driver, "smsui_id_confirm_btn_0");
            Driver.FindElement(By.Id("smsui_id_confirm_btn_0")).Click();


            // Set after the confirm click without reading any result text, so here it only records
            // that the upload steps ran without an exception.
            SuccessFlag = true;
        }

        private void PrintReleaseAppInstallationFromLocation(IWebDriver Driver)
        {
            // Removes any print-release application already installed, then waits for the install
            // link before uploading the new jar and license.
            UnInstallPrintReleaseApp(Driver);

            WaitForElement(Driver, "smsui_id_common_menubar_link_meapAppInstall");
            Driver.FindElement(By.Id("smsui_id_common_menubar_link_meapAppInstall")).Click();
            Driver.FindElement(By.Id("file")).SendKeys(FileLocation + FILE_SEPRATOR + PRINT_APP_NAME + JAR_EXT);
            Driver.FindElement(By.Id("license")).SendKeys(FileLocation + FILE_SEPRATOR + PRINT_LIC_FILE);
            Driver.FindElement(By.Id("smsui_id_appInstall_btn_install")).Click();

            WaitForElement(Driver, "smsui_id_confirm_btn_0");
            Driver.FindElement(By.Id("smsui_id_confirm_btn_0")).Click();
        }

        private void AddServerConfiguration(IWebDriver Driver)
        {
            Driver.Url = DeviceAddress + "config";

            // Overwrites the public BaseUrl property with the environment's value each time, so
            // any value set on the property earlier is replaced.
            BaseUrl = webServiceEnvironment.BaseUrl;
                
            Driver.FindElement(By.Id("baseUrl")).SendKeys(BaseUrl);
            Driver.FindElement(By.Id("deviceId")).SendKeys(DeviceId);
            // WorkflowId is the only optional setting. A null or empty value leaves the workflow
            // field untouched.
            if (!string.IsNullOrEmpty(WorkflowId))
            {
                Driver.FindElement(By.Id("workflow")).SendKeys(WorkflowId);
            }

            Driver.FindElement(By.Id("conf-button-submit")).Click();
        }

        private void RestartPrinter(IWebDriver Driver)
        {
            // From the management pages the portal link is clicked first, because the App1_4 entry
            // used next is reached from the portal.
            if (IsElementVisible(Driver, By.Id("smsui_id_common_header_link_portal")))
            {
                Driver.FindElement(By.Id("smsui_id_common_header_link_portal")).Click();
            }

            Driver.FindElement(By.ClassName("App1_4")).Click();
            Driver.FindElement(By.XPath("//*[@id='rebootModule']/input[1]")).Click();
            Driver.FindElement(By.XPath("//*[@id='contents']/div[4]/fieldset/input")).Click();
            // The restart asks for confirmation in a JavaScript alert, and accepting it starts the
            // restart. SwitchTo().Alert() throws NoAlertPresentException if no alert is open.
            Driver.SwitchTo().Alert().Accept();
        }

        private void WaitForRestartPrinter(IWebDriver Driver)
        {
            // Polls at most 90 times, 10 seconds apart, so it waits up to 900 seconds. Each try
            // reloads the root page and stops once the login field or the App2_2 entry is present.
            // Reaching the limit just returns, and no error is raised.
            for (int j = 0; j < 90; ++j)
            {
                Thread.Sleep(10000);
                Driver.Url = DeviceAddress;
                if ((IsElementVisible(Driver, By.Name("userID"))) || (IsElementVisible(Driver, By.ClassName("App2_2"))))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Only checks that the element exists in the DOM, not that it is displayed. Only
        /// NoSuchElementException is caught, so other driver errors still propagate.
        /// </summary>
        private bool IsElementVisible(IWebDriver Driver, By by)
        {
            try
            {
                Driver.FindElement(by);
            }
            catch (NoSuchElementException)
            {
                return false;
            }

            return true;
        }

        private void WaitForElement(IWebDriver Driver, string id)
        {
            // The 300-second timeout is given as hours, minutes and seconds. Unlike
            // IsElementVisible, ExpectedConditions.ElementIsVisible also requires the element to
            // be displayed.
            WebDriverWait wait = new WebDriverWait(Driver, new TimeSpan(0, 0, 300));
            wait.Until(ExpectedConditions.ElementIsVisible(By.Id(id)));
        }

        private void UnInstallPrintReleaseApp(IWebDriver Driver)
        {
            WaitForElement(Driver, "smsui_id_common_menubar_link_exSysAppMng");
            Driver.FindElement(By.Id("smsui_id_common_header_link_portal")).Click();
            Driver.FindElement(By.ClassName("App2_2")).Click();
            // Presence is judged by the name appearing anywhere in the page source. The steps
            // below then act on row 1 of the application table, so they assume that row holds this
            // application.
            if (Driver.PageSource.Contains(PRINT_APP_NAME))
            {
                // The application is stopped and its license disabled and deleted before the
                // uninstall button is used, with a yes confirmation after each warning.
                Driver.FindElement(By.Id("smsui_id_meapAppMng_appTable_btn_stop_1")).Click();
                Driver.FindElement(By.Id("smsui_id_meapAppMng_appTable_link_appName_1")).Click();
                Driver.FindElement(By.Id("smsui_id_appLicInfo_button_licenseMng")).Click();
                Driver.FindElement(By.Id("smsui_id_appLicMng_btn_disableLic")).Click();
                Driver.FindElement(By.Id("smsui_id_warning_btn_yes")).Click();
                Driver.FindElement(By.Id("smsui_id_appLicMng_btn_deleteLic")).Click();
                Driver.FindElement(By.Id("smsui_id_warning_btn_yes")).Click();
                Driver.FindElement(By.Id("smsui_id_common_menubar_link_meapAppMng")).Click();
                Driver.FindElement(By.Id("smsui_id_meapAppMng_appTable_btn_uninstall_1")).Click();
                Driver.FindElement(By.Id("smsui_id_warning_btn_yes")).Click();
            }
        }

        private void UnInstallLoginService(IWebDriver Driver)
        {
            Driver.FindElement(By.Id("smsui_id_common_menubar_link_exSysAppMng")).Click();
            if (Driver.PageSource.Contains(LOGIN_APP_NAME))
            {
                // Clicks the change button on row 2, then restarts the device and logs in again
                // before any row-1 controls are used.
                Driver.FindElement(By.Id("smsui_id_loginAppMng_loginAppTable_btn_change_2")).Click();
                RestartPrinter(Driver);
                WaitForRestartPrinter(Driver);
                DeviceLogin(Driver);

                Driver.FindElement(By.ClassName("App2_2")).Click();
                Driver.FindElement(By.Id("smsui_id_common_menubar_link_exSysAppMng")).Click();
                // Row 1 is uninstalled, its license disabled and deleted, and then row 1 is
                // uninstalled again after returning to the login application list.
                Driver.FindElement(By.Id("smsui_id_loginAppMng_loginAppTable_btn_uninstall_1")).Click();
                Driver.FindElement(By.Id("smsui_id_loginAppMng_loginAppTable_link_appName_1")).Click();
                Driver.FindElement(By.Id("smsui_id_appLicInfo_button_licenseMng")).Click();
                Driver.FindElement(By.Id("smsui_id_appLicMng_btn_disableLic")).Click();
                Driver.FindElement(By.Id("smsui_id_warning_btn_yes")).Click();
                Driver.FindElement(By.Id("smsui_id_appLicMng_btn_deleteLic")).Click();
                Driver.FindElement(By.Id("smsui_id_warning_btn_yes")).Click();
                Driver.FindElement(By.Id("smsui_id_common_menubar_link_exSysAppMng")).Click();
                Driver.FindElement(By.Id("smsui_id_loginAppMng_loginAppTable_btn_uninstall_1")).Click();
                Driver.FindElement(By.Id("smsui_id_warning_btn_yes")).Click();
            }
        }
    }
}
