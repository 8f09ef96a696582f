/*
 * Posts the deployment settings to an HTTPS endpoint on the device, reusing the login session that
 * the EWS browser already holds. Save drives a retry loop and turns every failure into a
 * ConfigurationException with the prerequisites message. TrySave builds and sends one form-encoded
 * POST and reports whether the device answered 200 OK. The browser is expected to be logged in
 * already, since the request copies its session cookies.
 */
using Mps.Client.Mfp.Canon.Deployment.Exceptions;
using Mps.Client.Mfp.Canon.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Canon.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Canon.Deployment.Canon_GlobalResources;
using RestSharp;
using System;
using System.Threading;

namespace Mps.Client.Mfp.Canon.Deployment.Implementation
{
  public class CanonConfiguration : ICanonConfiguration
  {
    /// <summary>
    /// Cookie names copied from the EWS browser into the POST; both are read for the home page URL.
    /// </summary>
    const string SessionIdCookie = "sessionid";
    const string LoginSessionCookie = "com.canon.meap.service.login.session";
    private readonly ILogProvider _logger = null;
    public CanonConfiguration(ILogProvider logger)
    {
      _logger = logger;
    }

    /// <summary>
    /// Tries up to five times. A non-OK status triggers a retry, but an exception from TrySave
    /// leaves the loop at once; either way the caller only ever sees a ConfigurationException.
    /// </summary>
    public void Save(string deviceHttpsAddress, ICanonDeviceSetupDetails deviceDetails, IEWSBrowser ewsBrowser)
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonConfiguration.Save]");
      try
      {
        int MaxTryAttempt = 5;
        while (MaxTryAttempt > 0)
        {
          _logger.Deployment.Log(Vendor.Canon, "in [CanonConfiguration.TrySave]");
          bool saveStatus = this.TrySave(deviceHttpsAddress, deviceDetails, ewsBrowser);
          if (saveStatus)
            break;
          MaxTryAttempt -= 1;
          // INTERVAL / 5 = 5000 / 5 = 1000 ms between attempts, so five failed attempts spend
          // about 5 s sleeping, the last sleep coming after the final failure.
          Thread.Sleep(CanonConstant.INTERVAL / 5);
        }
        // The counter reaches 0 only when no attempt succeeded; a success breaks out with at least
        // 1 left.
        if(MaxTryAttempt==0)
          throw new ConfigurationException(GlobalResource.ERROR_PREREQUISITES);

      }
      catch (Exception e)
      {
        _logger.Deployment.LogError(Vendor.Canon, "Exception caught in [CanonConfiguration.Save] " + e.Message);
        // This also catches the throw just above, so that error is replaced by a fresh
        // ConfigurationException carrying the same resource message.
        throw new ConfigurationException(GlobalResource.ERROR_PREREQUISITES);
      }
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonConfiguration.Save]");
    }


    private bool TrySave(string deviceHttpsAddress, ICanonDeviceSetupDetails deviceDetails, IEWSBrowser ewsBrowser)
    {
      _logger.Deployment.Log(Vendor.Canon, "in [CanonConfiguration.TrySave]");
      try
      {
        var endpoint = deviceHttpsAddress + CanonConstant.CONFIG_ENDPOINT;
        var customerId = deviceDetails.CustomerId;
        var baseUrl = deviceDetails.BaseUrl;
        var themeName = deviceDetails.ThemeName;
        var client = new RestClient(endpoint);
        var request = new RestRequest(Method.POST);

        string configPage = deviceHttpsAddress + CanonConstant.HOME_ENDPOINT;
        // The cookies are looked up for the home page URL, so the POST goes out under the session
        // the browser obtained when it logged in.
        request.AddCookie(SessionIdCookie, ewsBrowser.GetBrowserCookie(SessionIdCookie, configPage));
        request.AddCookie(LoginSessionCookie, ewsBrowser.GetBrowserCookie(LoginSessionCookie, configPage));

        request.AddHeader(CanonConstant.CONTENT_TYPE, CanonConstant.XFORM_URL_ENCODE);
        request.AddParameter(CanonConstant.BASE_URL, baseUrl);
        request.AddParameter(CanonConstant.DEVICE_ID, deviceDetails.DeviceId);
        request.AddParameter(CanonConstant.TECHNICIAN_ACCESS_KEY, deviceDetails.TechnicianAccessKey);
        request.AddParameter(CanonConstant.CUSTOMER_ID, customerId);
        request.AddParameter(CanonConstant.ATTESTATION_TOKEN, deviceDetails.SecureAssetToken);
        request.AddParameter(CanonConstant.DEVICE_USERNAME, deviceDetails.DeviceUsername);
        request.AddParameter(CanonConstant.DEVICE_PASSWORD, deviceDetails.DevicePassword);
        request.AddParameter(CanonConstant.WORKFLOW, deviceDetails.GetWorkFlowType());
        request.AddParameter(CanonConstant.THEME_NAME, themeName);

        IRestResponse response = client.Execute(request);
        var statusCode = response.StatusCode;
        var content = Newtonsoft.Json.JsonConvert.SerializeObject(response);
        _logger.Deployment.Log(Vendor.Canon, string.Format($"in [{nameof(CanonConfiguration)} - Response Status: {(int)statusCode}]"));
        // Only a true/false about the serialized response is logged, not the response itself.
        _logger.Deployment.Log(Vendor.Canon, string.Format($"in [{nameof(CanonConfiguration)} - Is BaseURL available: {content.Contains("baseurl:")}]"));
        // Any status other than 200, e.g. 401 or 500, counts as a retryable failure.
        if (!statusCode.Equals(System.Net.HttpStatusCode.OK)) return false;

      }
      catch (Exception e)
      {
        _logger.Deployment.LogError(Vendor.Canon, "Exception caught in [CanonConfiguration.Save] " + e.Message);
        // Rethrown so that Save stops retrying and reports a ConfigurationException.
        throw e;
      }
      _logger.Deployment.Log(Vendor.Canon, "executed [CanonConfiguration.TrySave]");
      return true;
    }

  }
}
