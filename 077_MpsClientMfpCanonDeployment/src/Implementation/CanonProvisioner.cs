/*
 * Installs and removes the two Canon applications by driving the device's web pages through an EWS
 * browser and CanonEWS page objects, then posts the settings through ICanonConfiguration.
 * DeviceDetails must be set first, since its setter gives CanonEWS the HTTPS address that every
 * page fetch builds on. InstallSolution checks the device, clears any earlier installation,
 * installs the print release app, saves settings, installs the login app and reboots;
 * UnInstallSolution runs only the removal steps. Both fill and return the same injected
 * GenericResult, and _isLoggedIn stops Login from being repeated within a run.
 */
using Mps.Client.Mfp.Canon.Deployment.EWS.Implementation;
using Mps.Client.Mfp.Canon.Deployment.EWS.Interface;
using Mps.Client.Mfp.Canon.Deployment.Exceptions;
using Mps.Client.Mfp.Canon.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Canon.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.IO;
using System.Security.Authentication;
using Mps.Client.Mfp.Canon.Deployment.Canon_GlobalResources;


namespace Mps.Client.Mfp.Canon.Deployment.Implementation
{
  public class CanonProvisioner : ICanonProvisioner
  {
    /// <summary>
    /// Login header of the device's root page; IsInstalled treats its presence as meaning the
    /// package is not installed.
    /// </summary>
    private const string CanonLoginPageXpath = "//*[@id=\"loginHeader\"]";
    /// <summary>
    /// XPath of the menu link to the application management page, where the login app's name is
    /// then searched for.
    /// </summary>
    private const string LoginAppPath = "//*[@id=\"navigation\"]/ul[1]/li[@class=\"MainItem\"]//a[@id=\"smsui_id_common_menubar_link_exSysAppMng\"]";
    private const string LoginAppString = "Evritro Sentry SE50 Login Service";
    private readonly IEWSBrowser _ewsBrowser;
    private readonly ICanonConfiguration _canonConfiguration;
    private readonly ILogProvider _logger = null;
    private readonly CanonEWS _canonEWS;
    private readonly GenericResult _result;
    /// <summary>
    /// Set through DeviceDetails; its credentials feed every Login call made by the install and
    /// uninstall flows.
    /// </summary>
    private ICanonDeviceSetupDetails _deviceDetails;
    /// <summary>
    /// True once IsLoginAppInstalled has logged in during the current run; cleared in the finally
    /// blocks so that the next run logs in again.
    /// </summary>
    private bool _isLoggedIn;

    public ICanonDeviceSetupDetails DeviceDetails
    {
      get
      {
        return _deviceDetails;
      }
      set
      {
        _deviceDetails = value;
        _canonEWS.DeviceHttpsAddress = CanonConstant.HTTPS + _deviceDetails.DeviceAddress;
      }
    }

    public CanonProvisioner(ILogProvider logger, CanonEWS canonEWS, IEWSBrowser ewsBrowser, ICanonConfiguration canonConfiguration, GenericResult result)
    {
      _logger = logger;
      _canonEWS = canonEWS;
      _ewsBrowser = ewsBrowser;
      _canonConfiguration = canonConfiguration;
      _result = result;
    }
    /// <summary>
    /// Returns the inverse of finding the login header on the root page, so a found header means
    /// false. Any exception is logged and rethrown.
    /// </summary>
    public bool IsInstalled()
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.IsInstalled]");
      try
      {
        IEWSPage page = this._ewsBrowser.FetchPage(this._canonEWS.DeviceHttpsAddress);
        bool componentPackageIsInstalled = page.WaitForElement(CanonLoginPageXpath);
        return !componentPackageIsInstalled;
      }
      catch (Exception e)
      {
        _logger.Deployment.LogError(Vendor.Canon, "Exception caught in [CanonProvisioner.IsInstalled] " + e.Message);
        throw e;
      }
    }
    /// <summary>
    /// Logs in and, on success, sets _isLoggedIn before looking for the login app name on the
    /// management page. Every exception, bad credentials from Login included, yields false, so
    /// InstallSolution then calls Login itself, and only that second attempt can report bad
    /// credentials.
    /// </summary>
    private bool IsLoginAppInstalled(string userName, string password)
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.IsLoginAppInstalled]");
      try
      {
        Login(userName, password);
        _isLoggedIn = true;
        IEWSPage app = this._canonEWS.GetEWSBrowser().FetchPage(this._canonEWS.DeviceHttpsAddress + CanonConstant.HOME_ENDPOINT);

        bool loginAppInstalled = app
            .ClickAnchor(LoginAppPath)
            .FindText(LoginAppString);
        return loginAppInstalled;
      }
      catch (Exception e)
      {
        _logger.Deployment.LogError(Vendor.Canon, "Exception caught in [CanonProvisioner.IsLoginAppInstalled] " + e.Message);
        return false;
      }
    }
    /// <summary>
    /// Returns false only for authentication failures; InvalidCredentialException derives from
    /// AuthenticationException, so the second catch covers the remaining authentication cases.
    /// Other exceptions propagate. On success it loads the logout endpoint to end the session and
    /// leaves _isLoggedIn untouched.
    /// </summary>
    public bool VerifyPassword(string userName, string password)
    {
      try
      {
        Login(userName, password);

        this._canonEWS.GetEWSBrowser().FetchPage(this._canonEWS.DeviceHttpsAddress + CanonConstant.LOGOUT_ENDPOINT);
        return true;
      }
      catch (InvalidCredentialException)
      {
        return false;
      }
      catch (AuthenticationException)
      {
        return false;
      }
    }

    /// <summary>
    /// Only proves that the root page loads; the fetched page is not inspected. Any failure becomes
    /// DeviceNotFoundException with the unreachable-device message.
    /// </summary>
    public void CheckDeviceAvailability()
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.CheckDeviceAvailability]");
      try
      {
        IEWSPage page = this._ewsBrowser.FetchPage(this._canonEWS.DeviceHttpsAddress);
      }
      catch (Exception e)
      {
        _logger.Deployment.LogError(Vendor.Canon, "Exception caught in [CanonProvisioner.CheckDeviceAvailability] " + e.Message);
        throw new DeviceNotFoundException(GlobalResource.ERROR_DEVICE_NOT_REACHABLE);
      }
    }

    /// <summary>
    /// The order matters: the old apps are removed before the new ones go in, the print release app
    /// is installed before the settings are saved, and the login app follows the save, then a
    /// reboot. Each caught exception type maps to a user message with Success false, and
    /// AppNotInstalledException also reboots the device.
    /// </summary>
    public GenericResult InstallSolution()
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.InstallSolution]");
      // The injected result is reused across calls, so the message is cleared first.
      _result.Message = string.Empty;
      try
      {
        CheckDeviceAvailability();
        // When the login app is already present, both apps are removed under the session that was
        // just opened.
        if (IsLoginAppInstalled(_deviceDetails.DeviceUsername, _deviceDetails.DevicePassword))
        {
          ExecuteUnInstallSteps();
        }
        // Needed when IsLoginAppInstalled could not log in; a wrong password surfaces here as
        // InvalidCredentialException.
        if (!this._isLoggedIn)
        {
          Login(_deviceDetails.DeviceUsername, _deviceDetails.DevicePassword);
        }
        InstallPrintRelease();
        // Posts the settings with the session cookies of CanonEWS's browser, which Login has just
        // authenticated.
        _canonConfiguration.Save(this._canonEWS.DeviceHttpsAddress, _deviceDetails, _canonEWS.GetEWSBrowser());
        InstallLoginApp();
        _canonEWS.FetchSettingsPage().Reboot(this._canonEWS.DeviceHttpsAddress);
        _result.Success = true;
      }
      catch (InvalidCredentialException)
      {
        _result.Message = GlobalResource.ERROR_BAD_ADMIN_CREDENTIALS;
        _result.Success = false;
      }
      catch (ConfigurationException)
      {
        _result.Message = GlobalResource.ERROR_PREREQUISITES;
        _result.Success = false;
      }
      catch (AppNotInstalledException e)
      {
        // A failed install is followed by a reboot before the error is reported.
        _canonEWS.FetchSettingsPage().Reboot(this._canonEWS.DeviceHttpsAddress);
        _logger.Deployment.Log(Vendor.Canon, "in [(CanonProvisioner.InstallSolution.Exception Message: " + e.Message + "]");
        _result.Message = e.Message;
        _result.Success = false;
      }
      catch (DeviceNotFoundException e)
      {
        _result.Message = e.Message;
        _result.Success = false;
      }
      finally
      {
        // Runs after success and after any exception, so the next call starts with a fresh browser
        // and a fresh login.
        _ewsBrowser.Close();
        _isLoggedIn = false;
      }
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.InstallSolution]");
      return _result;
    }

    /// <summary>
    /// Skips the IsLoginAppInstalled probe and removes both apps directly; an AppNotFoundException
    /// that reaches this method leads to a reboot and the unable-to-uninstall message.
    /// </summary>
    public GenericResult UnInstallSolution()
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.UnInstallSolution]");
      _result.Message = string.Empty;
      try
      {
        CheckDeviceAvailability();
        ExecuteUnInstallSteps();
        _result.Success = true;
      }
      catch (InvalidCredentialException)
      {
        _result.Message = GlobalResource.ERROR_BAD_ADMIN_CREDENTIALS;
        _result.Success = false;
      }
      catch (DeviceNotFoundException e)
      {
        _result.Message = e.Message;
        _result.Success = false;
      }
      catch (AppNotFoundException)
      {
        _canonEWS.FetchSettingsPage().Reboot(this._canonEWS.DeviceHttpsAddress);
        _result.Message = GlobalResource.ERROR_UNABLE_TO_UNINSTALLAPP;
        _result.Success = false;
      }
      finally
      {
        _ewsBrowser.Close();
        _isLoggedIn = false;
      }
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.UnInstallSolution]");
      return _result;
    }
    /// <summary>
    /// Logs in if needed, then removes the print release app before the login app, using a single
    /// SMS page instance for both.
    /// </summary>
    private void ExecuteUnInstallSteps()
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.ExecuteUnInstallSteps]");
      if (!this._isLoggedIn)
      {
        Login(_deviceDetails.DeviceUsername, _deviceDetails.DevicePassword);
      }
      var smsApp = this._canonEWS.FetchSmsPage();
      this.UnInstallPrintRelease(smsApp);
      this.UnInstallLoginApp(smsApp);
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.ExecuteUnInstallSteps]");
    }

    /// <summary>
    /// A missing app is only logged, so removing an app that is absent does not stop the flow.
    /// </summary>
    private void UnInstallPrintRelease(ISMSPage smsPage)
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.UnInstallPrintRelease]");
      try
      {
        smsPage.ExecuteUninstallProcess(CanonConstant.UNINSTALL_PRINTRELEASE, _deviceDetails.DeviceUsername, _deviceDetails.DevicePassword);
      }

      catch (AppNotFoundException e)
      {
        _logger.Deployment.Log(Vendor.Canon, "Error [CanonProvisioner.UnInstallPrintRelease]" + e.Message);
      }
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.UnInstallPrintRelease]");
    }
    /// <summary>
    /// Same tolerance as UnInstallPrintRelease, applied to the login app.
    /// </summary>
    private void UnInstallLoginApp(ISMSPage smsPage)
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.UnInstallLoginApp]");
      try
      {
        smsPage.ExecuteUninstallProcess(CanonConstant.UNINSTALL_LOGIN, _deviceDetails.DeviceUsername, _deviceDetails.DevicePassword);
      }
      catch (AppNotFoundException e)
      {
        _logger.Deployment.Log(Vendor.Canon, "Error [CanonProvisioner.UnInstallLoginApp]" + e.Message);
      }
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.UnInstallLoginApp]");
    }
    /// <summary>
    /// Runs the switch step through the uninstall process with the SWITCH_LOGIN key; an
    /// AppNotFoundException is logged and ignored.
    /// </summary>
    private void SwitchLoginApp(ISMSPage smsPage)
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.SwitchLoginApp]");
      try
      {
        smsPage.ExecuteUninstallProcess(CanonConstant.SWITCH_LOGIN, _deviceDetails.DeviceUsername, _deviceDetails.DevicePassword);
      }
      catch (AppNotFoundException e)
      {
        _logger.Deployment.Log(Vendor.Canon, "Error [CanonProvisioner.SwitchLoginApp]" + e.Message);
      }
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.SwitchLoginApp]");
    }
    /// <summary>
    /// Takes the jar and licence from the 'canon-installer' folder under the application base
    /// directory; any failure becomes AppNotInstalledException with the print release message.
    /// </summary>
    private void InstallPrintRelease()
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.InstallPrintRelease]");
      try
      {
        string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "canon-installer");
        _logger.Deployment.Log(Vendor.Canon, "File Location:" + filePath + "]");
        string printAppFilePath = Path.Combine(filePath, CanonConstant.PRINT_APP_NAME);
        _logger.Deployment.Log(Vendor.Canon, "Jar File Path:" + printAppFilePath + "]");
        string licenseFilePath = Path.Combine(filePath, CanonConstant.PRINT_LIC_FILE);
        _logger.Deployment.Log(Vendor.Canon, "License File Path:" + licenseFilePath + "]");
        _canonEWS.FetchSmsPage().ExecuteInstallProcess(CanonConstant.INSTALL_PRINTRELEASE, printAppFilePath, licenseFilePath);
        _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.InstallPrintRelease]");
      }
      catch (Exception e)
      {
        _logger.Deployment.LogError(Vendor.Canon, e, "[CanonProvisioner].[InstallPrintRelease] exception caught");
        throw new AppNotInstalledException(GlobalResource.ERROR_INSTALLING_PRINTRELEASE);
      }
    }
    /// <summary>
    /// Same steps as InstallPrintRelease, with the login app files and the login app error message.
    /// </summary>
    private void InstallLoginApp()
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonProvisioner.InstallLoginApp]");
      try
      {
        string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "canon-installer");
        _logger.Deployment.Log(Vendor.Canon, "File Location:" + filePath + "]");
        string loginAppFilePath = Path.Combine(filePath, CanonConstant.LOGIN_APP_NAME);
        _logger.Deployment.Log(Vendor.Canon, "Jar File Path:" + loginAppFilePath + "]");
        string licenseFilePath = Path.Combine(filePath, CanonConstant.LOGIN_LIC_FILE);
        _logger.Deployment.Log(Vendor.Canon, "License File Path:" + licenseFilePath + "]");
        _canonEWS.FetchSmsPage().ExecuteInstallProcess(CanonConstant.INSTALL_LOGIN, loginAppFilePath, licenseFilePath);
        _logger.Deployment.Log(Vendor.Canon, "executed [CanonProvisioner.InstallLoginApp]");
      }
      catch (Exception e)
      {
        _logger.Deployment.LogError(Vendor.Canon, e, "[CanonProvisioner].[InstallLoginApp] exception caught");
        throw new AppNotInstalledException(GlobalResource.ERROR_INSTALLING_LOGINAPP);
      }
    }
    /// <summary>
    /// If the USERNAME field does not appear on the root page, logs in through the login page,
    /// switches the login app and then logs in again; otherwise logs in once. A
    /// SessionAlreadyExistsException reboots the device and calls Login again.
    /// </summary>
    private void Login(string userName, string password)
    {
      try
      {
        IEWSPage page = this._canonEWS.GetEWSBrowser().FetchPage(this._canonEWS.DeviceHttpsAddress);
        // WaitForElement reports whether the field appeared; false sends the flow through the
        // switch step first.
        bool isLoginPage = page.WaitForElement("//*[@id=\"USERNAME\"]");
        if (!isLoginPage)
        {
          this._canonEWS.FetchLoginPage().Login(userName, password);
          var smsApp = this._canonEWS.FetchSmsPage();
          this.SwitchLoginApp(smsApp);
        }

        this._canonEWS.FetchLoginPage().Login(userName, password);
      }
      catch (SessionAlreadyExistsException)
      {
        _canonEWS.FetchSettingsPage().Reboot(this._canonEWS.DeviceHttpsAddress);
        Login(userName, password);
      }
    }
  }
}
